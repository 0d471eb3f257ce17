/*
 * Runs the new-score panel: enabling it asks for an interstitial, and clicks from MouseClick are
 * matched against three buttons to replay, go to the main menu, or open a store page.
 */
using UnityEngine;

public class WInNewScorePanelHandler : MonoBehaviour
{
	public GameObject[] onClickedObject;
	public Camera mainCamera;
	public Color cinPanelColor;
	public MainSpriteHandlerScript mainSpriteHandlerScript;
	public AudioHandlerScript audioHandler;
	public adscall adcall;
	public Color lerpedColor = Color.white;

	/// <summary>
	/// Subscribing in Awake registers the handler once per instance, before the first OnEnable.
	/// </summary>
	void Awake(){MouseClick.Instance.OnClick += this.OnClick;}

	// Use this for initialization
	void Start ()
	{
	}

	void OnEnable()
	{
		adcall.CallChartboost();

	}

	/// <summary>
	/// Each check is separate, so a click on none of the three slots does nothing.
	/// </summary>
	void OnClick(GameObject g)
	{
		if(g==onClickedObject[0])
		{
			audioHandler.PlayAudio(2);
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
