using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		gameObject.transform.Rotate (new Vector3 (0, 0, 5));
		// Spins toward -15000 degrees on z at speed 20, which runs for a long time.
		iTween.RotateTo (gameObject,  iTween.Hash ("z", -15000, "speed", 20, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
