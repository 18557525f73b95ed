/*
 * Checks the menu's saved settings and buttons: music and sound toggles saved as ON or OFF under
 * musicStatus and SoundStatus, the control scheme saved under control and applied by a level's
 * PlayerTank controller, the quit prompt with its ad, and the play, share and more buttons. Button
 * states are read from sprite names and AudioSource enabled flags. Device actions and ads show
 * only as lines printed to Host output, checked with Contains, Matches or Times.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play {

	[Fact]
	public void OpensWithSavedSettingsShown () {
		// Music stays unset and must count as on; tilt highlights img2 of the three scheme images.
		PlayerPrefs.SetString ("SoundStatus", "OFF");
		PlayerPrefs.SetString ("control", "tilt");
		Open ("Menu");
		Assert.Equal ("music_on", Sprite ("musicbtn"));
		Assert.True (Sounding ("MusicController"));
		Assert.Equal ("sound_off", Sprite ("soundbtn"));
		Assert.False (Sounding ("SoundController"));
		Assert.Equal (new[] { false, true, false }, new[] { Shown ("img1"), Shown ("img2"), Shown ("img3") });
	}

	[Fact]
	public void SavedMusicOffAndUnsetSoundCountingAsOn () {
		// Music OFF while sound is unset and shown as on.
		PlayerPrefs.SetString ("musicStatus", "OFF");
		Open ("Menu");
		Assert.Equal ("music_off", Sprite ("musicbtn"));
		Assert.False (Sounding ("MusicController"));
		Assert.Equal ("sound_on", Sprite ("soundbtn"));
		Assert.True (Sounding ("SoundController"));
	}

	[Fact]
	public void SoundToggles () {
		// From unset, the first click saves OFF and the second ON; the sprite and audio source
		// follow the saved string.
		Open ("Menu", "click soundController");
		Assert.Equal ("OFF", PlayerPrefs.GetString ("SoundStatus"));
		Assert.Equal ("sound_off", Sprite ("soundbtn"));
		Assert.False (Sounding ("SoundController"));
		Do ("click soundController");
		Assert.Equal ("ON", PlayerPrefs.GetString ("SoundStatus"));
		Assert.Equal ("sound_on", Sprite ("soundbtn"));
		Assert.True (Sounding ("SoundController"));
	}

	[Fact]
	public void MusicTogglesOffFirstFromUnset () {
		// Music counts as on when unset too, so the first click turns it off.
		Open ("Menu", "click musicController");
		Assert.Equal ("OFF", PlayerPrefs.GetString ("musicStatus"));
		Assert.Equal ("music_off", Sprite ("musicbtn"));
		Assert.False (Sounding ("MusicController"));
		Do ("click musicController");
		Assert.Equal ("ON", PlayerPrefs.GetString ("musicStatus"));
		Assert.Equal ("music_on", Sprite ("musicbtn"));
		Assert.True (Sounding ("MusicController"));
	}

	[Fact]
	public void ControlSchemeIsSavedAndAppliedInALevel () {
		// Setting swaps menuPnl for settingPnl; the scheme chosen there only shows in the
		// PlayerTank controller of a later-loaded level.
		Open ("Menu", "click Setting");
		Assert.True (Shown ("settingPnl"));
		Assert.False (Shown ("menuPnl"));
		Do ("click TiltButton", "click crossbtn");
		Assert.Equal (new[] { false, true, false }, new[] { Shown ("img1"), Shown ("img2"), Shown ("img3") });
		Assert.False (Shown ("settingPnl"));
		Assert.True (Shown ("menuPnl"));
		Open ("Level1");
		// Tilt turns on accelerometer steering and turns off the steering wheel.
		Assert.True (Get<RCCCarControllerV2> ("PlayerTank").useAccelerometerForSteer);
		Assert.False (Get<RCCCarControllerV2> ("PlayerTank").steeringWheelControl);
	}

	[Fact]
	public void SteeringAndSimpleSchemesSetTheController () {
		// Steering highlights img3 and sets steeringWheelControl; simple saves simple and clears
		// both controller flags.
		Open ("Menu", "click Setting", "click SteeringButton", "key escape");
		Assert.True (Shown ("img3"));
		Assert.True (Shown ("menuPnl"));
		Open ("Level1");
		Assert.True (Get<RCCCarControllerV2> ("PlayerTank").steeringWheelControl);
		Open ("Menu", "click Setting", "click SimpleButton");
		Assert.Equal ("simple", PlayerPrefs.GetString ("control"));
		Open ("Level1");
		Assert.False (Get<RCCCarControllerV2> ("PlayerTank").steeringWheelControl);
		Assert.False (Get<RCCCarControllerV2> ("PlayerTank").useAccelerometerForSteer);
	}

	[Fact]
	public void QuitPromptCancelsAndQuits () {
		// Escape alternates between closing and opening the quit prompt; click ok makes Host.Run
		// return false and prints the close line.
		Open ("Menu", "click Exit");
		Assert.True (Shown ("quitPnl"));
		Assert.False (Shown ("menuPnl"));
		Do ("key escape");
		Assert.False (Shown ("quitPnl"));
		Assert.True (Shown ("menuPnl"));
		Do ("key escape");
		Assert.True (Shown ("quitPnl"));
		Assert.False (Host.Run ("click ok"));
		Assert.Contains ("device: the game closes", Printed);
	}

	[Fact]
	public void QuitAdShowsOnceUntilCancel () {
		// A second Exit while the prompt is open shows no second ad; after cancel, Exit shows one
		// again.
		Open ("Menu", "click Exit", "click Exit");
		Assert.Equal (1, Times ("ads: QuitAD()"));
		Do ("click cancel", "click Exit");
		Assert.Equal (2, Times ("ads: QuitAD()"));
	}

	[Fact]
	public void PlayOpensTheStore () {
		Open ("Menu", "click play_menu");
		Assert.Equal ("Store", Scene);
	}

	[Fact]
	public void ShareAndMoreReachTheDevice () {
		// Share prints a share line with text and a store listing link; more prints that the
		// device opens the developer page.
		Open ("Menu", "click share", "click more");
		Assert.Matches ("share: .+ https://play.google.com/store/apps/details\\?id=", Printed);
		Assert.Contains ("device: opens https://play.google.com/store/apps/developer?id=", Printed);
	}
}
