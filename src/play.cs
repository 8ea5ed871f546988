/*
 * Sets up and runs one level of the scene. Start reads the level number from the PlayerPrefs key
 * "levelConditions", places the car and parkingPoint, enables that level's hurdle object, and has
 * start_level set the countdown on the tk2dcam found on "tk2dCamera". The private methods pause,
 * resume, replay or change scene. Each scene-loading method first sets Time.timeScale to 1,
 * because that global value outlives a scene load. resume_game and ColorChange undo what
 * tk2dcam.pause_game and the timeout hide, and ColorChange also serves as the iTween completion
 * callback.
 */
using UnityEngine;
using ChartboostSDK;

public class play : MonoBehaviour {

	public GameObject m_camera;
	public GameObject parkingPoint;
	public GameObject car;
	public GameObject map;
	public bool levelStarted;
	public GameObject arrow;

	/// <summary>
	/// One hurdle object per level. Start turns all eight off and then enables index level minus 1,
	/// so level 3 shows levels_hurdles[2].
	/// </summary>
	public GameObject[] levels_hurdles= new GameObject[8];

	void Start () {
		TsAdsManager.ShowAdmobInterstitial ();
		TsAdsManager.HideAdmob ();

		car.transform.position = new Vector3 (759, 0.0766f, 713.9f);
		// start_level, called a few lines below, sets isKinematic back to false in the same frame.
		car.GetComponent<Rigidbody> ().isKinematic = true;
		arrow.SetActive (false);
		map.SetActive (false);
		for (int i = 0; i < 8; i++) {
			levels_hurdles [i].SetActive (false);
		}

		// ColorChange makes the four control images opaque, snaps timer and pause_button into
		// place and reactivates the map that was just switched off.
		ColorChange ();
		// Unfreezes time, audio and physics, and picks the countdown length for the saved level.
		start_level ();

		// GetInt returns 0 when the key has never been set.
		int cL = PlayerPrefs.GetInt("levelConditions");
		print("You are playing level No" + cL);
		Debug.Log("Current level is " + cL) ;

		// Level 1 lights hurdle 0 in its own branch. Every other value takes the else branch and
		// lights hurdle cL-1 before the per-level blocks below move the car and parkingPoint.
		if (cL == 1) {
			car.transform.position = new Vector3 (207, 0.24f, 727);
			car.transform.rotation = Quaternion.Euler (0, 180, 0);
			// Levels 1, 3 and 6 set parkingPoint by localPosition, relative to its parent. Levels
			// 2, 4, 5, 7 and 8 set its world position.
			parkingPoint.transform.localPosition = new Vector3 (528.39f, 1f, 536.13f);
			parkingPoint.transform.rotation = Quaternion.Euler (0f, 90, 0);
			levels_hurdles [0].SetActive (true);
		}

		else {
			levels_hurdles [cL-1].SetActive (true);
		}

		if (cL == 2) {
			car.transform.position = new Vector3 (517f, 0.24f, 535f);
			car.transform.rotation = Quaternion.Euler (0, 90, 0);
			parkingPoint.transform.position = new Vector3 (759, 1f, 387);
			parkingPoint.transform.rotation = Quaternion.Euler (0, 0, 0);
		}
		if (cL == 3) {
			car.transform.position = new Vector3 (759, 0.24f, 384f);
			car.transform.rotation = Quaternion.Euler (0, 0, 0);
			parkingPoint.transform.localPosition = new Vector3 (528.39f, 1f, 536.13f);
			parkingPoint.transform.rotation = Quaternion.Euler (0f, 90, 0);
		}
		if (cL == 4) {
			car.transform.position = new Vector3 (517f, 0.24f, 535);
			car.transform.rotation = Quaternion.Euler (0, 90, 0);
			parkingPoint.transform.position = new Vector3 (323f, 1f, 457);
			parkingPoint.transform.rotation = Quaternion.Euler (0, 180, 0);
		}
		if (cL == 5) {
			car.transform.position = new Vector3 (760f, 0.9f, 374);
			car.transform.rotation = Quaternion.Euler (0, 0, 0);
			parkingPoint.transform.position = new Vector3 (438.86f, 1f, 607.32f);
			parkingPoint.transform.rotation = Quaternion.Euler (0, 0, 0);
			// Only level 5 turns the arrow on; Start switched it off for every level.
			arrow.SetActive (true);
		}
		if (cL == 6) {
			car.transform.position = new Vector3 (437f, 0.24f, 569f);
			car.transform.rotation = Quaternion.Euler (0, 90, 0);
			parkingPoint.transform.localPosition = new Vector3 (528.39f, 1f, 536.13f);
			parkingPoint.transform.rotation = Quaternion.Euler (0f, 90f, 0);
		}
		if (cL == 7) {
			car.transform.position = new Vector3 (517f, 0.24f, 535f);
			car.transform.rotation = Quaternion.Euler (0, 90, 0);
			parkingPoint.transform.position = new Vector3 (460f, 1f, 61f);
			parkingPoint.transform.rotation = Quaternion.Euler (0, 90, 0);
		}
		if (cL == 8) {
			car.transform.position = new Vector3 (449, 0.24f, 62f);
			car.transform.rotation = Quaternion.Euler (0, -90, 0);
			parkingPoint.transform.position = new Vector3 (310f, 1f, 468f);
			parkingPoint.transform.rotation = Quaternion.Euler (0, 0, 0);
		}

	}//start finish
	/// <summary>
	/// Setting timeScale to 0 halts scaled time, so physics and tk2dcam's deltaTime countdown stop.
	/// All audio is paused as well.
	/// </summary>
	private void stuck()
	{
		print ("IN Stuck");
		Time.timeScale = 0;
		AudioListener.pause = true;
	}
	/// <summary>
	/// Sets alpha 0 on the four control images without disabling them, and ColorChange sets it back
	/// to 1. Each name must exist in the scene, or Find returns null and GetComponent throws.
	/// </summary>
	public void hideCanvas()
	{
		GameObject.Find ("Forward").GetComponent<UnityEngine.UI.Image> ().color = new Color (1f, 1f, 1f, 0);
		GameObject.Find ("Backward").GetComponent<UnityEngine.UI.Image> ().color = new Color (1f, 1f, 1f,0);
		GameObject.Find ("Right").GetComponent<UnityEngine.UI.Image> ().color = new Color (1f, 1f, 1f,0);
		GameObject.Find ("Left").GetComponent<UnityEngine.UI.Image> ().color = new Color (1f, 1f, 1f,0);
		
	}

