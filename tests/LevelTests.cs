/*
 * Plays the level scenes through the Game helpers: each fact starts a fresh run with Load, then
 * drives it with waits, frames, touches, checkpoint exits and the Back key. The loadedLevel
 * asserts show that scene 0 is the menu, scene 1 is level selection and scenes 2 to 6 are levels.
 * Outcomes are read from four places: which objects are active, TextMesh text and PlayerPrefs,
 * Time.timeScale, and the lines EngineHost logged. Those logged lines include sounds, music and
 * opened URLs.
 */
using UnityEngine;
using Xunit;
using static Game;

public class LevelTests
{
	[Fact]
	public void MissionStartsFromItsDialog()
	{
		Load(2);
		// The mission dialog must appear between 9.4 and 9.6 seconds of game time, which is why
		// StartMission waits 9.6 before touching start.
		Wait(9.4f);
		Assert.False(Active("missionDialog"));
		Wait(0.2f);
		Assert.True(Active("missionDialog"));
		Touch("startMission");
		Assert.False(Active("missionDialog"));
		// One touch on start hides the dialog and brings up the boat, pause button, time bar and
		// control buttons together.
		Assert.True(Active("boat") && Active("pause") && Active("Timebar") && Active("buttons"));
		Assert.True(Get<PlayerManager>().enabled);
		Assert.True(Obj("pause").GetComponent<BoxCollider>().enabled);
		// TimeController must still be off right after the touch and on only after the next frame.
		Assert.False(Get<TimeController>().enabled);
		Frame();
		Assert.True(Get<TimeController>().enabled);
		Assert.True(Active("canvas") && Active("gamecontrols") && Active("car") && Active("carControls"));
		Assert.False(startmission.again);
		// No race button is held, so after 2.1 seconds the car must still be at z 0.
		Wait(2.1f);
		Assert.Equal(0, Obj("car").transform.position.z);
		// Invoke, InvokeRepeating and StartCoroutine log a line starting with Error for a method
		// name they cannot find, so this catches any such call made so far.
		Assert.DoesNotContain(EngineHost.output, line => line.StartsWith("Error"));
		Back();
		Assert.True(Active("paused"));
	}

