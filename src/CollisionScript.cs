/*
 * Runs the parking stops and level ending for a car, choosing what happens from the
 * "levelConditions" PlayerPrefs value. Entering a trigger named "intermediate" freezes the car's
 * Rigidbody and starts a screen fade. After a short delay, one of two things follows: control
 * returns at a moved parkingPoint (wait, or letStart then changeControlles), which adds one to
 * int_count, or the level finishes through afterCollision and levelComplete. int_count, collided,
 * game_over and paus are shared state: the count picks the branch for the next stop, and the flags
 * stop later triggers. startAnim hides the map, camera, controls and audio and shows anim, and
 * changeControlles restores them. Completion and game-over screens slide in and then call an ad
 * method, which freezes time through stuck.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;


public class CollisionScript : MonoBehaviour {

	 
	/// <summary>
	/// Scene references set in the Inspector; car must carry a Rigidbody and fadeImg an Image,
	/// because both are fetched with GetComponent and used with no null check.
	/// </summary>
	public GameObject  map,car,instant_car,parkingPoint,fadeImg,p_anim,anim,anim2,m_camera;
	/// <summary>
	/// t, t2 and t3 count elapsed seconds for the three Update phases. tranparancy and tranparancy1
	/// hold the fade-out and fade-in alpha, and fadeIn resets them to 0 and 1 when a fade ends.
	/// </summary>
	public float t,t2,t3,tranparancy,tranparancy1=1;
	public bool isAnimStarted,isAnim2started,isAnim3started,firstt,level_c;
	public bool first,second,third,paus,game_over,five,collided,intermediate_collided,level_completed;
	/// <summary>
	/// Number of parking stops already cleared in this level; it picks the branch on the next
	/// trigger and is raised only by wait, changeControlles and the second Update phase.
	/// </summary>
	public int int_count;
	public bool pickAnim,climbed;
	/// <summary>
	/// Resets progress flags and counters, and undoes the frozen state that stuck leaves behind
	/// (timeScale 0, audio paused), so a reloaded scene runs again.
	/// </summary>
	void Start () {
		t=0;t2=0;t3=0;
		anim.SetActive(false);
		isAnimStarted=false;
		isAnim2started=false;
		isAnim3started=false;
		collided=false;
		intermediate_collided=false;
		int_count=0;
		climbed=false;
		game_over=false;
		pickAnim=false;
		Time.timeScale=1;
		AudioListener.pause = false;
	}
	
	
	void OnTriggerEnter(Collider other) {
		print("Trigger entered"+gameObject.name);
		print("Other"+other.gameObject.name);
		// Fixed world position the car is teleported to in the last block.
		Vector3 carPosition = new Vector3(759,200,713.9f);
		// The level being played; the separate "Level" key that levelComplete reads is the unlock
		// progress it advances.
		int level = PlayerPrefs.GetInt("levelConditions");
		Debug.Log("level playing is "+level);

	// The blocks below are independent ifs rather than else-ifs, so every block whose condition
	// holds runs on the same trigger.
	if(other.transform.name == "intermediate")
		{
			// Levels 1, 3 and 5 have a single stop: the first trigger completes the level and
			// calls levelComplete after 1 s, with no cutscene.
			if(level==1 || level==3 ||  level==5){
				if(!collided && !game_over && !paus){
				
				MonoBehaviour.print("level 1 collision occured");
				car.GetComponent<Rigidbody>().isKinematic=true;
				parkingPoint.transform.localPosition = new Vector3(0,0,0);
				parkingPoint.transform.rotation = Quaternion.Euler(0,0,0);
				level_completed=true;
				// Every branch requires !collided, so setting it here blocks all later triggers.
				collided=true;
				start_fading();
				Invoke("levelComplete",1f);
			}
		}
	}
	if(other.transform.name == "intermediate")
		{
			// Single-stop levels that finish through afterCollision, which plays the anim cutscene
			// before levelComplete.
			if(level==2 || level==7){
				if(!collided  && !game_over  && !paus){
				MonoBehaviour.print("level 2 collision occured");
				car.GetComponent<Rigidbody>().isKinematic=true;
				level_completed=true;
				start_fading();
				Invoke("afterCollision",1f);
			}
			}
	}

	if(other.transform.name == "intermediate" && level==100 && !collided && !game_over && !paus)
		{
			
			
					car.GetComponent<Rigidbody>().isKinematic=true;
					start_fading();
					Invoke("afterCollision", 1f);
			
	}

	if(other.transform.name == "intermediate")
		{
			// Two-stop levels. int_count only rises later through the invoked changeControlles, so
			// one trigger matches only one of these branches.
			if(level==4 || level==8){
					if(!collided  && !game_over  && !paus){
							if(int_count==1){
							MonoBehaviour.print("level 4 2nd collision occured");
							// Hides the parking marker while it is moved; changeControlles shows
							// it again.
							parkingPoint.SetActive(false);
							car.GetComponent<Rigidbody>().isKinematic=true;
							level_completed=true;
							start_fading();
							Invoke("afterCollision", 1f);
							}
			if(int_count==0){
							MonoBehaviour.print("level 4 1st collision occured");
							parkingPoint.SetActive(false);
							// The second stop's position depends on which of the two levels is
							// running.
							if(level==4){
								parkingPoint.transform.localPosition = new Vector3(464f,1f,337f);
							parkingPoint.transform.rotation = Quaternion.Euler(0,180,0);
							}
							else{
								parkingPoint.transform.localPosition = new Vector3(766f,1f,464f);
							parkingPoint.transform.rotation = Quaternion.Euler(0,180,0);
							}
							
							car.GetComponent<Rigidbody>().isKinematic=true;
							start_fading();
							// letStart plays the cutscene for 2 s, then changeControlles returns
							// control and raises int_count to 1.
							Invoke("letStart", 1f);

							}
						}																	
	}
	}

if(other.transform.name == "intermediate" && level==100 && !collided && !game_over && !paus)
		{
			
			
					car.GetComponent<Rigidbody>().isKinematic=true;
					start_fading();
					Invoke("afterCollision", 1f);
			
	}
// Level 6 has four stops, selected by int_count values 0 to 3.
if(other.transform.name == "intermediate"  && level==6)
	{
		if( !collided && !game_over  && !paus)
		{
			
			MonoBehaviour.print("level 6 collision occured");
					if(int_count==3){
							MonoBehaviour.print("level 6 4th collision occured");
							parkingPoint.SetActive(false);
							car.GetComponent<Rigidbody>().isKinematic=true;
							level_completed=true;
							start_fading();
							Invoke("afterCollision", 1f);
						}
						if(int_count==2){
							MonoBehaviour.print("level 6 3rd collision occured");
							parkingPoint.SetActive(false);
							parkingPoint.transform.localPosition = new Vector3(616f,1f,569f);
							parkingPoint.transform.rotation = Quaternion.Euler(0,90,0);
							car.GetComponent<Rigidbody>().isKinematic=true;
							start_fading();
							Invoke("letStart", 1f);
						}
						if(int_count==1){
							MonoBehaviour.print("level 6 2nd collision occured");
							parkingPoint.SetActive(false);
							
							parkingPoint.transform.localPosition = new Vector3(616f,1f,362f);
							parkingPoint.transform.rotation = Quaternion.Euler(0,180,0);
							car.GetComponent<Rigidbody>().isKinematic=true;
							start_fading();
							Invoke("letStart", 1f);
						}
						// The first stop uses wait instead of letStart: there is no cutscene, the
						// marker is not hidden, and control returns after 1 s with int_count at 1.
						if(int_count==0){
							MonoBehaviour.print("level 6 1st collision occured");
							parkingPoint.transform.localPosition = new Vector3(402f,1f,408.06f);
							parkingPoint.transform.rotation = Quaternion.Euler(0,180,0);
							car.GetComponent<Rigidbody>().isKinematic=true;
							start_fading();
							Invoke("wait", 1f);
						}

		}
	}
	if(other.transform.name == "intermediate" && level==100 && !collided && !game_over && !paus)
		{
			MonoBehaviour.print("level 7 collision occured");
				if(int_count==1){
							MonoBehaviour.print("level 7 2nd collision occured");
							parkingPoint.SetActive(false);
							car.GetComponent<Rigidbody>().isKinematic=true;
							// Places the cutscene object before afterCollision shows it through
							// startAnim.
							anim.transform.position = new Vector3(378.32f,1.27f,219.8f);
							anim.transform.rotation = Quaternion.Euler(0,-90,0);
							pickAnim=false;
							start_fading();
							Invoke("afterCollision", 1f);
						}
						if(int_count==0){
							MonoBehaviour.print("level 7 1st collision occured");
							parkingPoint.SetActive(false);
							parkingPoint.transform.localPosition = new Vector3(387.52F,1.87f,217.48f);
							parkingPoint.transform.rotation = Quaternion.Euler(0,90,0);
							car.GetComponent<Rigidbody>().isKinematic=true;
							start_fading();
							Invoke("letStart", 1f);


						}	
	}
	
	// This block freezes the car and teleports it to carPosition, but schedules no follow-up call
	// and leaves int_count unchanged.
	if(other.transform.name == "intermediate" && level==100 && !collided && !game_over && !paus)
		{
			MonoBehaviour.print("level 8 collision occured");
				if(int_count==1){
						car.GetComponent<Rigidbody>().isKinematic=true;
						car.transform.position = carPosition;
						car.transform.rotation = Quaternion.Euler(0,90,0);
						parkingPoint.SetActive(false);
				}
				if(int_count==0){
						car.GetComponent<Rigidbody>().isKinematic=true;
						car.transform.position = carPosition;
						car.transform.rotation = Quaternion.Euler(0,90,0);
						parkingPoint.SetActive(false);
						parkingPoint.transform.position = new Vector3(415.8f,1.87f,298.9f);
					    parkingPoint.transform.localRotation = Quaternion.Euler(0,90,0);
				}		
	}
}


	/// <summary>
	/// Invoked 1 s after level 6's first stop; shows the marker again, releases the car and counts
	/// the stop.
	/// </summary>
	public void wait(){
			parkingPoint.SetActive(true);
			car.GetComponent<Rigidbody>().isKinematic=false;
			int_count+=1;
	}
	/// <summary>
	/// The car stays frozen for about 3 s after the trigger: the 1 s Invoke delay, then 2 s of
	/// cutscene before changeControlles.
	/// </summary>
	public void letStart(){
			startAnim();
			Invoke("changeControlles",2f);
	}
	/// <summary>
	/// Reverses startAnim: restores the map, controls, audio and camera, moves timer and
	/// pause_button back to local positions, and hides anim. It then shows the marker, releases the
	/// car and raises int_count.
	/// </summary>
	public void changeControlles(){
			map.SetActive(true);
			showCanvas();
			AudioListener.pause = false;
			m_camera.SetActive(true);
			iTween.MoveTo(GameObject.Find("timer"), iTween.Hash("x", 2.9f,"y",2.5f,"z",1.23f, "time", 0.1,"islocal",true, "delay", 0.0,"easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("pause_button"), iTween.Hash("x", 4f, "y",2.57f, "time", 0.1,"islocal",true, "delay", 0.0,"easetype", iTween.EaseType.linear));
			anim.SetActive(false);
			parkingPoint.SetActive(true);
			car.GetComponent<Rigidbody>().isKinematic=false;
			int_count+=1;
			
	}


/// <summary>
/// Final-stop handler. Setting level_completed stops OnCollisionEnter from ending the game,
/// collided blocks further triggers, and the cutscene runs 2 s before levelComplete.
/// </summary>
public void afterCollision(){
		parkingPoint.transform.localPosition = new Vector3(0,0,0);
		parkingPoint.transform.rotation = Quaternion.Euler(0,0,0);
		level_completed=true;
		collided=true;
		startAnim();
		Invoke("levelComplete",2f);
		}





	/// <summary>
	/// The timer and pause_button are moved to world y 4 at once (time 0, not local).
	/// </summary>
	public void startAnim(){
		map.SetActive(false);
		hideCanvas() ;
		AudioListener.pause = true;
		m_camera.SetActive(false);
		iTween.MoveTo(GameObject.Find("timer"), iTween.Hash("y",4f, "time", 0.0,"delay", 0.0,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("pause_button"), iTween.Hash("y",4f, "time", 0.0,"delay", 0.0,"easetype", iTween.EaseType.linear));
		anim.SetActive(true);
		
	}
	
	/// <summary>
	/// Clears the four control images by setting alpha to 0 rather than deactivating them;
	/// GameObject.Find only finds active objects, so they must stay active for showCanvas to find
	/// them again.
	/// </summary>
	public void hideCanvas(){
		GameObject.Find("Forward").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("Backward").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("Right").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find("Left").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
	}
	
	public void showCanvas(){
		GameObject.Find("Forward").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find("Backward").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find("Right").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find("Left").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
	}
	
	
	/// <summary>
	/// Like startAnim, but it keeps the camera and does not show anim. It slides in the
	/// game-complete screen for levelConditions 8 and the level-complete screen otherwise; either
	/// screen's oncomplete calls chartAdd.
	/// </summary>
	public void levelComplete(){
		map.SetActive(false);
		hideCanvas() ;
		AudioListener.pause = true;
		iTween.MoveTo(GameObject.Find("timer"), iTween.Hash("y",4f, "time", 0.0,"delay", 0.0,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("pause_button"), iTween.Hash("y",4f, "time", 0.0,"delay", 0.0,"easetype", iTween.EaseType.linear));
		if(PlayerPrefs.GetInt("levelConditions")==8){
		iTween.MoveTo(GameObject.Find("game_complete_screen"), iTween.Hash("y", 0f, "time", 0.5 , "delay", 0.5,"easetype", iTween.EaseType.linear, "oncomplete" , "chartAdd", "oncompletetarget", this.gameObject));
		}
		else{
			iTween.MoveTo(GameObject.Find("level_complete_screen"), iTween.Hash("y", 0f, "time", 0.5 , "delay", 0.5,"easetype", iTween.EaseType.linear, "oncomplete" , "chartAdd", "oncompletetarget", this.gameObject));
		}
		int level = PlayerPrefs.GetInt("Level");
		int levelComp = PlayerPrefs.GetInt("levelConditions");
		
		
		// Unlocks the next level only when the finished level equals the stored "Level" and is
		// below 8. For example, Level 3 with levelConditions 3 becomes 4, while replaying level 2
		// changes nothing.
		if(level==levelComp && level<8){
			level++;
			PlayerPrefs.SetInt("Level",level);
			MonoBehaviour.print("level updated to "+PlayerPrefs.GetInt("Level"));
		}
		
	}
	
	/// <summary>
	/// Called by an iTween oncomplete once a screen has slid in. The 0.1 s Invoke runs in scaled
	/// time, so it fires before stuck sets timeScale to 0.
	/// </summary>
	void unityAdd(){
		TsAdsManager.ShowUnityAd();
		Invoke("stuck", 0.1f);
	}
	
	void chartAdd(){
		TsAdsManager.ShowChartboost();
		Invoke("stuck", 0.1f);
	}
	
	/// <summary>
	/// timeScale 0 halts physics, Time.deltaTime and further Invoke timers; Start undoes this.
	/// </summary>
	void stuck(){
		MonoBehaviour.print("IN Stuck");
		Time.timeScale = 0;
		AudioListener.pause = true;
	}
	
	
	
	
	
	
	/// <summary>
	/// Each phase hides the controls on its first frame, when its timer is still 0, and resets its
	/// timer and flag when it ends.
	/// </summary>
	void Update () {
		
		if(isAnimStarted){
			if(t==0){
				Debug.Log("hiding canvas");
				hideCanvas();
				
			}
			t+= Time.deltaTime;
			// The duration depends on the level: 4 s for 2, 4 and 7; 10 s for 5, which does not
			// restore the map, camera or audio; 5 s for 1, 3 and 8. For any other value the timer
			// keeps growing and the phase never ends.
			if(PlayerPrefs.GetInt("levelConditions")==2 || PlayerPrefs.GetInt("levelConditions")==4 || PlayerPrefs.GetInt("levelConditions")==7){
				if(t>4){
					anim2.SetActive(false);
					map.SetActive(true);
					
					m_camera.SetActive(true);
					AudioListener.pause = false;
					t=0;
					isAnimStarted=false;
					climbed=false;
						levelComplete();
					
					
					}
			}
			else if(PlayerPrefs.GetInt("levelConditions")==5){
				if(t>10){
					anim.SetActive(false);
					
					t=0;
					isAnimStarted=false;
					climbed=false;
					levelComplete();
					
					
					
					
					}
			}
			else if(PlayerPrefs.GetInt("levelConditions")==1 || PlayerPrefs.GetInt("levelConditions")==3 || PlayerPrefs.GetInt("levelConditions")==8){
				if(t>5){
					anim.SetActive(false);
					map.SetActive(true);
					
					m_camera.SetActive(true);
					AudioListener.pause = false;
					t=0;
					isAnimStarted=false;
					climbed=false;
					levelComplete();
					
				}
			}

		}
		
		
		
		// Lasts 5 s, then returns control instead of finishing the level: counts a stop, shows the
		// controls, moves the pause button and releases the car.
		if(isAnim2started){
			
			if(t2==0){
				Debug.Log("hiding canvas");
				hideCanvas();
				
			}
			
			t2+= Time.deltaTime;
				if(t2>5){
					p_anim.SetActive(false);
					map.SetActive(true);
					
					m_camera.SetActive(true);
					AudioListener.pause = false;
					t2=0;
					isAnim2started=false;
					climbed=false;
					five = false;
			int_count=int_count+1;
			
			Debug.Log("showing canvas");
			showCanvas();
			iTween.MoveTo(GameObject.Find("pause_button"), iTween.Hash("y", 1.81f, "time", 0f,"islocal",true, "delay", 0.0,"easetype", iTween.EaseType.linear));
			car.GetComponent<Rigidbody>().isKinematic=false;
					
					
					
					}			
		}
	
		
		
		// On the first frame this phase hides three Prison objects and slides "Prison" along local
		// z for 3 s. After 2 s Prison is hidden, and climbed keeps that from repeating. After 4 s
		// the phase ends, showing the level-complete screen only for levelConditions 5.
		if(isAnim3started){
			if(t3==0){
				Debug.Log("hiding canvas");
				hideCanvas();
				Debug.Log("moving character");
				GameObject.Find("Prison3").SetActive(false);
				GameObject.Find("Prison4").SetActive(false);
				GameObject.Find("Prison2").SetActive(false);
				GameObject.Find("Prison").transform.localPosition = new Vector3(341.03f,-11.54f,-154.83f);
				GameObject.Find("Prison").transform.rotation = Quaternion.Euler(0, -180, 0);
				iTween.MoveTo(GameObject.Find("Prison"), iTween.Hash("z",-160.62f, "time", 3,"islocal",true, "delay", 0.0,"easetype", iTween.EaseType.linear));
			}
			t3+= Time.deltaTime;
			if(t3>2 && !climbed){
				GameObject.Find("Prison").SetActive(false);
				climbed=true;
				
				Debug.Log("hide prisoner");
				
			}
			if(t3>4){
				anim.SetActive(false);
				
				
				m_camera.SetActive(true);
			
					t3=0;
					isAnim3started=false;
					climbed=false;
					if(PlayerPrefs.GetInt("levelConditions")==5){
						iTween.MoveTo(GameObject.Find("level_complete_screen"), iTween.Hash("y", 0f, "time", 0.5 , "delay", 0.5,"easetype", iTween.EaseType.linear, "oncomplete" , "chartAdd", "oncompletetarget", this.gameObject));
					}
					
				
			}
		}
	}
	
	  /// <summary>
	  /// Ends the game on contact with a "gameover" or "TrafficCar" tagged object unless the level
	  /// is already completed; setting game_over blocks parking triggers, and the screen's
	  /// oncomplete calls unityAdd.
	  /// </summary>
	  void OnCollisionEnter(Collision c) {
		if(!level_completed){
			if(c.gameObject.tag == "gameover" || c.gameObject.tag == "TrafficCar"){
				Debug.Log("gameover");
				map.SetActive(false);
				iTween.MoveTo(GameObject.Find("timer"), iTween.Hash("y",4f, "time", 0.0,"delay", 0.0,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("pause_button"), iTween.Hash("y",4f, "time", 0.0,"delay", 0.0,"easetype", iTween.EaseType.linear));
		Debug.Log("hiding canvas");
		hideCanvas() ;
				iTween.MoveTo(GameObject.Find("game_over_screen_1"), iTween.Hash("y", 0f, "time", 0.5 , "delay", 0.5,"easetype", iTween.EaseType.linear, "oncomplete" , "unityAdd", "oncompletetarget", this.gameObject));
				car.GetComponent<Rigidbody>().isKinematic=true;
				game_over=true;

				}
		}

	 }

	// Fading screen event system
	public void start_fading(){
		// A fade is a chain of coroutines, one per step; a second call before the chain ends runs
		// two chains on the same alpha fields.
		StartCoroutine(fadeOut());
	}

	/// <summary>
	/// Raises alpha by 0.1 every 0.07 s, starting a new coroutine for each step. Starting from 0 it
	/// reaches 1 after about ten steps, then waits 0.3 s and starts fadeIn.
	/// </summary>
	public IEnumerator fadeOut(){
		
		fadeImg.SetActive(true);
		yield return new WaitForSeconds(0.07f);
		Color colr = fadeImg.GetComponent<Image>().color;
		tranparancy = tranparancy+0.1f;
		colr.a = tranparancy;
		fadeImg.GetComponent<Image>().color = colr;

		if(fadeImg.GetComponent<Image>().color.a < 1)
		{
			StartCoroutine(fadeOut());
		}
		else
		{
			yield return new WaitForSeconds(0.3f);
			StartCoroutine(fadeIn());
		}
	}

	/// <summary>
	/// Lowers alpha by 0.1 every 0.15 s. At 0 or below it resets both alpha fields, clears and
	/// hides fadeImg, and sets GameManager's FadeProcess flag.
	/// </summary>
	IEnumerator  fadeIn(){
		yield return new WaitForSeconds(0.15f);
		Color colr = fadeImg.GetComponent<Image>().color;
		tranparancy1 = tranparancy1-0.1f;
		colr.a = tranparancy1;
		fadeImg.GetComponent<Image>().color = colr;
		if(fadeImg.GetComponent<Image>().color.a >0)
		{
			StartCoroutine(fadeIn());
		}
		else
		{
			GameManager.Instance.FadeProcess=true;
			tranparancy = 0;
			tranparancy1 = 1;
			fadeImg.GetComponent<Image>().color = new Color (1f, 1f, 1f, 0.0f);
			fadeImg.SetActive(false);
		}
	}
	// Fading screen event system end

}
