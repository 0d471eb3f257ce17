// The host's part of the scene, which Unity kept in its scene file: creates every object the game's
// scripts use under an inactive root, with the components each one's code gets, sets the fields
// their code reads, gives the main sprite its animation clips and the buttons their events, then
// activates the root. Art is blank placeholders.
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// Counts the buttons made so far; it sets each next button's place and goes back to zero on
	/// every Build.
	/// </summary>
	static int buttons;

	public static GameObject Build()
	{
		GameObject scene = new GameObject("Scene");
		// The root stays inactive while the objects are filled in, so Unity holds back each
		// component's Awake and OnEnable until every field below is set at activation.
		scene.SetActive(false);
		Transform root = scene.transform;
		// Reset here so a second Build puts the buttons in the same places again.
		buttons = 0;

		GameObject cameraObject = Make("MainCamera", root);
		cameraObject.transform.position = new Vector3(0, 0, -10);
		Camera camera = cameraObject.AddComponent<Camera>();
		cameraObject.AddComponent<ScreenShot>();
		cameraObject.AddComponent<CallAppiraterU>();
		Make("MouseClick", root).AddComponent<MouseClick>();
		AudioHandlerScript audio = Make("Sounds", root).AddComponent<AudioHandlerScript>();
		// These sources are reachable only through this array, so the handler sees them in this
		// order.
		audio.audioSources = new[] { Make("CorrectSound", audio.transform).AddComponent<AudioSource>(), Make("GameOverSound", audio.transform).AddComponent<AudioSource>(), Make("ClickSound", audio.transform).AddComponent<AudioSource>() };
		adscall ads = Make("Ads", root).AddComponent<adscall>();
		ScoreHandler score = Make("ScoreHandler", root).AddComponent<ScoreHandler>();

		GameObject controller = Make("GameController", root);
		GameControllerScript stateMachine = controller.AddComponent<GameControllerScript>();
		ListHandlerScript list = controller.AddComponent<ListHandlerScript>();
		// A canFly of 1 marks the four fliers and 0 the three that can't fly.
		list.spriteHandlerObj = new[] { Picture("Bird", 1), Picture("Bee", 1), Picture("Plane", 1), Picture("Butterfly", 1), Picture("Rock", 0), Picture("Car", 0), Picture("Cow", 0) };
		// The race test expects a win after exactly ten right answers.
		list.raceLength = 10;
		list.timeAttackTime = 30;
		GameObject menu = Make("MainMenu", controller.transform);
		GameObject inGame = Make("InGame", controller.transform);
		GameObject gameOver = Make("GameOver", controller.transform);
		GameObject pause = Make("Pause", controller.transform);
		GameObject win = Make("Win", controller.transform);
		GameObject help = Make("Instruction", controller.transform);
		// The index into this array is the state number, so setGameState(3) below opens Pause.
		// Reordering changes what each number opens.
		stateMachine.gameState = new[] { menu, inGame, gameOver, pause, win, help };

		// Under InGame, so the sprite hides whenever another state is active.
		GameObject spriteObject = Make("MainSprite", inGame.transform);
		spriteObject.AddComponent<SpriteRenderer>();
		spriteObject.AddComponent<AudioSource>();
		Animator animator = spriteObject.AddComponent<Animator>();
		// Animation events call methods by name on this object's components, so renaming a method
		// stops its event with no error. The answer is checked at 2.0 s and the sprite switched
		// 0.1 s after that.
		animator.clips["triggerAnimation"] = new[] { Event(0, "ButtonCollider", 1), Event(0, "PlayProgressBarAnimation"), Event(0, "PlaySound"), Event(0.5f, "ShowInstruction"), Event(2.0f, "CheckAnswer", 0), Event(2.1f, "SwitchSprite") };
		// Both clips share one event array.
		animator.clips["triggerAnimationUpward"] = animator.clips["triggerBackAnimation"] = new[] { Event(0.5f, "TriggerUpwardComplete") };
		Make("StartHint", spriteObject.transform);
		MainSpriteHandlerScript sprite = spriteObject.AddComponent<MainSpriteHandlerScript>();
		sprite.listHandlerScript = list;
		sprite.scoreHandler = score;
		sprite.mainCamera = camera;
		sprite.audioHandler = audio;
		sprite.FlyButton = Button("FlyButton", inGame);
		Label("FlyLabel", sprite.FlyButton).text = "FLY";
		// Kept only in the collider array and the click handler, not on the sprite script.
		GameObject dontButton = Button("DontButton", inGame);
		sprite.pauseButton = Button("PauseButton", inGame);
		// The order is fly, don't, pause.
		sprite._buttonCollider = new[] { sprite.FlyButton.GetComponent<CircleCollider2D>(), dontButton.GetComponent<CircleCollider2D>(), sprite.pauseButton.GetComponent<CircleCollider2D>() };
		sprite.pauseTryButton = Hidden(Picture("PauseTryButton", inGame));
		sprite.progressBar = Make("ProgressBar", inGame.transform).AddComponent<Animator>();
		sprite.scoreGUI = Make("Score", inGame.transform).AddComponent<GUIText>();
		sprite.timeGUI = Make("Time", inGame.transform).AddComponent<GUIText>();
		sprite.instruction = new Sprite("Instruction");
		sprite.tickSprite = new Sprite("Tick");
		sprite.crossSprite = new Sprite("Cross");
		sprite.GameOverColor = new Color(0.5f, 0, 0);
		sprite.tick = Picture("Tick", inGame);
		sprite.tick.AddComponent<AudioSource>();
		TickScript tick = sprite.tick.AddComponent<TickScript>();
		tick.tickCover = Picture("TickCover", sprite.tick);
		tick.mainSpriteHandler = spriteObject;
		// Hidden only after its cover child is added. Inactive objects aren't found by
		// GameObject.Find, which the tutorial test relies on.
		Hidden(sprite.tick);
		// A label, so the cross is text: the tutorial test reads "Tap the" from it.
		sprite.cross = Hidden(Label("Cross", inGame).gameObject);
		sprite.arrow = Hidden(Picture("Arrow", inGame));
		sprite.dont = Hidden(Picture("DontTap", inGame));
		sprite.instructionText = Hidden(Label("InstructionText", inGame).gameObject);
		sprite.nullGameObjectForTimeDelay = Make("NullObject", inGame.transform);
		NullGameObjectScript delay = sprite.nullGameObjectForTimeDelay.AddComponent<NullGameObjectScript>();
		delay.mainSpriteHandler = spriteObject;
		delay.tick = sprite.tick;
		Hidden(sprite.nullGameObjectForTimeDelay);

		MainMenuButtonHandler mainMenu = menu.AddComponent<MainMenuButtonHandler>();
		mainMenu.onClickedObject = new[] { Button("Arcade", menu), Button("Race", menu), Button("TimeAttack", menu), Button("Tutorial", menu), Button("Rate", menu), Button("Facebook", menu), Button("Twitter", menu) };
		mainMenu.audioHandler = audio;
		mainMenu.listHandlerScript = list;
		mainMenu.mainSpriteHandlerScript = sprite;
		mainMenu.instructionEnabled = Label("TutorialLabel", menu);

		WinPanelHandler gameOverPanel = gameOver.AddComponent<WinPanelHandler>();
		gameOverPanel.onClickedObject = new[] { Button("GameOverRestart", gameOver), Button("GameOverMenu", gameOver), Button("GameOverStore", gameOver) };
		gameOverPanel.mainCamera = camera;
		gameOverPanel.cinPanelColor = new Color(0.2f, 0.2f, 0.4f);
		gameOverPanel.mainSpriteHandlerScript = sprite;
		gameOverPanel.audioHandler = audio;
		gameOverPanel.adcall = ads;
		score.mainSpriteHandlerScript = sprite;
		// Index 2 of the array above is GameOverStore.
		score.shareButton = gameOverPanel.onClickedObject[2];
		score.scoreDisplayPanel = Make("ScorePanel", gameOver.transform);
		score.scoreLabel = Label("ScoreLabel", score.scoreDisplayPanel);
		score.bestScoreLabel = Label("BestScoreLabel", score.scoreDisplayPanel);
		score.bestScoreDisplayPanel = Make("NewBestPanel", gameOver.transform);
		score.newBestScoreLabel = Label("NewBestScoreLabel", score.bestScoreDisplayPanel);

		PausePanelHandler pausePanel = pause.AddComponent<PausePanelHandler>();
		pausePanel.onClickedObject = new[] { Button("Resume", pause), Button("PauseRestart", pause), Button("PauseMenu", pause), Button("Help", pause) };
		pausePanel.audioHandler = audio;
		pausePanel.mainSpriteHandlerScript = sprite;

		WInNewScorePanelHandler winPanel = win.AddComponent<WInNewScorePanelHandler>();
		winPanel.onClickedObject = new[] { Button("WinRestart", win), Button("WinMenu", win), Button("WinStore", win) };
		winPanel.mainCamera = camera;
		winPanel.mainSpriteHandlerScript = sprite;
		winPanel.audioHandler = audio;
		winPanel.adcall = ads;
		score.WinScoreDisplayPanel = Make("WinScorePanel", win.transform);
		score.WinScoreLabel = Label("WinScoreLabel", score.WinScoreDisplayPanel);
		score.WinBestScoreLabel = Label("WinBestScoreLabel", score.WinScoreDisplayPanel);
		score.WinBestScoreDisplayPanel = Make("WinNewBestPanel", win.transform);
		score.WinNewBestScoreLabel = Label("WinNewBestScoreLabel", score.WinBestScoreDisplayPanel);

		InstructionPanelHandler helpPanel = help.AddComponent<InstructionPanelHandler>();
		helpPanel.onClickedObject = new[] { Button("HelpResume", help), Button("HelpRestart", help), Button("HelpMenu", help) };
		helpPanel.instruction = Label("InstructionLabel", help);
		helpPanel.audioHandler = audio;
		helpPanel.mainSpriteHandlerScript = sprite;

		// Parented to the root, not to a state, so it shows in every state.
		Picture("Background", scene).AddComponent<SpriteBackgroundHandler>();
		GameObject purgeatory = Make("Purgeatory", root);
		purgeatory.AddComponent<PurgeatoryGame>();
		purgeatory.AddComponent<PurgeatoryGameEditor>();

		// Activation runs every component's Awake with its fields already set. The click handler
		// below is attached only after this.
		scene.SetActive(true);
		// The scene's button events.
		MouseClick.Instance.OnClick += delegate(GameObject clicked)
		{
			// The Time Attack test has to come before the plain fly branch, which would otherwise
			// catch every FlyButton click.
			if (clicked == sprite.FlyButton && MainMenuButtonHandler.currentMode == GameMode.TimeAttack)
			{
				sprite.OnFlyButtonTimeAttackClick();
			}
			else if (clicked == sprite.FlyButton)
			{
				sprite.OnFlyButtonClick();
			}
			else if (clicked == dontButton)
			{
				// The don't button calls the Time Attack handler in every mode.
				sprite.OnDontFlyTimeAttackButtonClick();
			}
			else if (clicked == sprite.pauseButton)
			{
				GameControllerScript.Instance.setGameState(3);
			}
		};
		return scene;
	}

	static GameObject Make(string name, Transform parent)
	{
		GameObject made = new GameObject(name);
		made.transform.parent = parent;
		return made;
	}

	static GameObject Hidden(GameObject hidden)
	{
		hidden.SetActive(false);
		return hidden;
	}

	/// <summary>
	/// The sprite takes the object's name, and the tests check sprite names such as "Instruction".
	/// </summary>
	static GameObject Picture(string name, GameObject parent)
	{
		GameObject picture = Make(name, parent.transform);
		picture.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
		return picture;
	}

	/// <summary>A picture with a circle collider, each button at a place of its own.</summary>
	static GameObject Button(string name, GameObject parent)
	{
		GameObject button = Picture(name, parent);
		// Five columns, one unit apart, with integer division giving the row. Button 7 sits at (7
		// % 5 - 2, 7 / 5 - 4) = (0, -3).
		button.transform.position = new Vector3(buttons % 5 - 2, buttons / 5 - 4, 0);
		// With a radius of 0.4 and a spacing of 1, neighbouring circles never overlap.
		button.AddComponent<CircleCollider2D>().radius = 0.4f;
		buttons++;
		return button;
	}

	static TextMesh Label(string name, GameObject parent)
	{
		GameObject label = Make(name, parent.transform);
		label.AddComponent<TextMeshSharpener>();
		return label.AddComponent<TextMesh>();
	}

	/// <summary>
	/// A list entry, not an object. canFly is 1 or 0.
	/// </summary>
	static SpriteHandler Picture(string name, int canFly)
	{
		return new SpriteHandler { sprites = new Sprite(name), canFly = canFly, description = name, colorToApplyArray = Color.white };
	}

	/// <summary>
	/// intParameter defaults to 0 for events that take no argument.
	/// </summary>
	static AnimationEvent Event(float time, string functionName, int intParameter = 0)
	{
		return new AnimationEvent { time = time, functionName = functionName, intParameter = intParameter };
	}
}
