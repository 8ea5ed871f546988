// Stands in for 2D Toolkit, a rendering plug-in: its sprites, text meshes, clipped sprites and buttons
// hold the state that the game's scripts set; nothing is drawn.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}

public class tk2dClippedSprite : MonoBehaviour
{
	public Rect ClipRect = new Rect(0, 0, 1, 1);
}

public class tk2dButton : MonoBehaviour { }

public class tk2dSpriteCollectionData : MonoBehaviour { }
