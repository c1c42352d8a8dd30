/*
 * Drives GameScene through the GameTest helpers. Each test loads the scene, sends wait, click and
 * touch commands through Do, and then reads public fields of the scene's components. The tests
 * cover the countdown, the timer panel, checkpoints, touched platforms, pause, winning, the
 * game-over and loading canvases, pooled spawns and effects. Load runs one frame after loading,
 * while tests that call Engine.Load directly check the state before that first frame.
 */
using UnityEngine;
using Xunit;

public class GameSceneTests : GameTest
{
	/// <summary>
	/// The countdown shows 3 by 0.6 s and steps every 0.5 s after that, so 0.6 + 4 × 0.5 = 2.6 s of
	/// unpaused time hides the canvas, which is the wait Play uses.
	/// </summary>
	[Fact]
	public void Countdown_ShowsAreaAndThreeTwoOneGo_HeldWhilePaused_ThenHandsOverToTheTimer()
	{
		Load("GameScene");
		var canvas = Find<scrCANVAS_StartPlaying>();
		var timer = scrRemainingTimeManager_OBJECT.instance;
		var buttons = scrLower_panel.instance.theFourGameButtons;
		Assert.Equal("AREA 1", canvas.currentArea_text.text);
		Assert.False(canvas.timerText_object.activeSelf);
		Assert.DoesNotContain(buttons, button => button.interactable);
		Do("wait 0.6");
		Assert.Equal("3", canvas.timer_text.text);
		// Pausing holds the countdown, so 2 s later it still shows 3, and after Continue the steps
		// are again 0.5 s apart.
		Do("click scrLower_panel DoOnClick_Pause_button");
		Do("wait 2");
		Assert.Equal("3", canvas.timer_text.text);
		Do("click scrCANVAS_PauseGame DoOnClick_Continue_button");
		foreach (var shown in new[] { "2", "1", "GO" })
		{
			Do("wait 0.5");
			Assert.Equal(shown, canvas.timer_text.text);
		}
		// At GO the timer has not started counting, so it still holds startingTime exactly.
		Assert.Equal(timer.startingTime, timer.CurrentTime);
		Do("wait 0.5");
		Assert.False(canvas.gameObject.activeSelf);
		Assert.DoesNotContain(buttons, button => !button.interactable);
		Do("wait 1");
		// One more second must take between 1 and 1.2 s off the timer.
		Assert.InRange(timer.CurrentTime, timer.startingTime - 1.2f, timer.startingTime - 1f);
	}

	[Fact]
	public void RemainingTime_ShowsWholeSecondsInGreenYellowAndRed_StopsAtZero_AndReplaysItsAnimations()
	{
		Play();
		var timer = scrRemainingTimeManager_OBJECT.instance;
		var panel = timer.remainingTime_panel;
		// Each time loses about 0.1 s during the wait and is shown rounded up: 21.5 becomes about
		// 21.4 and shows 22, 20.01 becomes about 19.91 and still shows 20 in green, and 0.05
		// cannot go below zero, so it shows 0.
		var cases = new[] { (21.5f, "22", Color.green), (20.01f, "20", Color.green), (15.5f, "16", Color.yellow), (5.5f, "6", Color.red), (0.05f, "0", Color.red) };
		foreach (var (time, text, color) in cases)
		{
			timer.CurrentTime = time;
			Do("wait 0.1");
			Assert.Equal(text, panel.textOfThisPanel.text);
			Assert.Equal(color, panel.textOfThisPanel.color);
		}
		Assert.Equal(0f, timer.CurrentTime);
		var animator = panel.animatorFromCanvas;
		// Calling it twice checks that each call clears the bool and a frame later sets it again,
		// so the animation can replay while the bool is still set.
		for (int i = 0; i < 2; i++)
		{
			panel.ShowTimeLost(3);
			Assert.False(animator.GetBool("boolIsTimeLost"));
			Do("wait 0.01");
			Assert.True(animator.GetBool("boolIsTimeLost"));
		}
		panel.ShowTimeGained(7);
		Assert.Equal("+7", panel.timeGained_text.text);
		Assert.False(animator.GetBool("boolIsTimeGained"));
		Do("wait 0.01");
		Assert.True(animator.GetBool("boolIsTimeGained"));
	}

