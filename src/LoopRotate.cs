using UnityEngine;

public class LoopRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		gameObject.transform.Rotate (new Vector3 (0, 0, 0));
		// The second RotateTo on the same object may replace this one instead of running with it.
		iTween.RotateTo (gameObject,  iTween.Hash ("z", -180, "time", 5, "easeType", iTween.EaseType.linear));

		iTween.RotateTo (gameObject,  iTween.Hash ("x", -1080,  "time", 5, "easeType", iTween.EaseType.linear));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
