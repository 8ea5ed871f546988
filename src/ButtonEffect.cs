/*
 * Tilts the object 5 degrees on z, then loops an iTween rotation to -5 degrees so it keeps
 * rocking.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour 
{
	
	void Start () 
	{
		gameObject.transform.Rotate(new Vector3(0f, 0f, 5f));
		iTween.RotateTo(gameObject,iTween.Hash("z",-5f,"loopType",iTween.LoopType.loop,"speed",45f,"easeType",iTween.EaseType.linear));
	}
	
	void Update () 
	{
	}
}