	void Update () {

		// Reasserted every frame, so the orientation holds for as long as this scene runs.
		Screen.orientation = ScreenOrientation.Landscape;

	}

	/// <summary>
	/// Undoes tk2dcam.pause_game. It clears CollisionScript.paus and slides pause_screen to y 10
	/// after a 0.5 s delay. When that 1 s tween ends, iTween calls ColorChange on this object to
	/// bring back the controls, timer and map.
	/// </summary>
	private void resume_game(){
		
		car.GetComponent<CollisionScript> ().paus = false;
		iTween.MoveTo (GameObject.Find ("pause_screen"),
		              iTween.Hash ("y", 10f,  "time", 1f, "delay", .5f,"easetype", iTween.EaseType.linear,"oncomplete", "ColorChange", "oncompletetarget", gameObject ));
		car.GetComponent<Rigidbody> ().isKinematic = false;
		// Physics and the tk2dcam countdown only move again once timeScale is back at 1.
		Time.timeScale = 1;
		AudioListener.pause = false;

	}

	/// <summary>
	/// Moves timer to local (2.9, 2.5, 1.23) and pause_button to local x 4, y 2.57 in 0.1 s. This
	/// reverses tk2dcam sending both objects to y 4.
	/// </summary>
	private void ColorChange(){
		Debug.Log ("color change");
		Debug.Log ("showing canvas");
		GameObject.Find ("Forward").GetComponent<UnityEngine.UI.Image> ().color = new Color (1f, 1f, 1f,1);
		GameObject.Find ("Backward").GetComponent<UnityEngine.UI.Image> ().color = new Color (1f, 1f, 1f,1);
		GameObject.Find ("Right").GetComponent<UnityEngine.UI.Image> ().color = new Color (1f, 1f, 1f,1);
		GameObject.Find ("Left").GetComponent<UnityEngine.UI.Image> ().color = new Color (1f, 1f, 1f,1);
		iTween.MoveTo (GameObject.Find ("timer"), 
		              iTween.Hash ("x",2.9f,  "y", 2.5f, "z", 1.23f, "time", 0.1f,  "islocal" , true , "delay", 0f, "easetype", iTween.EaseType.linear ));
		iTween.MoveTo (GameObject.Find ("pause_button"), 
		              iTween.Hash ("x", 4f, "y", 2.57f, "time", 0.1f, "islocal" , true , "delay", 0f, "easetype", iTween.EaseType.linear ));

		map.SetActive (true);
	}

