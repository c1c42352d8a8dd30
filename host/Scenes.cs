// The scenes of the build list, built in code; art is a plain named GameObject.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code. Engine.Load runs one of these with building set, so nothing
/// is awoken until the method returns, and fields assigned after Add are in place when Awake runs.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// A null parent leaves the object a root. During a scene build SetActive only stores the flag;
	/// the refresh after the build decides which scripts wake.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var gameObject = new GameObject(name);
		gameObject.transform.SetParent(parent?.transform);
		gameObject.SetActive(active);
		return gameObject;
	}

	static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component => Make(name, parent, active).AddComponent<T>();

	/// <summary>
	/// Text defaults to empty, and Game.Show skips empty texts, so such a label prints nothing
	/// until a script fills it.
	/// </summary>
	static Text Label(string name, GameObject parent, string text = "")
	{
		var label = Add<Text>(name, parent);
		label.text = text;
		return label;
	}

	static AudioSource Music(GameObject gameObject, string clipName)
	{
		var source = gameObject.AddComponent<AudioSource>();
		source.clip = new AudioClip { name = clipName };
		return source;
	}

	/// <summary>
	/// Built inactive with three tip labels. GameScene shares one instance among the pause, won and
	/// game-over canvases, so it is created before them.
	/// </summary>
	static GameObject WaitWhileLoadingCanvas()
	{
		var canvas = Add<scrCANVAS_WaitWhileLoading>("CanvasWaitWhileLoading", active: false);
		canvas.pleaseWait_text = Label("PleaseWait_text", canvas.gameObject);
		canvas.actualTips_OBJECTS = new[] { 1, 2, 3 }.Select(i => Label("Tip_" + i, canvas.gameObject, "Tip " + i).gameObject).ToArray();
		return canvas.gameObject;
	}

	// The background bars around the player, through the pool.
	static void PoolAndBarsAround(GameObject player, params GameObject[] otherPrefabs)
	{
		var pool = Add<PoolMaster>("POOL_3D_Universe");
		var creator = player.AddComponent<scrPlayer_BACKGROUND_CREATOR>();
		// The bar prefabs are inactive children of the pool, so they are not awoken where they
		// were made.
		creator.horizontalBar_prefab = Make("HorizontalBar", pool.gameObject, false);
		creator.verticalBar_prefab = Make("VerticalBar", pool.gameObject, false);
		creator.lowestTimeInterval = 1f;
		creator.highestTimeInterval = 3f;
		foreach (var prefab in otherPrefabs) prefab.transform.SetParent(pool.transform);
		// Lists the horizontal bar, then the vertical bar, then any extra prefabs in argument
		// order; the extras were moved under the pool just above.
		pool.prefabs = new[] { creator.horizontalBar_prefab, creator.verticalBar_prefab }.Concat(otherPrefabs).ToArray();
	}

	public static void LoadingScene()
	{
		// Only this scene creates the lives, music on/off and finished-game managers. Later
		// scenes' scripts reach them through instance (scrAUDIO_MANAGER.Start, WinGame, the
		// rewarded-video handler), so those scenes need these objects to outlive the load.
		Add<scrUndeadsLoadingSceneManager_OBJECT>("LoadingSceneManager_OBJECT").canvasLogo_OBJECT = Add<scrCANVAS_Logo>("CanvasLogo").gameObject;
		Add<scrUNDEAD_LivesManager_OBJECT>("UNDEAD_LivesManager_OBJECT");
		Add<scrUNDEAD_MusicOnOffManager_OBJECT>("UNDEAD_MusicOnOffManager_OBJECT");
		Add<scrUNDEAD_HasFinishedGame>("UNDEAD_HasFinishedGame");
	}

	public static void StartScene()
	{
		var canvas = Add<scrCANVAS_StartScene>("CanvasStartScene");
		canvas.canvasGroup_Container_panel = Add<CanvasGroup>("Container_panel", canvas.gameObject);
		canvas.highscore_text = Label("Highscore_text", canvas.canvasGroup_Container_panel.gameObject);
		canvas.noLivesWatchVideoPanel_OBJECT = Label("NoLivesWatchVideo_panel", canvas.gameObject, "No lives left: watch a video for 5 lives?").gameObject;
		canvas.noLivesWatchVideoPanel_OBJECT.SetActive(false);
		canvas.canvasWaitWhileLoading = WaitWhileLoadingCanvas();
		var medal = canvas.gameObject.AddComponent<scrCANVAS_StartScene_HasHumanFinishedGameAtLeastOnce>();
		medal.humanHasFinishedGameMedal_panel = Make("HumanHasFinishedGameMedal_panel", canvas.gameObject, false);
		medal.bestTime_text = Label("BestTime_text", medal.humanHasFinishedGameMedal_panel);
		Add<scrResetPlayerPrefs_button>("ResetPlayerPrefs_button", canvas.canvasGroup_Container_panel.gameObject);
		Add<scrExperienceLevelManager_OBJECT>("ExperienceLevelManager_OBJECT");
		var music = Add<scrNotInGameAudioManager_OBJECT>("NotInGameAudioManager_OBJECT");
		// This manager's Awake calls DontDestroyOnLoad, so the menu music object outlives later
		// loads.
		music.thisAudioSource = Music(music.gameObject, "MenuMusic");
		Add<scrStartScene_ChartboostManager_OBJECT>("ChartboostManager_OBJECT");
		var revolving = Add<scrStartScene_RevolvingPlatforms>("RevolvingPlatforms");
		revolving.platformsToRevolve = new[] { Make("RevolvingPlatform_1", revolving.gameObject).transform, Make("RevolvingPlatform_2", revolving.gameObject).transform };
		// Paired by index with platformsToRevolve: 20 for RevolvingPlatform_1, -45 for
		// RevolvingPlatform_2.
		revolving.rotationSpeeds = new[] { 20f, -45f };
		var camera = Add<CFX_Demo_RotateCamera>("Main Camera");
		camera.transform.position = new Vector3(0, 5, -10);
		camera.rotationCenter = Make("RotationCenter").transform;
		PoolAndBarsAround(Add<scrFakePlayerInitialization>("FakePlayer").gameObject);
	}

	public static void OptionsScene() => Add<scrCANVAS_OptionsScene>("CanvasOptionsScene");

	public static void CreditsScene() => Add<scrCANVAS_CreditsScene>("CanvasCreditsScene");

	public static void GameScene()
	{
		var waitWhileLoading = WaitWhileLoadingCanvas();
		var startPlaying = Add<scrCANVAS_StartPlaying>("CanvasStartPlaying");
		startPlaying.currentArea_text = Label("CurrentArea_text", startPlaying.gameObject);
		startPlaying.timer_text = Label("Timer_text", startPlaying.gameObject);
		startPlaying.timerText_object = startPlaying.timer_text.gameObject;
		var lowerPanel = Add<scrLower_panel>("Lower_panel");
		lowerPanel.theFourGameButtons = new[] { "Pause_button", "GameButton_2", "GameButton_3", "GameButton_4" }.Select(name => Add<Button>(name, lowerPanel.gameObject)).ToArray();
		// Inactive until DoOnClick_Pause_button shows it; the won canvas below likewise waits for
		// WinGame.
		var pause = Add<scrCANVAS_PauseGame>("CanvasPauseGame", active: false);
		pause.canvasWaitWhileLoading_OBJECT = waitWhileLoading;
		Label("Paused_text", pause.gameObject, "PAUSED");
		lowerPanel.canvasPauseGame_OBJECT = pause.gameObject;
		var won = Add<scrCANVAS_WonGame>("CanvasWonGame", active: false);
		won.canvasWaitWhileLoading_OBJECT = waitWhileLoading;
		won.congratulations_text = Label("Congratulations_text", won.gameObject);
		var gameOver = Add<scrCANVAS_GameOver_AudioManager>("CanvasGameOver");
		gameOver.thisAudioSource = gameOver.gameObject.AddComponent<AudioSource>();
		gameOver.appearText_audioclip = new AudioClip { name = "AppearText" };
		gameOver.newHighscore_audioclip = new AudioClip { name = "NewHighscore" };
		gameOver.newLevel_audioclip = new AudioClip { name = "NewLevel" };
		gameOver.gameObject.AddComponent<scrCANVAS_GameOver_HideShowWaitWhileLoadingCanvas>().canvasWaitWhileLoading_OBJECT = waitWhileLoading;
		var panel = Add<scrRemainingTime_panel>("RemainingTime_panel");
		panel.textOfThisPanel = Label("RemainingTime_text", panel.gameObject);
		panel.timeGained_text = Label("TimeGained_text", panel.gameObject);
		panel.animatorFromCanvas = panel.gameObject.AddComponent<Animator>();
		var timer = Add<scrRemainingTimeManager_OBJECT>("RemainingTimeManager_OBJECT");
		// Awake copies this into CurrentTime. That works only because scene objects awaken after
		// this method returns, so the countdown starts from 30.
		timer.startingTime = 30f;
		timer.remainingTime_panel = panel;
		var fps = Add<scrFPS_Counter>("FPS_Counter");
		fps.fpsText = Label("Fps_text", fps.gameObject);
		fps.timeBetweenCounts = 0.5f;
		Add<scrTimeManipulationManager_OBJECT>("TimeManipulationManager_OBJECT");
		var audio = Add<scrAUDIO_MANAGER>("AUDIO_MANAGER");
		audio.mainMusic_audioSource = Music(audio.gameObject, "MainMusic");
		Add<scrPlatformCounterManager_OBJECT>("PlatformCounterManager_OBJECT");
		var player = Add<scrPlayer_DoWhenCheckpointPlatformIsReached>("Player");
		player.canvasWonGame_OBJECT = won.gameObject;
		player.platformBunches_OBJECTS = new[] { PlatformBunch(1, true), PlatformBunch(2, false) };
		var textMesh = Add<scrSpawnedTextMeshes>("TextMesh", active: false);
		textMesh.timeBeforeDespawning = 1f;
		// The text mesh goes in as an extra pool prefab, listed after the two bars.
		PoolAndBarsAround(player.gameObject, textMesh.gameObject);
		var effect = Add<ParticleSystem>("CFX_Effect");
		effect.duration = 1f;
		Add<ParticleSystem>("CFX_Effect_Child", effect.gameObject).duration = 2f;
		effect.gameObject.AddComponent<CFX_ShurikenThreadFix>();
		effect.gameObject.AddComponent<CFX_AutoDestructShuriken>();
		effect.gameObject.AddComponent<CFX_InspectorHelp>().Locked = true;
	}

	// Two platforms whose cubes break away when touched, then the checkpoint that ends the bunch.
	static GameObject PlatformBunch(int number, bool active)
	{
		// Bunch 1 is built active and bunch 2 inactive, so the second bunch's scripts stay asleep
		// until it is activated.
		var bunch = Add<scrPlatformBunchManager>("PlatformBunch_" + number, active: active);
		bunch.platformGameobjects = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			var platform = Add<scrPlatformManager>("Platform_" + number + "_" + (i + 1), bunch.gameObject);
			platform.gameObject.tag = "Platform";
			platform.indexOfThisPlatformInBunch = i;
			// Only the second platform of each bunch (i = 1) is reachable by sliding.
			platform.isThisPlatformReachableBySliding = i == 1;
			// Platforms sit 10 apart along z and bunches 20 apart: bunch 1 at z 20 and 30, bunch 2
			// at z 40 and 50.
			platform.transform.position = new Vector3(0, 0, 20 * number + 10 * i);
			var collider = platform.gameObject.AddComponent<scrPlatformCollider_WithPlayer>();
			collider.coloredBase = Make("ColoredBase", platform.gameObject);
			collider.greyedBase = Make("GreyedBase", platform.gameObject);
			collider.parentPlatform_transform = platform.transform;
			collider.forcePower = 1000f;
			collider.forceMode = ForceMode.Impulse;
			// Comes after the position is set, because each cube is placed from platform.position.
			collider.rigidbodiesOfCubes = new[] { -1, 1 }.Select(side => Cube(platform.transform, side)).ToArray();
			bunch.platformGameobjects[i] = platform.gameObject;
		}
		var checkpoint = Add<scrCHECKPOINT_OBJECT>("Checkpoint_" + number, bunch.gameObject);
		// Zero-based index of this bunch in platformBunches_OBJECTS: 0 for bunch 1, 1 for bunch 2.
		// As the player's ended index, 0 activates bunch 2 and 1 wins.
		checkpoint.whatPlatformBunchedJustEnded = number - 1;
		checkpoint.timeToBeGivenAfterThisCheckPoint = 10f;
		return bunch.gameObject;
	}

	static Rigidbody Cube(Transform platform, int side)
	{
		var cube = Add<Rigidbody>("Cube", platform.gameObject);
		// Kinematic and without gravity, the cube is not moved by physics until these flags
		// change.
		cube.isKinematic = true;
		cube.useGravity = false;
		// For example, a platform at (0,0,20) gets cubes at (-1,1,20) and (1,1,20).
		cube.transform.position = platform.position + new Vector3(side, 1, 0);
		return cube;
	}
}
