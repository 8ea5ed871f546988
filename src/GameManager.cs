/*
 * Lazily created singleton holding shared game flags; its static field keeps it alive across scene
 * loads.
 */
using UnityEngine;

public class GameManager {

	static GameManager instance;
	public bool gameover,win,FadeProcess;
	public int Counter;
	public bool b_ExitDialogEnable;
	private GameManager(){}
	public static GameManager Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}
}
