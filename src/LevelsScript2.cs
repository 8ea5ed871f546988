/*
 * Drives a level-select screen whose panels are indexed 0 to 7, each panel made of screen, story
 * and Ok objects named with that index. PlayerPrefs holds Level, the highest unlocked level
 * number, and levelConditions, the level last chosen. Start shows the chosen panel, and the left
 * and right handlers step rightCounter through the indices, sliding the old panel out and the new
 * one in. Choosing an unlocked level saves it and loads playscreen asynchronously, while Update
 * fills a clipped progress sprite from that load.
 */
using UnityEngine;

public class LevelsScript2 : MonoBehaviour
{
	/// <summary>
	/// Set by btnLevel; Update reads it only after isOk is true, so it is null until a level is
	/// chosen.
	/// </summary>
	public AsyncOperation bar;
	public GameObject loadingMenu;
	public GameObject filling;
	
	/// <summary>
	/// btnLCheck and btnRCheck record that the left or right button is disabled at an end of the
	/// range, and they block that button's handler.
	/// </summary>
	private bool btnPress,btnLCheck,btnRCheck;
	/// <summary>
	/// Zero-based index of the panel on show; panel i stands for level number i + 1.
	/// </summary>
	private int rightCounter;
	private static int Level = 1,  levelConditions = 1;
	private bool isOk;
	public GameObject[] locks;
	public GameObject[] Levels;