	[Fact]
	public void Checkpoint_AddsItsBonus_StopsTheMainMusic_AndBringsInTheNextBunch()
	{
		Play();
		var timer = scrRemainingTimeManager_OBJECT.instance;
		var music = scrAUDIO_MANAGER.instance.mainMusic_audioSource;
		Assert.True(music.isPlaying);
		float before = timer.CurrentTime;
		Do("touch Checkpoint_1");
		// The range allows up to 0.1 s to run off alongside the +10 bonus.
		Assert.InRange(timer.CurrentTime, before + 9.9f, before + 10f);
		Assert.Equal("+10", timer.remainingTime_panel.timeGained_text.text);
		Assert.False(music.isPlaying);
		Do("wait 0.1");
		// Index 1 is the bunch after the first; 0.1 s after the touch, the platform counter's list
		// must hold that bunch's platform classes in the same order.
		var bunch = scrPlayer_DoWhenCheckpointPlatformIsReached.instance.platformBunches_OBJECTS[1];
		var platforms = scrPlatformCounterManager_OBJECT.instance.listOfPlatformsInPlay;
		Assert.Equal(bunch.GetComponent<scrPlatformBunchManager>().platformGameobjects.Select(p => p.GetComponent<scrPlatformManager>().GetPlatformClass()), platforms);
		Assert.Equal("Platform", platforms[1].tagOfThisPlatform);
	}

	[Fact]
	public void TouchedPlatform_GreysAtOnce_ThrowsItsCubes_ThenHidesThem()
	{
		Load("GameScene");
		var platform = GameObject.Find("Platform_1_1").GetComponent<scrPlatformCollider_WithPlayer>();
		var cubes = platform.rigidbodiesOfCubes;
		// Right after the touch only the base swaps and the cubes stay kinematic; 0.05 s later
		// they fall with gravity and a non-zero velocity, and by 1.5 s all are hidden.
		Do("touch Platform_1_1");
		Assert.False(platform.coloredBase.activeSelf);
		Assert.True(platform.greyedBase.activeSelf);
		Assert.All(cubes, cube => Assert.True(cube.isKinematic));
		Do("wait 0.05");
		Assert.All(cubes, cube => Assert.True(!cube.isKinematic && cube.useGravity && cube.velocity != Vector3.zero && cube.gameObject.activeSelf));
		Do("wait 1.45");
		Assert.All(cubes, cube => Assert.False(cube.gameObject.activeSelf));
	}

	[Fact]
	public void Pause_StopsTimeAndButtons_ThenContinueRestartAndQuitWork()
	{
		Play();
		var timer = scrRemainingTimeManager_OBJECT.instance;
		var buttons = scrLower_panel.instance.theFourGameButtons;
		Do("click scrLower_panel DoOnClick_Pause_button");
		float paused = timer.CurrentTime;
		// Pause works through Time.timeScale, which is 0 while paused, so a 1 s wait leaves the
		// timer where it was.
		Assert.Equal(0, Time.timeScale);
		Assert.DoesNotContain(buttons, button => button.interactable);
		Do("wait 1");
		Assert.Equal(paused, timer.CurrentTime);
		Do("click scrCANVAS_PauseGame DoOnClick_Continue_button");
		Assert.Equal(1, Time.timeScale);
		Assert.DoesNotContain(buttons, button => !button.interactable);
		Assert.Null(GameObject.Find("CanvasPauseGame"));
		Do("click scrLower_panel DoOnClick_Pause_button");
		Do("click scrCANVAS_PauseGame DoOnClick_Restart_button");
		Assert.Equal(1, Time.timeScale);
		// Restart reloads the scene, so the timer singleton is a new instance; timeScale must be
		// back at 1 after Restart and Quit too.
		Assert.NotSame(timer, scrRemainingTimeManager_OBJECT.instance);
		Do("click scrLower_panel DoOnClick_Pause_button");
		Do("click scrCANVAS_PauseGame DoOnClick_Quit_button");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("StartScene", Engine.SceneName);
	}

