using UnityEngine;

/// <summary>
/// Runs the win panel: enabling it asks for an interstitial, each frame it fades the camera
/// background and handles Escape, and clicks on three buttons replay, go to the main menu or open a
/// store page.
/// </summary>
public class WinPanelHandler : MonoBehaviour
{
	public GameObject[] onClickedObject;
	public Camera mainCamera;
	public Color cinPanelColor;
	public MainSpriteHandlerScript mainSpriteHandlerScript;
	public AudioHandlerScript audioHandler;
	public adscall adcall;
	public Color lerpedColor = Color.white;


    void Awake() { MouseClick.Instance.OnClick += this.OnClick; }
    void OnEnable()
    {
        adcall.CallChartboost();

    }

	// Use this for initialization
	void Start ()
	{
	}

	public void OnSharing()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		// Color.Lerp clamps t to 1 and Time.time counts from startup, so from 80 s on the color
		// jumps straight to the target; at 40 s each frame closes half the gap.
		lerpedColor = Color.Lerp(lerpedColor,cinPanelColor,(Time.time/80));
		mainCamera.backgroundColor = lerpedColor;
		// GetKey is true on every frame the key is held, so the state change and sound repeat
		// until release.
		if(Input.GetKey(KeyCode.Escape))
		{
			GameControllerScript.Instance.setGameState((int)GameStates.MainMenu);
			audioHandler.PlayAudio(2);
		}
	}

	void OnClick(GameObject g)
	{
		if(g==onClickedObject[0])
		{
			audioHandler.PlayAudio(2);
			if(MainMenuButtonHandler.currentMode==GameMode.Race)
				mainSpriteHandlerScript.OnRestart();
			else
				mainSpriteHandlerScript.OnRestart();
			GameControllerScript.Instance.setGameState((int)GameStates.InGame);
			mainSpriteHandlerScript.StartGameFromBeginning();
		}
		if(g==onClickedObject[1])
		{
			audioHandler.PlayAudio(2);
			GameControllerScript.Instance.setGameState((int)GameStates.MainMenu);
		}
		if(g==onClickedObject[2])
		{
			
			iTween.PunchScale(onClickedObject[2],iTween.Hash("x",0.2f,"y",0.2f,"time",0.5f,"ignoretimescale",true));
			audioHandler.PlayAudio(2);
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.fenrabex.try1");
		}
	}
}
