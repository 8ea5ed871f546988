/*
 * Runs the main menu: on start the Play and RateUs objects slide in, and holding Escape slides a
 * quit Dialog up and sets btnPress, which blocks the Play, store-page and rate buttons.
 */
using UnityEngine;

public class MainMenuEfftecs : MonoBehaviour
{
	private bool btnPress;
	void Start()
	{
		iTween.MoveTo(GameObject.Find("Play"),iTween.Hash("x",2.74f,"time",1.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.easeInQuart));
		iTween.MoveTo(GameObject.Find("RateUs"),iTween.Hash("x",-2.85f,"time",1.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.easeInQuart));
		AudioListener.pause = false;
	}
	void Update()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		if(Input.GetKey(KeyCode.Escape))
		{
			iTween.MoveTo(GameObject.Find("Dialog"),iTween.Hash("y",0f,"time",0.5f,"delay",0.5f,"easetype",iTween.EaseType.linear));
			btnPress = true;
		}
	}
	
	void btnPlay()
	{
		if(!btnPress)
		{
			Application.LoadLevel("levelselection");
		}
	}
	
	void btnFun()
	{
		if(!btnPress)
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Top%203D%20Gamers&hl=en");
		}
	}
	
	
	void btnRateUs()
	{
		if(!btnPress)
		{
			TsAdsManager.RateUs();
		}
	}
	
	void btnYes()
	{
		Application.Quit();
	}
	
	/// <summary>
	/// Clears btnPress and moves Dialog back down to y -6, so the menu buttons respond again.
	/// </summary>
	void btnNo()
	{
		btnPress = false;
		iTween.MoveTo(GameObject.Find("Dialog"),iTween.Hash("y",-6f,"time",0.5f,"delay",0.3f,"easetype",iTween.EaseType.linear));
	}
}