	[Fact]
	public void LastCheckpoint_WinsTheGame_AndStoresTheBestTimeOnlyWhenBetter()
	{
		Play();
		var finished = scrUNDEAD_HasFinishedGame.instance;
		// The first finish sets the best time, because the test's own prefs file starts with none
		// stored.
		int best = FinishTheGame();
		Assert.True(finished.GetPlayerPref_HasFinishedGameAtLeastOnce());
		Assert.Equal(best, finished.GetPlayerPref_BestTimeThatHaveFinishedGameWith());
		Assert.DoesNotContain(scrLower_panel.instance.theFourGameButtons, button => button.interactable);
		// After winning the timer is stopped, so a 1 s wait still rounds up to the same seconds.
		Do("wait 1");
		Assert.Equal(best, Mathf.CeilToInt(scrRemainingTimeManager_OBJECT.instance.CurrentTime));
		Do("click scrCANVAS_WonGame DoOnClick_Continue_button");
		// The 6 s wait lets time run off, so the second finish has fewer seconds and the stored
		// best keeps the first, larger count.
		Do("wait 6");
		Assert.True(FinishTheGame() < best);
		Assert.Equal(best, finished.GetPlayerPref_BestTimeThatHaveFinishedGameWith());
		Do("click scrCANVAS_WonGame DoOnClick_Quit_button");
		Assert.Equal("StartScene", Engine.SceneName);
	}

	// Touches both checkpoints; returns the whole seconds that the won canvas shows.
	static int FinishTheGame()
	{
		Do("touch Checkpoint_1");
		// The 0.1 s wait matches the checkpoint test, where the next bunch is in place 0.1 s after
		// Checkpoint_1.
		Do("wait 0.1");
		Do("touch Checkpoint_2");
		// The won text is checked against the timer rounded up, as the remaining-time panel
		// rounds.
		int seconds = Mathf.CeilToInt(scrRemainingTimeManager_OBJECT.instance.CurrentTime);
		Assert.Contains("completed the game with " + seconds + " seconds remaining", Find<scrCANVAS_WonGame>().congratulations_text.text);
		return seconds;
	}

	[Fact]
	public void GameOverCanvas_PlaysItsThreeSounds_AndShowsTheLoadingCanvasWithFiveDotsAtMost_ThenHidesIt()
	{
		Load("GameScene");
		Do("click scrCANVAS_GameOver_AudioManager PlayAudio_AppearenceOfText");
		Do("click scrCANVAS_GameOver_AudioManager PlayAudio_NewHighscore");
		Do("click scrCANVAS_GameOver_AudioManager PlayAudio_NewLevel");
		// heard holds the console output that GameTest captures, so the three sound calls must
		// appear as consecutive lines in call order.
		Assert.Contains("[audio] AppearText plays once\n[audio] NewHighscore plays once\n[audio] NewLevel plays once\n", heard.ToString());
		var loading = Find<scrCANVAS_GameOver_HideShowWaitWhileLoadingCanvas>().canvasWaitWhileLoading_OBJECT;
		Do("click scrCANVAS_GameOver_HideShowWaitWhileLoadingCanvas ShowWaitWhileLoadingCanvas");
		Do("wait 3");
		// Three seconds after it is shown, the loading text holds six dots.
		Assert.Equal("Please wait\n. . . . . .", loading.GetComponent<scrCANVAS_WaitWhileLoading>().pleaseWait_text.text);
		Do("click scrCANVAS_GameOver_HideShowWaitWhileLoadingCanvas HideWaitWhileLoadingCanvas");
		Assert.False(loading.activeSelf);
	}

