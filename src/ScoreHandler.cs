/*
 * Tracks play count and best scores in PlayerPrefs and picks which result panels to show. Arcade
 * and Time Attack rank higher scores first, while Race ranks lower times first. Lost Race and Time
 * Attack rounds hide the score panels but still show the share button.
 */
using UnityEngine;

public class ScoreHandler : MonoBehaviour 
{

	public MainSpriteHandlerScript mainSpriteHandlerScript;

	public int scoreArcade;
	public float scoreRace;
	public int scoreTimeAttack;
	
	public GameObject scoreDisplayPanel;
	public TextMesh scoreLabel;
	public TextMesh bestScoreLabel;
	
	public GameObject bestScoreDisplayPanel;
	public TextMesh newBestScoreLabel;

	public GameObject shareButton;

	public GameObject WinScoreDisplayPanel;
	public TextMesh WinScoreLabel;
	public TextMesh WinBestScoreLabel;

	public GameObject WinBestScoreDisplayPanel;
	public TextMesh WinNewBestScoreLabel;

	// Use this for initialization
	void Awake()
	{
		// Counts launches. A missing key reads 0, so the first run stores 1.
		PlayerPrefs.SetInt("Times Played",PlayerPrefs.GetInt("Times Played")+1);
		// Race keeps its lowest time as best. An unset float reads 0 and could never be beaten, so
		// the first run seeds it with 1000.
		if(PlayerPrefs.GetInt("Times Played") == 1)
		{
			PlayerPrefs.SetFloat("bestScoreRace",1000);
		}
	}

	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	/// <summary>
	/// Arcade ignores _win. Race and Time Attack show Win panels only when _win is true.
	/// </summary>
	public void DisplayScore(GameMode _mode,bool _win)
	{
		if(_mode == GameMode.Arcade)
		{
			scoreArcade = mainSpriteHandlerScript.scoreVarArcade;
			
			// The comparison is strict, so tying the best shows the normal panel. An unset best
			// reads 0, so any positive first score becomes the best.
			if(scoreArcade > PlayerPrefs.GetInt("bestScoreArcade"))
			{
				PlayerPrefs.SetInt("bestScoreArcade",scoreArcade);
				newBestScoreLabel.text = PlayerPrefs.GetInt("bestScoreArcade").ToString();
				
				bestScoreDisplayPanel.SetActive(true);
				scoreDisplayPanel.SetActive(false);

				shareButton.SetActive(true);
			}
			else
			{
				bestScoreDisplayPanel.SetActive(false);
				scoreDisplayPanel.SetActive(true);

				shareButton.SetActive(true);

				scoreLabel.text = scoreArcade.ToString();
				bestScoreLabel.text = PlayerPrefs.GetInt("bestScoreArcade").ToString();
			}
		}
		else if(_mode == GameMode.Race)
		{
			if(_win)
			{
				// A lower time wins. For example, 42.5 against a stored 50 saves 42.5 and shows
				// "42.50 Sec".
				scoreRace = mainSpriteHandlerScript.timeVarRace;
				
				if(scoreRace < PlayerPrefs.GetFloat("bestScoreRace"))
				{
					PlayerPrefs.SetFloat("bestScoreRace",scoreRace);

					WinBestScoreDisplayPanel.SetActive(true);
					WinScoreDisplayPanel.SetActive(false);

					// Both win paths also turn on scoreDisplayPanel and leave
					// bestScoreDisplayPanel unchanged.
					scoreDisplayPanel.SetActive(true);

					shareButton.SetActive(true);

					WinNewBestScoreLabel.text = PlayerPrefs.GetFloat("bestScoreRace").ToString("f2") + " Sec";
					
				}
				else
				{
					WinBestScoreDisplayPanel.SetActive(false);
					WinScoreDisplayPanel.SetActive(true);
					scoreDisplayPanel.SetActive(true);
					shareButton.SetActive(true);
					
					WinScoreLabel.text = scoreRace.ToString("f2") + " Sec";
					WinBestScoreLabel.text = PlayerPrefs.GetFloat("bestScoreRace").ToString("f2") + " Sec";
				
				}
			}
			// A loss hides the Arcade-style panels, leaves the Win panels as they were, and still
			// shows share.
			if(!_win)
			{
				bestScoreDisplayPanel.SetActive(false);
				scoreDisplayPanel.SetActive(false);

				shareButton.SetActive(true);
			}

		}
		else if(_mode == GameMode.TimeAttack)
		{
			if(_win)
			{
				scoreTimeAttack = mainSpriteHandlerScript.scoreVarAttack;
				
				// Time Attack uses the bestScoreTimeAttack1 key. Only a strictly higher count
				// replaces it.
				if(scoreTimeAttack > PlayerPrefs.GetInt("bestScoreTimeAttack1"))
				{
					PlayerPrefs.SetInt("bestScoreTimeAttack1",scoreTimeAttack);

					WinBestScoreDisplayPanel.SetActive(true);
					WinScoreDisplayPanel.SetActive(false);
					
					scoreDisplayPanel.SetActive(true);

					shareButton.SetActive(true);
					
					WinNewBestScoreLabel.text = PlayerPrefs.GetInt("bestScoreTimeAttack1").ToString();
					
				}
				else
				{
					WinBestScoreDisplayPanel.SetActive(false);
					WinScoreDisplayPanel.SetActive(true);
					scoreDisplayPanel.SetActive(true);
					
					shareButton.SetActive(true);
					
					WinScoreLabel.text = scoreTimeAttack.ToString();
					WinBestScoreLabel.text = PlayerPrefs.GetInt("bestScoreTimeAttack1").ToString();
				}
			}
			if(!_win)
			{
				bestScoreDisplayPanel.SetActive(false);
				scoreDisplayPanel.SetActive(false);
				
				shareButton.SetActive(true);
			}
		}
	}
}
