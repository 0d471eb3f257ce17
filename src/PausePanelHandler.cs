/*
 * Drives the pause panel. Escape returns to the main menu. Clicks resume, restart, or go to the
 * main menu while clearing currentMode. The fourth object switches to state index 5. Every click
 * path plays sound 2.
 */
using UnityEngine;

public class PausePanelHandler : MonoBehaviour 
{
	public GameObject[] onClickedObject;
	public AudioHandlerScript audioHandler;
	public MainSpriteHandlerScript mainSpriteHandlerScript;

	// Use this for initialization
	void Awake () 
	{
		MouseClick.Instance.OnClick += OnClick;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Fires on every frame Escape is held. Unlike the menu button, it leaves currentMode
		// unchanged.
		if(Input.GetKey(KeyCode.Escape)) 
		{
			GameControllerScript.Instance.setGameState((int)GameStates.MainMenu);
			audioHandler.PlayAudio(2);
		}
	}
	void OnClick (GameObject g)
	{
		if(g == onClickedObject[0])
		{
			audioHandler.PlayAudio(2);
			GameControllerScript.Instance.setGameState((int)GameStates.InGame);
			// The static resume time and running flag are set before the instance resume calls.
			MainSpriteHandlerScript.pauseEndTime = Time.time;
			MainSpriteHandlerScript.isGameRunning = true;
			mainSpriteHandlerScript.OnResume();
			mainSpriteHandlerScript.StartGameFromPausedState();
		}
		if(g == onClickedObject [1])
		{
			audioHandler.PlayAudio(2);
			GameControllerScript.Instance.setGameState((int)GameStates.InGame);
			mainSpriteHandlerScript.OnRestart();
			mainSpriteHandlerScript.StartGameFromBeginning();
		}
		if(g == onClickedObject [2])
		{
			audioHandler.PlayAudio(2);
			GameControllerScript.Instance.setGameState((int)GameStates.MainMenu);
			MainMenuButtonHandler.currentMode = GameMode.None;
		}
		if(g == onClickedObject[3])
		{
			audioHandler.PlayAudio(2);
			GameControllerScript.Instance.setGameState(5);
		}
	}
}
