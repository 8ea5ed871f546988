using UnityEngine;

public class TimeHandler : MonoBehaviour {

	/// <summary>
	/// f_Seconds defaults to 50.
	/// </summary>
	public float f_Munites, f_Miliseconds, f_Seconds=50;
	private tk2dTextMesh timer;
	// Use this for initialization
	void Start () {
		timer = gameObject.GetComponent<tk2dTextMesh>();

	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
