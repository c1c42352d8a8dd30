/*
 * Checks the menu side of the game, starting from LoadingScene, where GameTest leaves each test
 * with a PlayerPrefs file of its own. The tests cover the first-run values written before the
 * start menu loads, how the settings managers store and read their prefs, and the start menu's
 * highscore, medal, start, lives and video flow. They also cover the options and credits scenes
 * with the music switch, the reset button and the revolving menu decoration. Commands go through
 * Do, and lines that the game prints for audio and ads are read back from heard.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void LoadingScene_ShowsTheLogo_ThenLoadsTheStartMenu_AfterSettingFirstRunValues()
	{
		var logo = Find<scrUndeadsLoadingSceneManager_OBJECT>().canvasLogo_OBJECT;
		// timeScale is set to 0 before the first frame to check that LoadingScene puts it back to
		// 1; the logo shows only from the second frame.
		Time.timeScale = 0;
		Engine.RunFrame(1 / 30f);
		Assert.Equal(1, Time.timeScale);
		Assert.False(logo.activeSelf);
		Engine.RunFrame(1 / 30f);
		Assert.True(logo.activeSelf);
		// StartScene loads between 1.4 and 1.6 s in, once first-run values are stored: five lives,
		// a day of the month from 1 to 31, music on as 1 and not finished as -1.
		Do("wait 1.4");
		Assert.Equal("LoadingScene", Engine.SceneName);
		Do("wait 0.2");
		Assert.Equal("StartScene", Engine.SceneName);
		Assert.Equal(5, scrUNDEAD_LivesManager_OBJECT.instance.GetPlayerPref_RemainingLives());
		Assert.InRange(scrUNDEAD_LivesManager_OBJECT.instance.GetPlayerPref_DayThatRechargingStarted(), 1, 31);
		Assert.Equal(1, PlayerPrefs.GetInt("key_MusicOnOff"));
		Assert.Equal(-1, PlayerPrefs.GetInt("key_HasFinishedGameAtLeastOnce"));
	}

	[Fact]
	public void Settings_KeepTheirOneAndMinusOneConventions_ReadOtherValuesAsDefaults_AndOutliveSecondCopiesOfTheirManagers()
	{
		var lives = scrUNDEAD_LivesManager_OBJECT.instance;
		var finished = scrUNDEAD_HasFinishedGame.instance;
		var music = scrUNDEAD_MusicOnOffManager_OBJECT.instance;
		// The flags are stored as 1 for true and -1 for false.
		finished.SetPlayerPref_HasFinishedGameAtLeastOnce(true);
		Assert.Equal(1, PlayerPrefs.GetInt("key_HasFinishedGameAtLeastOnce"));
		finished.SetPlayerPref_HasFinishedGameAtLeastOnce(false);
		Assert.Equal(-1, PlayerPrefs.GetInt("key_HasFinishedGameAtLeastOnce"));
		Assert.False(finished.GetPlayerPref_HasFinishedGameAtLeastOnce());
		music.SetPlayerPref_MusicOnOff(false);
		Assert.Equal(-1, PlayerPrefs.GetInt("key_MusicOnOff"));
		// A stored 7 follows neither convention: the finished flag reads it as false, but the
		// music flag reads it as true.
		PlayerPrefs.SetInt("key_HasFinishedGameAtLeastOnce", 7);
		PlayerPrefs.SetInt("key_MusicOnOff", 7);
		Assert.False(finished.GetPlayerPref_HasFinishedGameAtLeastOnce());
		Assert.True(music.GetPlayerPref_MusicOnOff());
		lives.SetPlayerPref_RemainingLives(2);
		// Reloading LoadingScene must leave a single lives manager, and the 2 set before still
		// reads back from PlayerPrefs.
		Load("LoadingScene");
		Assert.Single(Engine.ActiveComponents().OfType<scrUNDEAD_LivesManager_OBJECT>());
		Assert.Equal(2, lives.GetPlayerPref_RemainingLives());
	}

	[Fact]
	public void StartMenu_ShowsTheBestScore_AndTheMedalOnlyOnceTheGameWasFinished()
	{
		Load("StartScene");
		// With no key_BestScore saved, GetInt gives 0, so the menu shows 0 and hides the medal.
		Assert.Equal("HIGHSCORE\n0", Find<scrCANVAS_StartScene>().highscore_text.text);
		Assert.False(Find<scrCANVAS_StartScene_HasHumanFinishedGameAtLeastOnce>().humanHasFinishedGameMedal_panel.activeSelf);
		PlayerPrefs.SetInt("key_BestScore", 42);
		scrUNDEAD_HasFinishedGame.instance.SetPlayerPref_HasFinishedGameAtLeastOnce(true);
		scrUNDEAD_HasFinishedGame.instance.SetPlayerPref_BestTimeThatHaveFinishedGameWith(17);
		// Reloading picks up the new prefs: 42 as the highscore and 17 as the best finishing time
		// on the shown medal.
		Load("StartScene");
		Assert.Equal("HIGHSCORE\n42", Find<scrCANVAS_StartScene>().highscore_text.text);
		var medal = Find<scrCANVAS_StartScene_HasHumanFinishedGameAtLeastOnce>();
		Assert.True(medal.humanHasFinishedGameMedal_panel.activeSelf);
		Assert.Equal("17", medal.bestTime_text.text);
	}

	[Fact]
	public void StartButton_WithLives_ShowsTheLoadingCanvas_AndLoadsTheGameAfterThreeSeconds()
	{
		Engine.Load("StartScene");
		var loading = Find<scrCANVAS_StartScene>().canvasWaitWhileLoading.GetComponent<scrCANVAS_WaitWhileLoading>();
		Do("click scrCANVAS_StartScene DoOnClick_StartButton");
		// The click removes the menu audio manager at once and leaves exactly one tip active.
		Assert.Null(GameObject.Find("NotInGameAudioManager_OBJECT"));
		Assert.Single(loading.actualTips_OBJECTS, tip => tip.activeSelf);
		// The dots grow from one at the click to three after 1 s; the game scene loads between 2.8
		// and 3 s after the click.
		Assert.Equal("Please wait\n.", loading.pleaseWait_text.text);
		Do("wait 1");
		Assert.Equal("Please wait\n. . .", loading.pleaseWait_text.text);
		Do("wait 1.8");
		Assert.Equal("StartScene", Engine.SceneName);
		Do("wait 0.2");
		Assert.Equal("GameScene", Engine.SceneName);
	}

	[Fact]
	public void StartButton_WithNoLives_LocksTheMenu_AndOnlyAWatchedVideoGivesFiveLives()
	{
		var lives = scrUNDEAD_LivesManager_OBJECT.instance;
		lives.SetPlayerPref_RemainingLives(0);
		Load("StartScene");
		var menu = Find<scrCANVAS_StartScene>();
		var container = menu.canvasGroup_Container_panel;
		Do("click scrCANVAS_StartScene DoOnClick_StartButton");
		// With zero lives, Start locks the menu's canvas group and shows the video offer; No
		// thanks unlocks it and hides the offer.
		Assert.False(container.interactable || container.blocksRaycasts);
		Assert.True(menu.noLivesWatchVideoPanel_OBJECT.activeSelf);
		Do("click scrCANVAS_StartScene DoOnClick_NoThanks_button");
		Assert.True(container.interactable && container.blocksRaycasts && !menu.noLivesWatchVideoPanel_OBJECT.activeSelf);
		Do("click scrCANVAS_StartScene DoOnClick_StartButton");
		Do("click scrCANVAS_StartScene DoOnClick_WatchVideoForLives_button");
		Assert.True(container.interactable && container.blocksRaycasts && !menu.noLivesWatchVideoPanel_OBJECT.activeSelf);
		// Asking for the video only prints an ad request and unlocks the menu; lives stay at 0
		// until AdService reports the video watched, which sets them to 5.
		Assert.Contains("[ads] rewarded video asked for", heard.ToString());
		Assert.Equal(0, lives.GetPlayerPref_RemainingLives());
		AdService.NotifyRewardedVideoWatched();
		Assert.Equal(5, lives.GetPlayerPref_RemainingLives());
	}

	[Fact]
	public void OptionsAndCredits_LoadTheirScenes_AndTheMusicButtonFlipsTheMenuMusic()
	{
		Load("StartScene");
		var music = scrNotInGameAudioManager_OBJECT.instance;
		Assert.True(music.thisAudioSource.isPlaying);
		Do("click scrCANVAS_StartScene DoOnClick_OptionsButton");
		Assert.Equal("OptionsScene", Engine.SceneName);
		// The music button flips the stored setting to off and stops the menu audio; a second
		// press starts it again.
		Do("click scrCANVAS_OptionsScene DoOnClick_MusicButton");
		Assert.False(scrUNDEAD_MusicOnOffManager_OBJECT.instance.GetPlayerPref_MusicOnOff());
		Assert.False(music.thisAudioSource.isPlaying);
		Do("click scrCANVAS_OptionsScene DoOnClick_MusicButton");
		Assert.True(music.thisAudioSource.isPlaying);
		Do("click scrCANVAS_OptionsScene DoOnClick_CreditsButton");
		Assert.Equal("CreditsScene", Engine.SceneName);
		// Back from credits returns to OptionsScene, while Back from options needs a 0.1 s wait
		// before StartScene is loaded.
		Do("click scrCANVAS_CreditsScene DoOnClick_BackButton");
		Assert.Equal("OptionsScene", Engine.SceneName);
		Do("click scrCANVAS_OptionsScene DoOnClick_BackButton");
		Do("wait 0.1");
		Assert.Equal("StartScene", Engine.SceneName);
		// After the round trip one menu audio manager remains, and the console shows exactly two
		// MenuMusic play lines over the whole test.
		Assert.Single(Engine.ActiveComponents().OfType<scrNotInGameAudioManager_OBJECT>());
		Assert.Equal(2, Regex.Matches(heard.ToString(), "MenuMusic plays").Count);
	}

	[Fact]
	public void ResetPrefsButton_QuitsTheGame()
	{
		Load("StartScene");
		Do("click scrResetPlayerPrefs_button DoOnClick_ThisButton");
		// The reset button ends with Engine.HasQuit set.
		Assert.True(Engine.HasQuit);
	}

	[Fact]
	public void MenuDecoration_RevolvesThePlatforms_MovesTheFakePlayer_AndOrbitsTheCamera()
	{
		Engine.Load("StartScene");
		var revolving = Find<scrStartScene_RevolvingPlatforms>();
		var orbiting = Find<CFX_Demo_RotateCamera>();
		var camera = orbiting.transform;
		var cameraStart = camera.position;
		// After 1.1 s each platform must face forward turned rotationSpeeds[i] × Time.time degrees
		// about y; both sides are rounded, since the rotation reached over many frames and the one
		// computed here can differ in the last float digits.
		Do("wait 1.1");
		for (int i = 0; i < 2; i++)
			Assert.Equal(Round(Quaternion.Euler(0, revolving.rotationSpeeds[i] * Time.time, 0) * Vector3.forward), Round(revolving.platformsToRevolve[i].rotation * Vector3.forward));
		Assert.Equal(new Vector3(0, 0, 6), Find<scrFakePlayerInitialization>().transform.position);
		// The camera must have orbited its start position about the up axis through the origin by
		// speed × Time.time degrees.
		Assert.Equal(Round(Quaternion.AngleAxis(orbiting.speed * Time.time, Vector3.up) * cameraStart), Round(camera.position));
		// rotating is static, so it is set back to true before the assert, or a failure would
		// leave it false for later tests; while it is false, 0.5 s leave the camera where it was.
		CFX_Demo_RotateCamera.rotating = false;
		var stopped = camera.position;
		Do("wait 0.5");
		CFX_Demo_RotateCamera.rotating = true;
		Assert.Equal(stopped, camera.position);
	}

	/// <summary>
	/// Rounds each coordinate to 3 decimals, because Vector3 compares exactly.
	/// </summary>
	static Vector3 Round(Vector3 v) => new Vector3(MathF.Round(v.x, 3), MathF.Round(v.y, 3), MathF.Round(v.z, 3));
}