	[Fact]
	public void TimeIsShownAndCountsDownToTimesUp()
	{
		Load(2);
		Wait(2.5f);
		// Before the mission starts, at 2.5 seconds of game time, the completion-time text must
		// read 2.
		Assert.Equal("2", Obj("finalTime").GetComponent<TextMesh>().text);
		StartMission();
		TimeController timer = Get<TimeController>();
		float left = timer.timeLeft;
		Wait(1);
		// timeLeft must drop by one per second of game time, compared to two decimal places.
		Assert.Equal(left - 1, timer.timeLeft, 2);
		// With 0.05 left, a 0.1 second wait runs the timer past zero. The fail sound must be
		// logged exactly once, not once per frame after time is up.
		timer.timeLeft = 0.05f;
		Wait(0.1f);
		Assert.True(Active("timesup"));
		Assert.False(Active("canvas"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Count("sound: fail"));
	}

	[Fact]
	public void BackPausesAndResumeUndoesIt()
	{
		Load(2);
		StartMission();
		Back();
		Assert.True(Active("paused"));
		Assert.True(TimeController.isGamePaused);
		// Pausing stops game time, so timers and coroutines waiting on Time.time stop too.
		Assert.Equal(0, Time.timeScale);
		Assert.False(Active("canvas") || Active("Timebar"));
		Get<GameDialogs>().Btn_Resume();
		Assert.False(Active("paused"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Active("canvas") && Active("Timebar") && Active("pause"));
		// A second Back must pause again, so resuming has to clear the paused state as well as
		// restore timeScale to 1.
		Back();
		Assert.True(Active("paused"));
	}

	[Fact]
	public void BackDoesNotPauseBeforeTheMissionOrWhileADialogIsUp()
	{
		Load(2);
		// Back before the mission has started must not pause.
		Back();
		Assert.False(Active("paused"));
		StartMission();
		Get<GameDialogs>().Dia_GameOver();
		// Back while the game-over dialog is up must not pause either, and timeScale stays 1.
		Back();
		Assert.False(Active("paused"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PassingEveryCheckpointCompletesTheLevel()
	{
		Load(2);
		StartMission();
		Leave("checkpoint1", "car");
		// Checkpoints go in order: leaving the first one activates the second, and success waits
		// for the last.
		Assert.True(Active("checkpoint2"));
		Assert.False(Active("success"));
		Leave("checkpoint2", "car");
		Leave("checkpoint3", "car");
		Assert.True(Active("success"));
		Assert.False(Active("rateus"));
		// Finishing scene 2 adds 100 to both the saved Cash and the static GameDialogs.cash, and
		// saves LevelOpen as 2.
		Assert.Equal(100, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(100, GameDialogs.cash);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelOpen"));
		Assert.Equal("Money earned till now: $100", Obj("money").GetComponent<TextMesh>().text);
		// Game time at completion is 9.7 seconds here (9.6 plus 0.1 in StartMission), and the text
		// must show 9.
		Assert.Equal("Time of Completion: 9 Sec", Obj("finalTime").GetComponent<TextMesh>().text);
		Assert.True(Said("music: lvlComplete"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void LaterLevelsAskForARatingFirstAndRewardOnce()
	{
		Load(3);
		// LevelOpen is set above this level, so completing scene 3 must show the rate dialog
		// before success and pay no cash yet.
		PlayerPrefs.SetInt("LevelOpen", 5);
		StartMission();
		PassCheckpoints();
		Assert.True(Active("rateus"));
		Assert.False(Active("success"));
		Assert.Equal(0, PlayerPrefs.GetInt("Cash"));
		Get<GameDialogs>().ratenow();
		Assert.True(Said("open URL: https://play.google.com/store/apps/details?id=com.example.futuristic.flying.car.pro"));
		Assert.False(Active("rateus"));
		Assert.True(Active("success"));
		Get<GameDialogs>().remindlater();
		Get<GameDialogs>().Dia_Success();
		// Cash is 100, not 200, after both remindlater and a direct Dia_Success. LevelOpen stays
		// 5, so a lower level never lowers the saved one.
		Assert.Equal(100, PlayerPrefs.GetInt("Cash"));
		Assert.Equal(5, PlayerPrefs.GetInt("LevelOpen"));
		// A fresh run at scene 6: the rate dialog must wait until the last checkpoint, and
		// finishing the level saves LevelOpen 6.
		Load(6);
		StartMission();
		Leave("checkpoint1", "car");
		Assert.False(Active("rateus"));
		PassCheckpoints();
		Get<GameDialogs>().remindlater();
		Assert.True(Active("success"));
		Assert.Equal(6, PlayerPrefs.GetInt("LevelOpen"));
	}

	[Fact]
	public void FailureAndGameOverOpenTheirDialogs()
	{
		Load(2);
		StartMission();
		Get<GameDialogs>().Dia_Failed();
		Assert.True(Active("failed"));
		Assert.True(Said("music: lvlfail"));
		Get<GameDialogs>().Dia_GameOver();
		Assert.True(Active("gameover"));
		// Neither the failed nor the game-over dialog pays any cash.
		Assert.Equal(0, PlayerPrefs.GetInt("Cash"));
	}

	[Fact]
	public void DialogButtonsLoadTheMenuThisOrTheNextLevel()
	{
		Load(4);
		// Each dialog button loads its scene only on the next frame, hence the Frame after it. The
		// log shows that scene 4 is named level3.
		Get<GameDialogs>().Btn_Restart();
		Frame();
		Assert.Equal(4, Application.loadedLevel);
		Assert.True(Said("scene loaded: 4 level3"));
		Get<GameDialogs>().Btn_Next();
		Frame();
		Assert.Equal(5, Application.loadedLevel);
		Get<GameDialogs>().Btn_Main();
		Frame();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void NextAfterTheLastLevelLoadsTheFirst()
	{
		Load(6);
		// Next from scene 6 wraps to scene 2, the first level.
		Get<GameDialogs>().Btn_Next();
		Frame();
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void PromotionButtonsOpenTheirStorePages()
	{
		Load(2);
		Get<GameDialogs>().gas();
		Get<GameDialogs>().bike();
		Assert.True(Said("open URL: https://play.google.com/store/apps/details?id=com.example.flying.dragon.simulator"));
		Assert.True(Said("open URL: https://play.google.com/store/apps/details?id=com.example.flying.car.police.chase"));
	}

	[Fact]
	public void PromotionButtonsFollowThePlatform()
	{
		Load(2, RuntimePlatform.IPhonePlayer);
		// On iPhone both promotion buttons open the same App Store page, so that line must be
		// logged twice.
		Get<GameDialogs>().gas();
		Get<GameDialogs>().bike();
		Assert.Equal(2, Count("open URL: https://itunes.apple.com/app/example-farming-tractor/id0000000000?mt=8"));
		Load(2, RuntimePlatform.WindowsPlayer);
		// On Windows no promotion button opens a URL, and ShowAdd logs no interstitial line.
		Get<GameDialogs>().gas();
		Get<GameDialogs>().bike();
		Get<GameDialogs>().ShowAdd();
		Assert.DoesNotContain(EngineHost.output, line => line.StartsWith("open URL") || line.Contains("interstitial"));
	}
}
