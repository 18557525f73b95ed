/*
 * Plays the parking levels through typed commands and checks each phase of a level: the frozen
 * objective screen until OK, the countdown clock, parking on Finish, failing by zone, timeout or
 * falling, pausing, the level buttons, opponents and respawn. Results are read from panel
 * visibility, Time.timeScale, whether the controller and audio sources are enabled, the cash and
 * levelNStatus prefs, and how often each ad line was printed. Game.Reward and Game.Counter give
 * the expected payout and countdown length. PlayerPrefs and printed output are cleared only when a
 * test starts, so a second Open in the same test keeps earlier cash and ad counts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play {

	static RCCCarControllerV2 Controller {
		get { return Get<RCCCarControllerV2> ("PlayerTank"); }
	}

	static string Clock {
		get { return Get<Text> ("time").text; }
	}

	[Fact]
	public void OpensFrozenWithTheSelectedVehicleUntilOK () {
		// SelectedCar 2 must show only Tank2, and SoundStatus OFF must leave the PlayerTank audio
		// disabled.
		PlayerPrefs.SetInt ("SelectedCar", 2);
		PlayerPrefs.SetString ("SoundStatus", "OFF");
		Open ("Level1", "wait 1");
		Assert.Equal (0, Time.timeScale);
		// The clock has not moved after a one-second wait because timeScale is 0 on the objective
		// screen.
		Assert.Equal ("120.00", Clock);
		Assert.True (Shown ("objectivePnl"));
		Assert.False (Shown ("gamePnl"));
		Assert.False (Controller.enabled);
		Assert.False (Sounding ("PlayerTank"));
		Assert.Equal (new[] { false, true, false }, new[] { Shown ("Tank1"), Shown ("Tank2"), Shown ("Tank3") });
		Do ("click OK", "wait 1");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Shown ("objectivePnl"));
		Assert.True (Shown ("gamePnl"));
		Assert.True (Controller.enabled);
		// One second after OK the clock reads 118.98, an exact text match.
		Assert.Equal ("118.98", Clock);
	}

	[Fact]
	public void ParkingCompletesTheLevel () {
		// Two seconds in Finish show p but not the complete panel yet; it appears by 2.5 seconds.
		Open ("Level2", "click OK", "enter Finish", "wait 2");
		Assert.True (Shown ("p"));
		Assert.False (Shown ("completePnl"));
		Do ("wait 0.5");
		Assert.True (Shown ("completePnl"));
		Assert.False (Shown ("gamePnl"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("unlock", PlayerPrefs.GetString ("level3Status"));
		// Cash starts at 0, so one park pays exactly Game.Reward, and cashtext shows the same
		// total.
		Assert.Equal (Game.Reward, PlayerPrefs.GetInt ("cash"));
		Assert.Equal (Game.Reward.ToString (), Get<Text> ("cashtext").text);
		Assert.Equal (1, Times ("ads: LevelCompleteAD()"));
	}

	[Fact]
	public void LeavingTheFinishEmptiesTheBar () {
		// Leaving Finish resets filImage to 0, and three more seconds outside never complete the
		// level.
		Open ("Level1", "click OK", "enter Finish", "wait 1", "exit Finish");
		Assert.Equal (0, Get<Image> ("filImage").fillAmount);
		Assert.False (Shown ("p"));
		Do ("wait 3");
		Assert.False (Shown ("completePnl"));
	}

	[Fact]
	public void EachLevelUnlocksTheNextAndPays () {
		// Cash is not cleared between the loop's loads, so after level n it totals n times
		// Game.Reward, for example 3 * Reward after Level3; Level10 writes no level11Status.
		for (int n = 1; n <= 10; n++) {
			Open ("Level" + n, "click OK", "enter Finish", "wait 3");
			Assert.Equal (n * Game.Reward, PlayerPrefs.GetInt ("cash"));
			Assert.Equal (n < 10 ? "unlock" : "", PlayerPrefs.GetString ("level" + (n + 1) + "Status"));
		}
	}

	[Fact]
	public void RewardIsPaidOncePerLevelLoad () {
		// Resuming after completion pays nothing more; Restart reloads the level, so its
		// completion pays again, making 2 * Reward.
		Open ("Level1", "click OK", "enter Finish", "wait 3", "click Resume", "wait 1");
		Assert.Equal (Game.Reward, PlayerPrefs.GetInt ("cash"));
		Assert.Equal (1, Times ("ads: LevelCompleteAD()"));
		Do ("click Restart", "click OK", "enter Finish", "wait 3");
		Assert.Equal (2 * Game.Reward, PlayerPrefs.GetInt ("cash"));
	}

	[Fact]
	public void EnteringAFailZoneFails () {
		Open ("Level1", "click OK", "enter Fail");
		Assert.True (Shown ("failPnl"));
		Assert.False (Shown ("gamePnl"));
		Assert.Equal (0, Time.timeScale);
		Assert.False (Controller.enabled);
		Assert.False (Sounding ("CanvasMusic"));
		Assert.Equal (1, Times ("ads: LevelFailAd()"));
	}

	[Fact]
	public void TimeOutAndHittingFailFailWithTheAdShownOnce () {
		// One second past Game.Counter runs the clock out. Two hits on Fail still print one ad,
		// giving two across both loads.
		Open ("Level1", "click OK", "wait " + (Game.Counter + 1));
		Assert.True (Shown ("failPnl"));
		Open ("Level1", "click OK", "hit Fail", "hit Fail", "wait 1");
		Assert.True (Shown ("failPnl"));
		Assert.Equal (2, Times ("ads: LevelFailAd()"));
	}

	[Fact]
	public void FallingBelowTheSceneHeightFails () {
		// Each pair is a level and the height at which the test expects failure; one unit above
		// stays playable, one unit below fails with no wait.
		foreach ((string level, int height) in new[] { ("Level1", 1677), ("Level8", 2820), ("Level9", 2880), ("Level10", 2880) }) {
			Open (level, "click OK", "move 0 " + (height + 1) + " 0", "wait 0.1");
			Assert.False (Shown ("failPnl"));
			Do ("move 0 " + (height - 1) + " 0");
			Assert.True (Shown ("failPnl"));
		}
	}

	[Fact]
	public void PauseStopsAndResumeRestarts () {
		// Pause freezes the clock text and disables the controller and music; escape then resumes
		// and, pressed again, pauses.
		Open ("Level1", "click OK", "click Pause");
		string stopped = Clock;
		Do ("wait 1");
		Assert.Equal (stopped, Clock);
		Assert.True (Shown ("pausePnl"));
		Assert.False (Shown ("gamePnl"));
		Assert.False (Controller.enabled);
		Assert.False (Sounding ("CanvasMusic"));
		Do ("key escape");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Shown ("pausePnl"));
		Assert.True (Shown ("gamePnl"));
		Assert.True (Controller.enabled);
		Assert.True (Sounding ("CanvasMusic"));
		Do ("key escape");
		Assert.True (Shown ("pausePnl"));
	}

	[Fact]
	public void ResumeKeepsMusicOffAndThePauseAdShowsOncePerPause () {
		PlayerPrefs.SetString ("musicStatus", "OFF");
		// A second Pause click while paused shows no second ad; Pause after Resume shows another.
		Open ("Level1", "click OK", "click Pause", "click Pause", "click Resume");
		Assert.False (Sounding ("CanvasMusic"));
		Assert.Equal (1, Times ("ads: LevelPauseAD()"));
		Do ("click Pause");
		Assert.Equal (2, Times ("ads: LevelPauseAD()"));
	}

	[Fact]
	public void LevelButtonsRestartLeaveMuteAndFreeze () {
		Open ("Level4", "click OK", "wait 1", "click Restart");
		Assert.Equal ("Level4", Scene);
		Assert.Equal ("120.00", Clock);
		Assert.True (Shown ("objectivePnl"));
		// soundOff sets AudioListener.volume to 0 and timescale sets Time.timeScale to 0.
		Do ("click soundOff", "click OK", "click timescale");
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (0, Time.timeScale);
		Do ("click next");
		Assert.Equal ("LevelSelection", Scene);
		Open ("Level4", "click menu");
		Assert.Equal ("Menu", Scene);
	}

	[Fact]
	public void OpponentZonesStartTheirOpponents () {
		// Each opponentN zone enables only carN's hoMove.
		Open ("Level1", "click OK", "enter opponent2");
		Assert.True (Get<hoMove> ("car2").enabled);
		Assert.False (Get<hoMove> ("car1").enabled);
		Do ("enter opponent1");
		Assert.True (Get<hoMove> ("car1").enabled);
	}

	[Fact]
	public void RespawnGoesToTheNearestCheckpointAndResponLifts () {
		// Move takes x y z; from z 150 Respawn picks checkpoint2, from z 30 checkpoint1. respon
		// then places the tank at that checkpoint plus (3, 3, 4).
		Open ("Level1", "click OK", "move 0 1690 150", "click Respawn");
		Assert.Equal (Find ("checkpoint2").transform.position, Find ("PlayerTank").transform.position);
		Do ("move 0 1690 30", "click Respawn");
		Vector3 checkpoint = Find ("checkpoint1").transform.position;
		Assert.Equal (checkpoint, Find ("PlayerTank").transform.position);
		Do ("click respon");
		Assert.Equal (new Vector3 (checkpoint.x + 3, checkpoint.y + 3, checkpoint.z + 4), Find ("PlayerTank").transform.position);
	}

	[Fact]
	public void RespawnWithOneCheckpointGoesThere () {
		Open ("Level1", "click OK", "move 0 1690 150");
		// Replacing spawnPoints with one entry checks the single-checkpoint case.
		Get<Playerrespawn> ("respawn").spawnPoints = new[] { Find ("checkpoint1") };
		Do ("click Respawn");
		Assert.Equal (Find ("checkpoint1").transform.position, Find ("PlayerTank").transform.position);
	}
}
