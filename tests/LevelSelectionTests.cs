/*
 * Checks the level-selection scene by playing it with typed commands: which level starts selected
 * from the saved levelNStatus strings, how level buttons move the glow and the selection, how the
 * list pages, and how next and escape leave the scene. Each test starts from cleared PlayerPrefs,
 * so it sets any unlock beyond level 1 before Open loads the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectionTests : Play {

	static string Selected {
		get { return Get<lvlSelection> ("lvlSelection").selectedLevel; }
	}

	/// <summary>
	/// Requires exactly one of the ten glowImgN objects, the given level's, to be active.
	/// </summary>
	static void Glowing (int level) {
		for (int n = 1; n <= 10; n++)
			Assert.Equal (n == level, Shown ("glowImg" + n));
	}

	[Fact]
	public void OpensWithLevelOneUnlockedAndSelected () {
		Open ("LevelSelection");
		Assert.Equal ("unlock", PlayerPrefs.GetString ("level1Status"));
		Assert.Equal ("level1", Selected);
		Glowing (1);
		Assert.False (Shown ("lok"));
	}

	[Fact]
	public void HighestUnlockedLevelWinsOverGaps () {
		// Levels 2 and 4 to 6 stay locked; the selection follows the highest unlocked number, not
		// the first gap.
		PlayerPrefs.SetString ("level3Status", "unlock");
		PlayerPrefs.SetString ("level7Status", "unlock");
		Open ("LevelSelection");
		Assert.Equal ("level7", Selected);
		Glowing (7);
	}

	[Fact]
	public void LevelButtonsMoveTheGlowAndSelectOnlyUnlocked () {
		PlayerPrefs.SetString ("level2Status", "unlock");
		Open ("LevelSelection", "click Level1Button");
		Assert.Equal ("level1", Selected);
		Glowing (1);
		Assert.Equal ("next", Sprite ("nxt"));
		Do ("click Level5Button");
		Glowing (5);
		// Level 5 is locked, so clicking it moves the glow and shows lok but keeps level1
		// selected.
		Assert.True (Shown ("lok"));
		Assert.Equal ("level1", Selected);
	}

	[Fact]
	public void PagesTheLevelList () {
		Open ("LevelSelection", "click nextbtn");
		// One page forward disables nextbtns, so the list has two pages.
		Assert.Equal (-1993f, Find ("levelScrol").transform.localPosition.x);
		Assert.False (Get<Button> ("nextbtns").interactable);
		Assert.True (Get<Button> ("backbtns").interactable);
		Do ("click backbtn");
		Assert.Equal (0f, Find ("levelScrol").transform.localPosition.x);
		Assert.True (Get<Button> ("nextbtns").interactable);
		Assert.False (Get<Button> ("backbtns").interactable);
	}

	[Fact]
	public void NextLoadsTheSelectedLevelAfterTheAd () {
		PlayerPrefs.SetString ("level3Status", "unlock");
		Open ("LevelSelection", "click nextButton");
		Assert.True (Shown ("loadPnl"));
		Assert.False (Shown ("lvlPnl"));
		// The interstitial shows between 0.9 and 1.1 seconds, and Level3 loads only after a
		// further second.
		Do ("wait 0.9");
		Assert.Equal (0, Times ("ads: ShowInterstitail()"));
		Do ("wait 0.2");
		Assert.Equal (1, Times ("ads: ShowInterstitail()"));
		Assert.Equal ("LevelSelection", Scene);
		Do ("wait 1");
		Assert.Equal ("Level3", Scene);
	}

	[Fact]
	public void BackGoesToTheStore () {
		Open ("LevelSelection", "key escape");
		Assert.Equal ("Store", Scene);
	}
}
