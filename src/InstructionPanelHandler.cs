/*
 * Drives the instruction panel shown before play. On enable, it picks the instruction text for
 * MainMenuButtonHandler.currentMode and shows the resume and restart buttons unless no mode is
 * set. Escape returns to the main menu. Clicks on the three registered objects resume a paused
 * game, restart from the beginning, or go back to the main menu, each with the same sound.
 */
using UnityEngine;

public class InstructionPanelHandler : MonoBehaviour 
{
	public GameObject[] onClickedObject;
	public TextMesh instruction;
	public AudioHandlerScript audioHandler;
	public MainSpriteHandlerScript mainSpriteHandlerScript;
	
	void Awake()
	{
		// Subscribing only in Awake, which runs once, means re-enabling the panel adds no
		// duplicate click handlers.
		MouseClick.Instance.OnClick += OnClick;

	}
	
	void OnEnable () 
	{
		// None hides both buttons. It is a separate if, so the else-if chain below still runs but
		// matches nothing for None.
		if(MainMenuButtonHandler.currentMode == GameMode.None)
		{
			instruction.text = "Tap the FLY button \n for the Objects that can fly  \n \n";
			onClickedObject[0].SetActive(false);
			onClickedObject[1].SetActive(false);
		}
		if(MainMenuButtonHandler.currentMode == GameMode.Arcade)
		{
			instruction.text = "Tap the FLY button \n for the Objects that can fly  \n \n'Survive as far as you can'";
			onClickedObject[0].SetActive(true);
			onClickedObject[1].SetActive(true);
		}
		else if(MainMenuButtonHandler.currentMode == GameMode.Race)
		{
			instruction.text = "Tap the FLY button \n for the Objects that can fly  \n\n 'Record the Best Time'";
			onClickedObject[0].SetActive(true);
			onClickedObject[1].SetActive(true);
		}
		else if(MainMenuButtonHandler.currentMode == GameMode.TimeAttack)
		{
			instruction.text = "Tap the FLY button \n for the Objects that can fly and \n DON'T Button for the objects that Can't \n\n 'Record the Best Number in 30 Sec'";
			onClickedObject[0].SetActive(true);
			onClickedObject[1].SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// GetKey is true on every frame Escape is held, not only the first.
		if(Input.GetKey(KeyCode.Escape)) 
		{
			GameControllerScript.Instance.setGameState((int)GameStates.MainMenu);
			audioHandler.PlayAudio(2);
		}
	}

	void OnClick (GameObject g)
	{
		// The checks are independent ifs rather than else-ifs, and each one compares against a
		// different array slot.
		if(g == onClickedObject[0])
		{
			audioHandler.PlayAudio(2);
			GameControllerScript.Instance.setGameState((int)GameStates.InGame);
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
		}
	}
}
