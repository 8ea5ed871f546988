/*
 * Runs the level countdown and the timeout, pause and game-over screens. Update subtracts scaled
 * frame time from count, clamps it at 0 and writes it as mm:ss to the "Timer" text mesh. When
 * count is 0, the level has started, and CollisionScript reports neither game over nor completion,
 * it hides the HUD and drops in game_over_screen. When that tween ends, unityAdd shows an ad and
 * then freezes time.
 */
using UnityEngine;
using System.Collections;

public class tk2dcam : MonoBehaviour {
	public tk2dTextMesh timer;
	public GameObject car;
	public GameObject map;
	/// <summary>
	/// Seconds left. Start sets 200, and play.start_level also assigns a value per level.
	/// </summary>
	public float count=200;
	private bool gameover ;
	public GameObject arm;
	private bool forArmUp;

	void Start () {
		timer = GameObject.Find ("Timer").GetComponent<tk2dTextMesh> ();
		gameover = false;
		count = 200;

	}

	void Update () {

		bool levelComp = car.GetComponent<CollisionScript> ().level_completed;
		bool lStarted= GameObject.Find ("timer").GetComponent<play> ().levelStarted;

		// Reloaded from CollisionScript every frame, so the assignment at the end of the branch
		// below lasts only for this call.
		gameover = car.GetComponent<CollisionScript>().game_over;
		// This check uses last frame's count, so the timeout fires the frame after count reaches
		// 0.
		if (count <= 0 && gameover == false && levelComp == false && lStarted == true) {
			iTween.MoveTo (GameObject.Find ("timer"), 
			              iTween.Hash ("y",4f , "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear ));
			iTween.MoveTo (GameObject.Find ("pause_button"), 
			              iTween.Hash ("y", 4f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear ));
			map.SetActive (false);
			Debug.Log("hiding canvas");
			car.GetComponent<CollisionScript>().hideCanvas();
		
			iTween.MoveTo (GameObject.Find ("game_over_screen"),
			              iTween.Hash ("y", 0f, "time", 1f, "delay", .5f, "easetype", iTween.EaseType.easeOutElastic,"oncomplete", "unityAdd", "oncompletetarget", gameObject));
			
			car.GetComponent<Rigidbody> ().isKinematic = true;
			gameover = true;

		}
		// Time.deltaTime is 0 while timeScale is 0, so the count stops during a pause. For
		// example, count 95.7 gives minutes 1 and seconds 35, shown as "01:35".
		count -= Time.deltaTime;
		if (count < 0) count = 0;
		var minutes = Mathf.FloorToInt (count / 60);
		var seconds = Mathf.FloorToInt (count % 60);
		timer.text = string.Format("{0:00}:{1:00}", minutes, seconds);

	}
	private void unityAdd()
	{
		TsAdsManager.ShowUnityAd ();
		// Invoke uses scaled time, so the freeze comes 0.1 s after the ad call.
		Invoke ("stuck", 0.1f);
	}
	private void stuck()
	{
		Time.timeScale = 0;
		AudioListener.pause = true;
	}
	private void forkLifterArm(){
		// forArmUp starts false, so the first call raises the arm to local y 28 and the next
		// lowers it to 13.5. Each move takes 2 s.
		if (forArmUp == false) {
			iTween.MoveTo (arm, 
			               iTween.Hash ("y", 28f, "time", 2f, "delay", 0f, "isLocal", true, "easetype", iTween.EaseType.linear));
			forArmUp =true;
		} else {
			
			iTween.MoveTo (arm, 
			               iTween.Hash ("y", 13.5f, "time", 2f, "delay", 0f, "isLocal", true, "easetype", iTween.EaseType.linear));
			forArmUp = false;
		}
	}


	private void pause_game(){

		car.GetComponent<CollisionScript> ().paus = true;
		Debug.Log("hiding canvas");
		car.GetComponent<CollisionScript>().hideCanvas();

		car.GetComponent<Rigidbody> ().isKinematic = true;
		// del freezes time after 1 s of scaled time. The pause_screen tween below, a 0.5 s delay
		// plus 0.25 s, has already finished at 0.75 s.
		StartCoroutine (del ());
		AudioListener.pause = true;

		iTween.MoveTo (GameObject.Find ("pause_screen"),
		               iTween.Hash ("y", 0f, "time",0.25f, "delay", .5f, "easetype", iTween.EaseType.linear));
		map.SetActive (false);
		iTween.MoveTo (GameObject.Find ("timer"), 
		              iTween.Hash ("y",4f , "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear ));
		iTween.MoveTo (GameObject.Find ("pause_button"), 
		              iTween.Hash ("y", 4f, "time", 0f, "delay", 0f, "easetype", iTween.EaseType.linear ));

	}

	IEnumerator del(){
		yield return new WaitForSeconds (1f);
		Time.timeScale = 0;
	}


}
