/*
 * Runs a tap-or-hold quiz on one sprite. Each round shows the sprite at
 * listHandlerScript.spriteHandlerObj[_ipseudo], where _ipseudo is read each frame from
 * finalList[_i]. The player's fly or don't-fly choice is compared with that entry's canFly.
 * MainMenuButtonHandler.currentMode picks one of three rules: Arcade counts correct answers up,
 * Race counts a remaining total down from raceLength while timing, and TimeAttack counts answers
 * against a countdown clock. Update refreshes labels, clocks, background colour and the current
 * index every frame. OnDisable and OnResume save and restore per-mode scores and times. A wrong
 * answer or timeout starts a coroutine that hands a numbered state to GameControllerScript.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class MainSpriteHandlerScript : MonoBehaviour
{
    public ListHandlerScript listHandlerScript;
    public ScoreHandler scoreHandler;
    public Color lerpedColor = Color.white;
    /// <summary>
    /// Index into spriteHandlerObj for the current round, copied from finalList[_i] in Update;
    /// static, so every instance shares it.
    /// </summary>
    public static int _ipseudo;
    /// <summary>
    /// Number of correct answers in this run and the position in finalList; 10 or more moves the
    /// tutorial to its last stage, every multiple of 5 raises _speed, and in Race reaching
    /// raceLength wins.
    /// </summary>
    public static int _i = 0;
    /// <summary>
    /// Set to 1 by a fly tap in the current round and back to 0 after a correct answer or a reset;
    /// CheckAnswer compares it with canFly.
    /// </summary>
    public static int flyButtonValue;
    public static bool isGameRunning;
    public Camera mainCamera;
    public GameObject FlyButton;
    public GameObject pauseButton;
    public GameObject pauseTryButton;
    private TextMesh _textMeshLabel;
    public Color GameOverColor;
    public Color colorToApply;
    public AudioHandlerScript audioHandler;
    /// <summary>
    /// ButtonCollider switches entries 0, 1 and 2, so the array needs at least three colliders.
    /// </summary>
    public CircleCollider2D[] _buttonCollider;
	public GUIText scoreGUI;
    public GUIText timeGUI;
	public static int scoreVar = 0;
    public int scoreVarArcade = 0;
    /// <summary>
    /// Snapshot taken in OnDisable and copied back by OnResume; the Race and TimeAttack OnDisable
    /// fields below work the same way.
    /// </summary>
    public int scoreVarArcadeOnDisable = 0;
    public static float timeVar = 0.0f;
    public int scoreVarRace = 10;
    public int scoreVarRaceOnDisable = 10;
    /// <summary>
    /// Elapsed race seconds, recomputed in Update as Time.time minus startTime minus the paused
    /// time gathered in timeVarRaceOnResume.
    /// </summary>
    public float timeVarRace = 0.0f;
    public float timeVarRaceOnDisable = 0.0f;
    public float timeVarRaceOnResume = 0.0f;
    public int scoreVarAttack = 0;
    public int scoreVarAttackOnDisable = 0;
    /// <summary>
    /// Seconds left in TimeAttack; counts down from listHandlerScript.timeAttackTime, and reaching
    /// 0 or less ends the run.
    /// </summary>
    public float timeAttackVar = 0.0f;
    public float timeVarAttackOnDisable = 0.0f;
    public float timeVarAttackOnResume = 0.0f;
    /// <summary>
    /// Time.time when the current run began, set on the first fly tap and by OnRestart.
    /// </summary>
    public float startTime = 0;
    public static bool answerCorrect;
    public static float pauseStartTime;
    public static float pauseEndTime;
    public Sprite instruction;

    /// <summary>
    /// Playback speed shared by the sprite and progress bar animators; starts at speedInitailValue
    /// and grows with correct answers.
    /// </summary>
    public static float _speed;
    public float speedInitailValue = 1; //Speed has to be accesed by other scripts

    public bool showInstruction = true;

    public Animator progressBar;

    public GameObject tick;
    public Sprite crossSprite;
    public Sprite tickSprite;

    public GameObject arrow;
    public GameObject cross;
    public GameObject dont;
    public GameObject instructionText;

    /// <summary>
    /// Turns true once _i reaches 10 and marks the last tutorial stage in ShowInstruction and
    /// OnFlyButtonClick.
    /// </summary>
    public bool instructionBool = false;
    /// <summary>
    /// True while the tutorial is showing a don't-tap round; it keeps CheckAnswer from showing the
    /// tick.
    /// </summary>
    public bool dontTapBool = false;
    public bool manualInstructionEnabled;

    public GameObject nullGameObjectForTimeDelay; 

void Awake()
    {
        // The fly button's label is the TextMesh on its first child, so FlyButton must have one.
        _textMeshLabel = FlyButton.transform.GetChild(0).gameObject.GetComponent<TextMesh>();
        // Race counts down, so its score starts at the full race length.
        scoreVarRace = listHandlerScript.raceLength;
        instructionBool = false;
    }
    void OnEnable()
    {
        dontTapBool = false;
        // PlayerPrefs.GetInt returns 0 for a missing key, so the tutorial keeps showing for the
        // first three plays unless manualInstructionEnabled is set.
        if (PlayerPrefs.GetInt("Times Played") > 2 && manualInstructionEnabled == false)
        {
            showInstruction = false;
        }
        // Going back to the instruction sprite makes Update show the child label and the lerped
        // tint.
        gameObject.GetComponent<SpriteRenderer>().sprite = instruction;
        iTween.FadeTo(FlyButton, iTween.Hash("alpha", 1.0f, "time", 0.2f));
        ButtonCollider(1);
        if (MainMenuButtonHandler.currentMode == GameMode.Arcade)
        {
            timeGUI.gameObject.SetActive(false);
            gameObject.GetComponent<Animator>().SetBool("timeAttackBool", false);
            Time.timeScale = 1;
            arrow.SetActive(false);
            tick.SetActive(false);
            cross.SetActive(false);
        }

        else if (MainMenuButtonHandler.currentMode == GameMode.Race)
        {
            timeGUI.gameObject.SetActive(true);
            // Only Arcade keeps the tutorial; Race and TimeAttack always turn it off.
            showInstruction = false;
            arrow.SetActive(false);
            tick.SetActive(false);
            cross.SetActive(false);
            Time.timeScale = 1;
            gameObject.GetComponent<Animator>().SetBool("timeAttackBool", false);
        }

        else if (MainMenuButtonHandler.currentMode == GameMode.TimeAttack)
        {
            timeGUI.gameObject.SetActive(true);
            showInstruction = false;
            arrow.SetActive(false);
            tick.SetActive(false);
            cross.SetActive(false);
            Time.timeScale = 1;
            // Only TimeAttack sets timeAttackBool on the animator.
            gameObject.GetComponent<Animator>().SetBool("timeAttackBool", true);
        }
    }

    void OnDisable()
    {
        // Saves the running score and the moment of disabling so OnResume can restore the score
        // and subtract the paused span.
        instructionText.SetActive(false);
        pauseTryButton.SetActive(false);
        instructionBool = false;
        if (MainMenuButtonHandler.currentMode == GameMode.Arcade)
        {
            scoreVarArcadeOnDisable = scoreVarArcade;
        }

        else if (MainMenuButtonHandler.currentMode == GameMode.Race)
        {
            scoreVarRaceOnDisable = scoreVarRace;
            timeVarRaceOnDisable = Time.time;
        }

        else if (MainMenuButtonHandler.currentMode == GameMode.TimeAttack)
        {
            timeVarAttackOnDisable = Time.time;
        }
    }
    public void OnRestart()
    {
        // Puts every counter, label and animator speed back to its starting value for the current
        // mode.
        flyButtonValue = 0; //UserReturn value set to 0

        transform.position = new Vector3(0, 1.59f, 0); //Set the position of Sprite to Bottom

        if (MainMenuButtonHandler.currentMode == GameMode.Arcade)
        {
            _i = 0; //To Set the Sprite Index to 0
            scoreVarArcade = 0;
            _speed = speedInitailValue;
            scoreGUI.text = scoreVarArcade.ToString();
        }

        else if (MainMenuButtonHandler.currentMode == GameMode.Race)
        {
            _i = 0;
            scoreVarRace = listHandlerScript.raceLength;
            timeVarRace = 0f;
            startTime = Time.time;
            timeVarRaceOnResume = 0f;
            scoreGUI.text = scoreVarRace.ToString();
            timeGUI.text = timeVarRace.ToString("f2");
            _speed = speedInitailValue;
        }

        else if (MainMenuButtonHandler.currentMode == GameMode.TimeAttack)
        {
            _i = 0;
            startTime = Time.time;
            _speed = speedInitailValue;
            timeVarAttackOnResume = 0f;
            scoreVarAttack = 0;

            // The countdown starts full, e.g. 30 if timeAttackTime is 30, and the label shows
            // "30.00".
            timeAttackVar = (listHandlerScript.timeAttackTime);
            scoreGUI.text = scoreVarAttack.ToString();
            timeGUI.text = (listHandlerScript.timeAttackTime).ToString("f2");
        }
       // Both animators get the same speed so the sprite and progress bar stay in step.
       gameObject.GetComponent<Animator>().speed = _speed;
       progressBar.speed = _speed;
    }

    public void OnResume()
    {
        if (MainMenuButtonHandler.currentMode == GameMode.Arcade)
        {
            scoreVarArcade = scoreVarArcadeOnDisable;
            scoreGUI.text = scoreVarArcade.ToString();
        }

        else if (MainMenuButtonHandler.currentMode == GameMode.Race)
        {
            scoreVarRace = scoreVarRaceOnDisable;
            // Paused span, e.g. disabled at 40s and resumed at 55s adds 15s, which Update takes
            // off the race clock.
            timeVarRaceOnResume += Time.time - timeVarRaceOnDisable;
            scoreGUI.text = scoreVarRace.ToString();
        }

        else if (MainMenuButtonHandler.currentMode == GameMode.TimeAttack)
        {
            // Update adds this to the remaining time: with timeAttackTime 30, startTime 10 and a
            // 5-second pause, at Time.time 25 the clock reads 30 - 15 + 5 = 20.
            timeVarAttackOnResume += Time.time - timeVarAttackOnDisable;
        }
    }

    /// <summary>
    /// Undoes a tutorial freeze by putting time back to normal and hiding the tick and the
    /// don't-tap marker.
    /// </summary>
    private void ResumeTimeScale()
    {
        Time.timeScale = 1;
        tick.SetActive(false);
        nullGameObjectForTimeDelay.SetActive(false);
        iTween.FadeTo(cross, iTween.Hash("a", 0f, "time", 0.5f,"ignoretimescale",true));
        nullGameObjectForTimeDelay.transform.position = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// Arcade tutorial step. It freezes play with Time.timeScale 0 and shows a hint for the current
    /// sprite. Its fades pass ignoretimescale so iTween animates them in real time while time is
    /// frozen.
    /// </summary>
    void ShowInstruction()
    {
        if (showInstruction && MainMenuButtonHandler.currentMode == GameMode.Arcade)
        {
            dontTapBool = false;
            ButtonCollider(1);
            nullGameObjectForTimeDelay.transform.position = new Vector3(0, 0, 0);
            iTween.FadeTo(cross, iTween.Hash("a", 0f, "time", 0.5f, "ignoretimescale", true));
            iTween.FadeTo(arrow,iTween.Hash("a", 0f, "time", 0.5f, "ignoretimescale", true));
            
            // A flyable sprite gets the "Tap the" prompt with an arrow, or the closing message in
            // the last stage; any other sprite gets the don't-tap marker.
            if (listHandlerScript.spriteHandlerObj[_ipseudo].canFly == 1)
            {
                tick.SetActive(false);

                //not in last instruction stage
                if (instructionBool == false)
                {
                    arrow.SetActive(true);
                    iTween.FadeTo(arrow, iTween.Hash("a", 1f, "time", 0.5f, "ignoretimescale", true));
                    dont.SetActive(false);
                    cross.SetActive(true);
                    cross.GetComponent<TextMesh>().text = "Tap the";
                    iTween.FadeTo(cross, iTween.Hash("a", 1f, "time", 0.1f, "ignoretimescale", true));
                }

                //in last stage of instructions
                else
                {
                    instructionText.GetComponent<TextMesh>().text = "You are Ready to go now \n Good Luck !";
                    instructionText.SetActive(true);
                    // Only the shared value changes here; the animators pick it up when their
                    // speed is next assigned.
                    _speed = 1;
                }
                
                Time.timeScale = 0f;
            }

            else
            {
                nullGameObjectForTimeDelay.SetActive(true);
                // Makes CheckAnswer skip the tick for this round.
                dontTapBool = true;
                Time.timeScale = 0f;
                dont.SetActive(true);
                cross.SetActive(true);
                iTween.FadeTo(cross, iTween.Hash("a", 1f, "time", 0.1f, "ignoretimescale", true));
            }
        }
    }

    void Update()
    {
        // After ten correct answers the tutorial moves to its closing stage.
        if (_i >= 10 )
        {
            instructionBool = true;
        }

        // The instruction sprite shows its child label and the lerped tint; any other sprite hides
        // the child and turns black while the game runs.
        if (gameObject.GetComponent<SpriteRenderer>().sprite == instruction)
        {
            gameObject.transform.GetChild(0).gameObject.SetActive(true);
            gameObject.GetComponent<SpriteRenderer>().color = lerpedColor;
        }

        else
        {
            gameObject.transform.GetChild(0).gameObject.SetActive(false);

            if (isGameRunning == true)
            {
                gameObject.GetComponent<SpriteRenderer>().color = Color.black;
            }
        }

        if(isGameRunning == true)
        {
            pauseButton.SetActive(true);
            // Computed in every mode while running, but only Race shows it.
            timeVarRace = Time.time - startTime - timeVarRaceOnResume;

            

                // The clock stops updating once it is negative, so the value that ended the run
                // stays in place.
                if (MainMenuButtonHandler.currentMode == GameMode.TimeAttack && timeAttackVar >= 0)
                {

                    // Remaining = full time - seconds since start + paused seconds; see OnResume
                    // for a trace.
                    timeAttackVar = (listHandlerScript.timeAttackTime) - ((Time.time - startTime)) + timeVarAttackOnResume;
                    scoreGUI.text = scoreVarAttack.ToString();
                }
            
                
            
        }

        else
        {
            pauseButton.SetActive(false);
        }
        

        if (MainMenuButtonHandler.currentMode == GameMode.Arcade && isGameRunning == true)
        {
            scoreGUI.text = scoreVarArcade.ToString();
        }

        else if(MainMenuButtonHandler.currentMode == GameMode.Race && isGameRunning == true)
        {
            timeGUI.text = timeVarRace.ToString("f2");
            scoreGUI.text = scoreVarRace.ToString();
        }
        else if(MainMenuButtonHandler.currentMode == GameMode.TimeAttack && isGameRunning == true)
        {
            timeGUI.text = timeAttackVar.ToString("f2");
        }

        // Timeout: with at least one correct answer the run is a win, otherwise game over;
        // clearing isGameRunning keeps this from firing again next frame.
        if (MainMenuButtonHandler.currentMode == GameMode.TimeAttack && timeAttackVar <= 0 && isGameRunning == true)
        {
                if (scoreVarAttack > 0 )
                {
                   StartCoroutine(OnCompleteSetWinState(0.5f));
                   timeGUI.text = "0.00";
                    isGameRunning = false; 
                }
                else
                {
                    StartCoroutine(OnCompleteSetGameOverState());
                    timeGUI.text = "0.00";
                    isGameRunning = false; 
                }
            
        }
        
         // Color.Lerp clamps t to 1, and t = Time.time/50 reaches 1 after 50 seconds, after which
         // the colour snaps to colorToApply. At 10 seconds each frame moves 20% of the remaining
         // gap.
         lerpedColor = Color.Lerp(lerpedColor, colorToApply, Time.time/50);

        mainCamera.backgroundColor = lerpedColor;

        //setting up sprite index based on the mode.

        if(MainMenuButtonHandler.currentMode == GameMode.Arcade || MainMenuButtonHandler.currentMode == GameMode.TimeAttack)
        {
            // The bounds check keeps _ipseudo at its last value once _i runs past the list.
            if (_i < (listHandlerScript.finalList.Count))
            {
                _ipseudo = listHandlerScript.finalList[_i];
            }

            // Arcade and TimeAttack call CreateFinalListArcade on every frame where _i sits on the
            // last index of the list.
            if (_i == (listHandlerScript.finalList.Count - 1))
            {
                if (MainMenuButtonHandler.currentMode == GameMode.Arcade || MainMenuButtonHandler.currentMode == GameMode.TimeAttack)
                {
                    listHandlerScript.CreateFinalListArcade();
                }
            }
        }

        else if(MainMenuButtonHandler.currentMode == GameMode.Race)
        {
            // Race never refills the list here; it ends when _i reaches raceLength in CheckAnswer.
            if (_i < (listHandlerScript.finalList.Count))
            {
                _ipseudo = listHandlerScript.finalList[_i];
                
            }
            

        }
        
    }

    //Coroutine to invoke gameover after the set time
    private IEnumerator OnCompleteSetGameOverState()
    {
        // WaitForSeconds counts scaled time, so this wait does not advance while Time.timeScale is
        // 0.
        yield return new WaitForSeconds(1.2f);
        GameControllerScript.Instance.setGameState(2);
        isGameRunning = false;

        if (MainMenuButtonHandler.currentMode == GameMode.Arcade)
        {
            listHandlerScript.finalList.Clear();
            listHandlerScript.CreateFinalListArcade();

            scoreHandler.DisplayScore(GameMode.Arcade, true);
        }

        else if (MainMenuButtonHandler.currentMode == GameMode.Race)
        {
            // Race goes back to the first sprite after a loss; Arcade refills its list and shows
            // the score instead.
            _i = 0;
            scoreHandler.DisplayScore(GameMode.Race, false);
        }

        else if (MainMenuButtonHandler.currentMode == GameMode.TimeAttack)
        {
            scoreHandler.DisplayScore(GameMode.TimeAttack, false);
        }
    }

    //Coroutine to for win state
    private IEnumerator OnCompleteSetWinState(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        // Runs after a TimeAttack timeout with score, or after a Race reaches raceLength.
        GameControllerScript.Instance.setGameState(4);
        isGameRunning = false;

        if (MainMenuButtonHandler.currentMode == GameMode.Arcade)
        {
            listHandlerScript.finalList.Clear();
            listHandlerScript.CreateFinalListArcade();
        }

        else if (MainMenuButtonHandler.currentMode == GameMode.Race)
        {
            _i = 0;
            // The shared speed rises by 0.2 after a race win.
            _speed += 0.2f;

            scoreHandler.DisplayScore(GameMode.Race, true);
            listHandlerScript.CreateFinalListArcade();
        }

        else if (MainMenuButtonHandler.currentMode == GameMode.TimeAttack)
        {
            scoreHandler.DisplayScore(GameMode.TimeAttack, true);
            listHandlerScript.finalList.Clear();
            listHandlerScript.CreateFinalListArcade();
        }

    }
    
    //OnFlyButton Event
    public void OnFlyButtonClick()
    {
        // The first tap only starts the run and sets startTime; later taps answer "fly" for the
        // current sprite.
        if (isGameRunning == false)
        {
            gameObject.GetComponent<Animator>().SetTrigger("triggerAnimationUpward");
            _textMeshLabel.text = "FLY";
            this.audio.Play();
            isGameRunning = true;
            startTime = Time.time;

            if (pauseTryButton.activeSelf == false)
            {
                pauseTryButton.SetActive(true);
                iTween.ScaleFrom(pauseTryButton, iTween.Hash("x", 0.005f, "y", 0.005f, "time", 1f, "easetype", "elastic"));
            }

        }

        else
        {
            if (pauseTryButton.activeSelf == false)
            {
                pauseTryButton.SetActive(true);
                iTween.ScaleFrom(pauseTryButton, iTween.Hash("x", 0.005f, "y", 0.005f, "time", 1f, "easetype", "elastic"));
            }
            // Recorded before CheckAnswer so the comparison with canFly sees the tap.
            flyButtonValue = 1;
            CheckAnswer(1);

            // In the last tutorial stage the first answering tap clears the message, turns the
            // tutorial off and unfreezes time.
            if (instructionBool == true)
            {
                showInstruction = false;
                instructionText.SetActive(false);
                Time.timeScale = 1;
            }

            iTween.PunchScale(FlyButton, iTween.Hash("x", 0.2f, "y", 0.2f, "time", 0.5f));
        }
 
    }

    //OnFlyButtonTimeAttack Event
    public void OnFlyButtonTimeAttackClick()
    {
        // TimeAttack version: the first tap starts the run, later taps answer "fly" through
        // CheckAnswerTimeAttack.
        if (isGameRunning == false)
        {
            gameObject.GetComponent<Animator>().SetTrigger("triggerAnimationUpward");
            isGameRunning = true;
            if (pauseTryButton.activeSelf == false)
            {
                pauseTryButton.SetActive(true);
                iTween.ScaleFrom(pauseTryButton, iTween.Hash("x", 0.005f, "y", 0.005f, "time", 1f, "easetype", "elastic"));
            }
            this.audio.Play();

            startTime = Time.time;
        }

        else
        {
            iTween.PunchScale(FlyButton, iTween.Hash("x", 0.2f, "y", 0.2f, "time", 0.5f));
            CheckAnswerTimeAttack(1);
            if (pauseTryButton.activeSelf == false)
            {
                pauseTryButton.SetActive(true);
                iTween.ScaleFrom(pauseTryButton, iTween.Hash("x", 0.005f, "y", 0.005f, "time", 1f, "easetype", "elastic"));
            }
        }


    }

    /// <summary>
    /// Answers "don't fly" (0) in TimeAttack; it does nothing before the run starts.
    /// </summary>
    public void OnDontFlyTimeAttackButtonClick()
    {
        if(isGameRunning == false)
        {

        }

        else
        {
            CheckAnswerTimeAttack(0);
        }
    }

    /// <summary>
    /// Answers "don't fly" (0) the same way as OnDontFlyTimeAttackButtonClick.
    /// </summary>
    public void OnInstructionButtonClick()
    {
        if(isGameRunning == false)
        {
            
        }
        else
        {
            CheckAnswerTimeAttack(0);
        }
    }

    //ButtonFade Event is used to switch on and off the button when required
    public void ButtonFade(int _toAlpha)
    {
        // Any value other than 1 fades the button out.
        if(_toAlpha == 1)
            iTween.FadeTo(FlyButton, iTween.Hash("alpha", 1.0f, "time", 0.2f));
        else
            iTween.FadeTo(FlyButton, iTween.Hash("alpha", 0.0f, "time", 0.2f));
    }

    //ButtonCollider events
    public void ButtonCollider(int enable)
    {
        // Any value other than 1 disables all three colliders.
        if(enable == 1)
        {
            _buttonCollider[0].enabled = true;
            _buttonCollider[1].enabled = true;
            _buttonCollider[2].enabled = true;
        }

        else
        {
            _buttonCollider[0].enabled = false;
            _buttonCollider[1].enabled = false;
            _buttonCollider[2].enabled = false;
        }
    }

    //PlaySound event to player sound
    public void PlaySound()
    {
        // Stays silent while _i is 0, that is before the first correct answer of a run.
        if(_i!=0)
        audioHandler.PlayAudio(0);
    }
    
    //To Play the ProgressBar Animation
    public void PlayProgressBarAnimation()
    {
        progressBar.SetTrigger("ProgressBarTrigger");
    }

    //Reset to begining
    public void StartGameFromBeginning()
    {
        _textMeshLabel.text = "FLY";
        _i = 0; //To Reset Index to 0;
        flyButtonValue = 0; //Force to 0
        isGameRunning = false;
        ButtonFade(1);
        gameObject.GetComponent<SpriteRenderer>().sprite = instruction;
    }

    //Resume Playing
    public void StartGameFromPausedState()
    {
        _textMeshLabel.text = "FLY";
        flyButtonValue = 0; //Force to 0
        isGameRunning = true;

        SwitchSprite();
        ButtonFade(1);
    }

    //Switches Sprite after the Upward Expansion of Sprite completes
    public void TriggerUpwardComplete()
    {
        SwitchSprite();
    }

    //To check the correct answer , compare variable flyButtonValue that store user input to the bool variable canFly set in Sprite handler object.
    public void CheckAnswer(int _auto)
    {
        // Turns the colliders off so no second answer registers until ButtonCollider(1) runs
        // again.
        ButtonCollider(0);
        progressBar.SetTrigger("StopProgressBarTrigger");
        // A tap sets flyButtonValue to 1; with no tap it stays 0, which is correct only for a
        // canFly of 0.
        if (flyButtonValue == listHandlerScript.spriteHandlerObj[_ipseudo].canFly)
        {
            if (listHandlerScript.spriteHandlerObj[_ipseudo].canFly == 1)
            {
                gameObject.GetComponent<Animator>().SetTrigger("triggerAnimationUpward");
                
                this.audio.Play();
            }
            
			//to speed up the Sprite after a certain number of hits
            _i++;

            // Every fifth correct answer adds 0.1: starting at 1, speed is 1.1 after 5 and 1.2
            // after 10.
            if (_i % 5 == 0)
            {
                _speed = _speed + 0.1f;
                gameObject.GetComponent<Animator>().speed = _speed;
                progressBar.speed = _speed;
            }

            //To Reset the input value for Next hit.
            flyButtonValue = 0;

            //Score varibale for displaying Score as in Game play.
            if (MainMenuButtonHandler.currentMode == GameMode.Arcade)
            {
                scoreVarArcade++;
            }

            else if (MainMenuButtonHandler.currentMode == GameMode.Race)
            {
                // Race shows how many correct answers are still needed.
                scoreVarRace--;
            }

            if(showInstruction && MainMenuButtonHandler.currentMode == GameMode.Arcade)
            {
               
                if(instructionBool == false && dontTapBool == false)
                {
                    tick.GetComponent<SpriteRenderer>().sprite = tickSprite;
                    tick.SetActive(true);
                }

                arrow.SetActive(false);
            }
            answerCorrect = true;

            // Reaching raceLength correct answers wins after a 0.01-second delay.
            if(MainMenuButtonHandler.currentMode == GameMode.Race && _i == listHandlerScript.raceLength)
            {
                StartCoroutine(OnCompleteSetWinState(0.01f));
            }
        }

        else
        {
            // A wrong answer always ends the run; inside the tutorial the tick object first gets
            // the cross sprite.
            if (showInstruction == false)
            {
            answerCorrect = false;

            if (_auto == 0)
            {
                gameObject.GetComponent<Animator>().SetTrigger("triggerAnimationScale");
            }
            else
                gameObject.GetComponent<Animator>().SetTrigger("triggerAnimationScale");
            StartCoroutine(OnCompleteSetGameOverState());
            colorToApply = GameOverColor;//Change animationColor

            isGameRunning = false;
            audioHandler.PlayAudio(1);
            Handheld.Vibrate();
            }
            else
            {


                tick.GetComponent<SpriteRenderer>().sprite = crossSprite;
                answerCorrect = false;

                if (_auto == 0)
                {
                    gameObject.GetComponent<Animator>().SetTrigger("triggerAnimationScale");
                }
                else
                    gameObject.GetComponent<Animator>().SetTrigger("triggerAnimationScale");
                StartCoroutine(OnCompleteSetGameOverState());
                colorToApply = GameOverColor;//Change animationColor

                isGameRunning = false;
                audioHandler.PlayAudio(1);
                Handheld.Vibrate();
            }
        }
    }

    //To check the correct answer , compare variable flyButtonValue that store user input to the variable canFly set in sprite handler object.
    public void CheckAnswerTimeAttack(int _fly)
    {
        // TimeAttack check. A correct answer raises _i and the score but never changes speed. A
        // canFly of 0 plays the back animation instead of the upward one.
        ButtonCollider(0);
        progressBar.SetTrigger("StopProgressBarTrigger");
        if (_fly == listHandlerScript.spriteHandlerObj[_ipseudo].canFly)
        {
            _i++;
            scoreVarAttack++;
            this.audio.Play();
            answerCorrect = true;
            if (listHandlerScript.spriteHandlerObj[_ipseudo].canFly == 1)
            {
                gameObject.GetComponent<Animator>().SetTrigger("triggerAnimationUpward");
            }

            else
            {
                // A correctly withheld tap plays the back animation.
                gameObject.GetComponent<Animator>().SetTrigger("triggerBackAnimation");
            }

        }

        //if false state occurs
        else
        {
            // Any mismatch ends the run with the scale animation, game-over sound and vibration.
            gameObject.GetComponent<Animator>().SetTrigger("triggerAnimationScale");
            StartCoroutine(OnCompleteSetGameOverState());
            isGameRunning = false;
            audioHandler.PlayAudio(1);//To play the Game Over Sound
            Handheld.Vibrate();
            answerCorrect = false;
        }
    }



    //Function to handle sprite animation switching.

    public void SwitchSprite()
    {
        // After a correct answer it shows the sprite for the current _ipseudo; after a wrong one
        // it shows it only when _i is 0.
        if (answerCorrect)
        {
            DisplaySprite(_ipseudo);
        }

        else
        {
            if (_i == 0)
            {
                DisplaySprite(_ipseudo);
            }
        }


    }
        

    public void DisplaySprite(int _index)
    {
        // Replaces the displayed sprite with the entry's sprites field and restarts its animation
        // through the triggerAnimation trigger.
        gameObject.GetComponent<SpriteRenderer>().sprite = listHandlerScript.spriteHandlerObj[_index].sprites;
        gameObject.GetComponent<Animator>().SetTrigger("triggerAnimation");

    }

}