	void Start()
	{
		AudioListener.pause = false;
		Time.timeScale = 1;
		// A missing key reads as 0, so on a first run level 1 is unlocked and level 1 is selected.
		if(PlayerPrefs.GetInt("Level") == 0)
		{
			PlayerPrefs.SetInt("Level", 1);
		}

		if(PlayerPrefs.GetInt("levelConditions") == 0)
		{
			PlayerPrefs.SetInt("levelConditions", 1);
		}
		// Stored values outside 1 to 8 skip the whole panel setup.
		if(PlayerPrefs.GetInt("levelConditions") >= 1 && PlayerPrefs.GetInt("levelConditions") <= 8)
		{
			rightCounter = PlayerPrefs.GetInt("levelConditions") - 1;
			print("first" + rightCounter);
			
			// When the chosen level is not the first, the panel before it is activated and played
			// out with the leaving animation.
			if(PlayerPrefs.GetInt("levelConditions") > 1)
			{
	
				int previous = rightCounter - 1;
				Levels[previous].SetActive(true);
				
				iTween.MoveTo(GameObject.Find("screen" + previous),iTween.Hash("x",6.56f,"time",0.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.easeInQuart));
				iTween.RotateTo(GameObject.Find("screen" + previous),iTween.Hash("x",0f,"y",0f,"z",-1440f,"time",1f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.easeInQuart));
				
				iTween.MoveTo(GameObject.Find("story" + previous),iTween.Hash("x",-10.23f,"time",0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInQuart));
				iTween.MoveTo(GameObject.Find("Ok" + previous),iTween.Hash("y",-4.34f,"time",0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInQuart));
				
				locks[previous].SetActive(false);
				
			}
			
			// The button that would step out of range is disabled up front: levelConditions 8 is
			// index 7, the last, and 1 is index 0, the first.
			if(PlayerPrefs.GetInt("levelConditions") == 8)
			{
				GameObject.Find("Right").GetComponent<tk2dButton>().enabled = false;
				btnRCheck = true;
				print("third");
			}
			else if(PlayerPrefs.GetInt("levelConditions") == 1)
			{
				GameObject.Find("Left").GetComponent<tk2dButton>().enabled = false;
				btnLCheck = true;
				print("sec");
			}	
			
			Levels[rightCounter].SetActive(true);

			iTween.RotateTo(GameObject.Find("screen" + rightCounter),iTween.Hash("x",0f,"y",0f,"z",1440f,"time",0.8f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("screen" + rightCounter),iTween.Hash("x",-0.035f,"time",0.8f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));
			
			iTween.MoveTo(GameObject.Find("story" + rightCounter),iTween.Hash("x",-2.94f,"time",1.3f, "delay", 0.05f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("Ok" + rightCounter),iTween.Hash("y",-0.77f,"time",1.3f, "delay", 0.05f, "islocal", true, "easetype", iTween.EaseType.linear));
			
			// Example: with Level 3 stored, indices 0 to 2 (levels 1 to 3) stay open, and index 3
			// or above shows its lock.
			if(PlayerPrefs.GetInt("Level") <= rightCounter)
			{
				locks[rightCounter].SetActive(true);
			}
			

			print("level" + Level);
		}
		
	}

	void Update()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("menu");
		}
		
		if(isOk)
		{
			// The ClipRect width follows progress from 0 to 1, so the filling widens as the scene
			// loads; once the load is done, the full width is set directly.
			if(bar.isDone)
			{
				filling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, 1, 1);
			}
			else
			{
				filling.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0, 0, bar.progress, 1);
			}
		}
	}
	
	/// <summary>
	/// num is a one-based level number, and levels above the stored Level are ignored. An
	/// interstitial is shown before the load starts, and the chosen level is saved for the next
	/// scene to read.
	/// </summary>
	void btnLevel(int num)
	{
		if(!btnPress)
		{
			if(num <= PlayerPrefs.GetInt("Level"))
			{
			TsAdsManager.ShowAdmobInterstitial();
			PlayerPrefs.SetInt("levelConditions",num);
			loadingMenu.SetActive(true);
			bar = Application.LoadLevelAsync("playscreen");
			isOk = true;
			}
		}
	}
	
	/// <summary>
	/// Slides the current panel out and hides its lock, then steps to the previous index and slides
	/// that panel in, showing its lock if that level is locked. Reaching index 0 disables Left, and
	/// any index below 7 re-enables Right.
	/// </summary>
	void leftBtnFunc()
	{
		if(rightCounter >= 0 && !btnLCheck)
		{
		
			iTween.MoveTo(GameObject.Find("screen" + rightCounter),iTween.Hash("x",6.56f,"time",0.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.easeInQuart));
			iTween.RotateTo(GameObject.Find("screen" + rightCounter),iTween.Hash("x",0f,"y",0f,"z",-1440f,"time",0.5f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.easeInQuart));
			
			iTween.MoveTo(GameObject.Find("story" + rightCounter),iTween.Hash("x",-10.23f,"time",0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInQuart));
			iTween.MoveTo(GameObject.Find("Ok" + rightCounter),iTween.Hash("y",-4.34f,"time",0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInQuart));
			
			locks[rightCounter].SetActive(false);
			
			rightCounter --;
			
			Levels[rightCounter].SetActive(true);
			
			iTween.MoveTo(GameObject.Find("screen" + rightCounter),iTween.Hash("x",-0.035f,"time",0.8f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("screen" + rightCounter),iTween.Hash("x",0f,"y",0f,"z",1440f,"time",0.8f,"delay",0.1f,"islocal",true,"easetype",iTween.EaseType.linear));
			
			iTween.MoveTo(GameObject.Find("story" + rightCounter),iTween.Hash("x",-2.94f,"time",1.3f, "delay", 0.05f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("Ok" + rightCounter),iTween.Hash("y",-0.77f,"time",1.3f, "delay", 0.05f, "islocal", true, "easetype", iTween.EaseType.linear));
			
			if(PlayerPrefs.GetInt("Level") <= rightCounter)
			{
				locks[rightCounter].SetActive(true);
			}
			
			if(rightCounter == 0)
			{
				GameObject.Find("Left").GetComponent<tk2dButton>().enabled = false;
				btnLCheck = true;
				
			}
			if(rightCounter < 7)
			{
				GameObject.Find("Right").GetComponent<tk2dButton>().enabled = true;
				btnRCheck = false;
			}



		}	
	}
	
	/// <summary>
	/// Mirror of leftBtnFunc: steps to the next index, disables Right on reaching 7 and enables
	/// Left once the index is past 0.
	/// </summary>
	void rightBtnFunc()
	{
		if(rightCounter < 8 && !btnRCheck)
		{
			iTween.MoveTo(GameObject.Find("screen" + rightCounter),iTween.Hash("x",6.56f,"time",0.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.easeInQuart));
			iTween.RotateTo(GameObject.Find("screen" + rightCounter),iTween.Hash("x",0f,"y",0f,"z",-1440f,"time",0.5f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.easeInQuart));
			
			iTween.MoveTo(GameObject.Find("story" + rightCounter),iTween.Hash("x",-10.23f,"time",0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInQuart));
			iTween.MoveTo(GameObject.Find("Ok" + rightCounter),iTween.Hash("y",-4.34f,"time",0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeInQuart));
			
			locks[rightCounter].SetActive(false);		
			
			rightCounter ++;

			Levels[rightCounter].SetActive(true);

			iTween.MoveTo(GameObject.Find("screen" + rightCounter),iTween.Hash("x",-0.035f,"time",0.8f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.RotateTo(GameObject.Find("screen" + rightCounter),iTween.Hash("x",0f,"y",0f,"z",1440f,"time",0.8f,"delay",0f,"islocal",true,"easetype",iTween.EaseType.linear));
			
			iTween.MoveTo(GameObject.Find("story" + rightCounter),iTween.Hash("x",-2.94f,"time",1.3f, "delay", 0.05f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("Ok" + rightCounter),iTween.Hash("y",-0.77f,"time",1.3f, "delay", 0.05f, "islocal", true, "easetype", iTween.EaseType.linear));
			
			if(PlayerPrefs.GetInt("Level") <= rightCounter)
			{
				locks[rightCounter].SetActive(true);
			}
			
			// Index 7 is the last panel, matching levelConditions 8 in Start.
			if(rightCounter == 7)
			{
				GameObject.Find("Right").GetComponent<tk2dButton>().enabled = false;
				btnRCheck = true;
			}
			if(rightCounter > 0)
			{
				GameObject.Find("Left").GetComponent<tk2dButton>().enabled = true;
				btnLCheck = false;
			}
		}
	}
}
