/*
 * Runs the main menu and defines GameMode. Awake hooks clicks and turns the tutorial on for the
 * first few plays. Enabling the menu resets the mode. The three mode buttons set currentMode,
 * build the sprite list, restart and enter play. Other buttons toggle the tutorial, or animate and
 * open a share or rating page.
 */
using UnityEngine;

public enum GameMode
{
    None = 0,
    Arcade = 1,
    Race = 2,
    TimeAttack = 3
}

public class MainMenuButtonHandler : MonoBehaviour 
{
	public GameObject[] onClickedObject;
	public AudioHandlerScript audioHandler;
	public ListHandlerScript listHandlerScript;
	public MainSpriteHandlerScript mainSpriteHandlerScript;
	public TextMesh instructionEnabled;
	/// <summary>
	/// Static so the pause and instruction panels can read and reset it without a reference to this
	/// menu.
	/// </summary>
	public static GameMode currentMode  = GameMode.None;
	
	void Awake()
	{
		MouseClick.Instance.OnClick += OnClick;
		
		// Times Played is incremented in ScoreHandler.Awake. A missing key reads 0, so the
		// tutorial starts on while the count is 2 or less.
		if(PlayerPrefs.GetInt("Times Played") <= 2)
		{	
			mainSpriteHandlerScript.showInstruction = true;
			instructionEnabled.text = "Tutorial Enabled";
		}
		else
		{
			mainSpriteHandlerScript.showInstruction = false;
			instructionEnabled.text = "Tutorial Disabled";

		}
	}
	void OnEnable()
	{
		// Each time the menu becomes active, no mode is selected until a mode button is clicked.
		currentMode = GameMode.None;

	}
	// Update is called once per frame
	void Update () 
	{
        if(Input.GetKeyDown(KeyCode.Escape)) 
        {
            Application.Quit();
        }

		// The label is rewritten every frame from showInstruction, so changes made elsewhere also
		// show up here.
		if(!mainSpriteHandlerScript.showInstruction)
		{
			instructionEnabled.text = "Tutorial Disabled";
		}
		else
		{
			instructionEnabled.text = "Tutorial Enabled";
		}
	}
	
	public void OpenUrl()
	{
		
	}
	
	public void OnGameCenter()
	{
	}
	
	public void OnFacebook()
	{
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.crabhop");
	}
	
	public void OnRate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.crabhop");
	}
	
	public void OnTwitter()
	{
		Application.OpenURL("https://twitter.com/intent/tweet?url=https://play.google.com/store/apps/details?id=com.example.crabhop");
	}
	
	void OnClick (GameObject g)
	{
		// All three modes build their list with CreateFinalListArcade. Arcade switches state
		// before OnRestart, while Race and Time Attack restart first.
		if(g == onClickedObject[0])
		{
			audioHandler.PlayAudio(2);
			currentMode = GameMode.Arcade;
			listHandlerScript.CreateFinalListArcade();
			GameControllerScript.Instance.setGameState((int)GameStates.InGame);
			mainSpriteHandlerScript.OnRestart();
		}
		else if(g == onClickedObject [1])
		{
			audioHandler.PlayAudio(2);
			currentMode = GameMode.Race;
			listHandlerScript.CreateFinalListArcade();
			mainSpriteHandlerScript.OnRestart();
			GameControllerScript.Instance.setGameState((int)GameStates.InGame);

		}
		else if(g == onClickedObject [2])
		{
			audioHandler.PlayAudio(2);
			currentMode = GameMode.TimeAttack;
			listHandlerScript.CreateFinalListArcade();
			mainSpriteHandlerScript.OnRestart();
			
			GameControllerScript.Instance.setGameState((int)GameStates.InGame);
		}

		else if(g == onClickedObject [3])
		{
			audioHandler.PlayAudio(2);

			// Toggles the tutorial and stores the choice in manualInstructionEnabled too.
			if(!mainSpriteHandlerScript.showInstruction)
			{
				mainSpriteHandlerScript.showInstruction = true;
				mainSpriteHandlerScript.manualInstructionEnabled = true;
				instructionEnabled.text = "Tutorial Enabled";
			}
			else
			{
				mainSpriteHandlerScript.showInstruction = false;
				mainSpriteHandlerScript.manualInstructionEnabled = false;
				instructionEnabled.text = "Tutorial Disabled";
			}
			currentMode = GameMode.None;
		}
		else if(g == onClickedObject[4])
		{
			// OnRate runs only after the 0.5 s punch ends, through iTween's oncomplete message
			// sent to this object. ignoretimescale lets the animation play even when
			// Time.timeScale is 0.
			iTween.PunchScale(onClickedObject[4],iTween.Hash("x",0.2f,"y",0.2f,"time",0.5f,"ignoretimescale",true,"oncomplete","OnRate","oncompletetarget",gameObject));
			audioHandler.PlayAudio(2);

		}
		else if(g == onClickedObject[5])
		{
			// Facebook and Twitter open right away instead of waiting for the animation to finish.
			iTween.PunchRotation(onClickedObject[5],iTween.Hash("z",60f,"time",0.5f,"ignoretimescale",true));
			audioHandler.PlayAudio(2);

			OnFacebook();
		}
		else if(g == onClickedObject[6])
		{
			iTween.PunchRotation(onClickedObject[6],iTween.Hash("z",60f,"time",0.5f,"ignoretimescale",true));
			audioHandler.PlayAudio(2);

			OnTwitter();
		}
	}
}
