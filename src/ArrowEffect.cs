using UnityEngine;

/// <summary>
/// Makes the arrow pulse in scale without end.
/// </summary>
public class ArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// Speed rather than time sets the duration, so it follows the scale distance.
		iTween.ScaleTo(gameObject,iTween.Hash("x",0.98,"loopType",iTween.LoopType.loop,"speed",0.1f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		
	}
}