	/// <summary>
	/// Time.timeScale survives LoadLevel, so it is reset to 1 here or the menu would open frozen.
	/// </summary>
	private void goto_menu(){
		TsAdsManager.ShowAdmobInterstitial ();
		TsAdsManager.VisibleAdmob ();
		Time.timeScale = 1f;
		Application.LoadLevel ("menu");
	}

	/// <summary>
	/// Writes back the same level number, so reloading "playscreen" replays the current level. A
	/// missing key is stored as 0.
	/// </summary>
	private void replay_game(){
		Time.timeScale = 1f;
		AudioListener.pause = false;
		int cL = PlayerPrefs.GetInt ("levelConditions");
		PlayerPrefs.SetInt ("levelConditions", cL);
		Application.LoadLevel ("playscreen");

		
	}

	/// <summary>
	/// Countdown seconds per level, written to tk2dcam.count: 1→70, 2→75, 3→65, 4→95, 5→60, 6→115,
	/// 7→80, 8→105. Any other value leaves count unchanged. Level 1's 70 seconds display as 01:10.
	/// </summary>
	private void start_level(){
		Time.timeScale = 1f;
		AudioListener.pause = false;
		
		
		car.GetComponent<Rigidbody> ().isKinematic = false;
		// tk2dcam.Update only ends the level on timeout while this is true.
		levelStarted = true;
		int strLvl = PlayerPrefs.GetInt ("levelConditions");
		if (strLvl == 1) {
			GameObject.Find ("tk2dCamera").GetComponent<tk2dcam> ().count = 70;
		} 
		else if (strLvl == 2) {
			GameObject.Find ("tk2dCamera").GetComponent<tk2dcam> ().count = 75;
		} 
		else if (strLvl == 3) {
			GameObject.Find ("tk2dCamera").GetComponent<tk2dcam> ().count = 65;
		} 
		else if (strLvl == 4) {
			GameObject.Find ("tk2dCamera").GetComponent<tk2dcam> ().count = 95;
		} 
		else if (strLvl == 5) {
			GameObject.Find ("tk2dCamera").GetComponent<tk2dcam> ().count = 60;
		} 
		else if (strLvl == 6) {
			GameObject.Find ("tk2dCamera").GetComponent<tk2dcam> ().count = 115;
		} 
		else if (strLvl == 7) {
			GameObject.Find ("tk2dCamera").GetComponent<tk2dcam> ().count = 80;
		} 
		else if (strLvl == 8) {
			GameObject.Find ("tk2dCamera").GetComponent<tk2dcam> ().count =105;
		} 

	}


	/// <summary>
	/// Advances the saved level by one, so 3 becomes 4, then opens "levelselection" with time
	/// unfrozen.
	/// </summary>
	private void next_level(){

		int cL = PlayerPrefs.GetInt ("levelConditions");
		print ("You was playing level" + cL);
		PlayerPrefs.SetInt ("levelConditions", cL + 1);

		Time.timeScale = 1f;
		Application.LoadLevel ("levelselection");
}

	/// <summary>
	/// Returns to "menu" with time unfrozen, without the ad calls that goto_menu makes.
	/// </summary>
	private void game_finished(){
		Time.timeScale = 1f;
		Application.LoadLevel ("menu");
		
	}

}//level finish