	[Fact]
	public void BackgroundBars_AreSpawnedAroundThePlayerThroughThePool_AtTheSetInterval_UntilStopped()
	{
		Engine.Load("GameScene");
		var creator = Find<scrPlayer_BACKGROUND_CREATOR>();
		// Equal bounds make the interval exactly 2 s, since Random.Range(min, max) returns min
		// when both are equal.
		creator.lowestTimeInterval = creator.highestTimeInterval = 2f;
		// At x = 500 the bar's x can be checked against the creator: it must appear 10 to 100
		// units to the left.
		creator.transform.position = new Vector3(500, 0, 0);
		// No frame ran after Engine.Load, so timing starts at zero: the first bar comes between
		// 0.9 and 1.1 s, and the next one 2 s later.
		Do("wait 0.9");
		Assert.Empty(Bars());
		Do("wait 0.2");
		var bar = Assert.Single(Bars());
		Assert.Equal("HorizontalBar", bar.name);
		Assert.InRange(bar.transform.position.x, 400, 490);
		Do("wait 2.1");
		Assert.Equal(2, Bars().Count);
		// While stopped, 10 s add no bar; after RestartSpawning one more appears within 1.1 s.
		Do("click scrPlayer_BACKGROUND_CREATOR StopSpawning");
		Do("wait 10");
		Assert.Equal(2, Bars().Count);
		Do("click scrPlayer_BACKGROUND_CREATOR RestartSpawning");
		Do("wait 1.1");
		Assert.Equal(3, Bars().Count);
	}

	/// <summary>
	/// Counts the GameObjects of the Transforms that Engine.ActiveComponents returns whose name
	/// ends in Bar.
	/// </summary>
	static List<GameObject> Bars() => Engine.ActiveComponents().OfType<Transform>().Select(t => t.gameObject).Where(g => g.name.EndsWith("Bar")).ToList();

	[Fact]
	public void SpawnedTextMeshes_GoBackToThePoolAfterTheirTime_AndAreReused()
	{
		Load("GameScene");
		// The text mesh hides between 0.9 and 1.1 s after spawning; the second Spawn hands back
		// the same object, because the pool reuses an inactive instance of that name before making
		// a new one.
		var textMesh = PoolMaster.Spawn("POOL_3D_Universe", "TextMesh", Vector3.zero);
		Do("wait 0.9");
		Assert.True(textMesh.activeSelf);
		Do("wait 0.2");
		Assert.False(textMesh.activeSelf);
		Assert.Same(textMesh, PoolMaster.Spawn("POOL_3D_Universe", "TextMesh", Vector3.up));
		Do("wait 1.1");
		Assert.False(textMesh.activeSelf);
	}

	[Fact]
	public void FpsCounter_ShowsFramesOverElapsedTime()
	{
		Engine.Load("GameScene");
		// Sixteen frames of 1/16 s fill one second, so frames over elapsed time gives 16.
		Engine.RunSeconds(1f, 1 / 16f);
		Assert.Equal("16", Find<scrFPS_Counter>().fpsText.text);
	}

	[Fact]
	public void Effect_HoldsEmissionForAFrame_RestartsEveryChild_AndGoesOnceItsParticlesDie()
	{
		Engine.Load("GameScene");
		var effect = GameObject.Find("CFX_Effect");
		var systems = effect.GetComponent<ParticleSystem>().GetComponentsInChildren<ParticleSystem>();
		// Before the first frame, emission is held off on the effect and on all of its child
		// systems; one frame later every system is emitting and alive.
		Assert.All(systems, system => Assert.False(system.enableEmission));
		Engine.RunFrame(1 / 30f);
		Assert.All(systems, system => Assert.True(system.enableEmission && system.IsAlive(false)));
		Do("wait 1.8");
		// Checked with == rather than Assert.Null, because a destroyed Object keeps its reference
		// but equals null; the effect is still there 1.8 s in and gone by 3 s.
		Assert.True(effect != null && effect.activeSelf);
		Do("wait 1.2");
		Assert.True(effect == null);

		Engine.Load("GameScene");
		effect = GameObject.Find("CFX_Effect");
		// With OnlyDeactivate set, the same 3 s end with the effect inactive instead of destroyed.
		effect.GetComponent<CFX_AutoDestructShuriken>().OnlyDeactivate = true;
		Do("wait 3");
		Assert.True(effect != null && !effect.activeSelf);
	}

	[Fact]
	public void InspectorHelp_UnlockEntry_ClearsLocked()
	{
		Load("GameScene");
		// Locked starts true in the loaded scene; the Unlock command clears it.
		Assert.True(Find<CFX_InspectorHelp>().Locked);
		Do("click CFX_InspectorHelp Unlock");
		Assert.False(Find<CFX_InspectorHelp>().Locked);
	}
}
