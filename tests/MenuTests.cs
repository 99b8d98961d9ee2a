/*
 * Drives the menu scene through typed button names and checks which panels and marks are shown,
 * what PlayerPrefs holds and which ad, link and quality lines are printed. Each test starts from
 * SceneTest's first-start state and loads scene 0, whose first frame runs the menu's Start. Run
 * then plays one frame per command. Two tests set a GuiManager flag before that load, and one sets
 * prefs after it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : SceneTest {

	/// <summary>
	/// Read anew each time, since every menu command or LoadScene (0) builds a new truckselection
	/// over dropped objects.
	/// </summary>
	truckselection menu { get { return Program.menu; } }

	[Fact]
	public void FirstStartGivesCoinsAndMusicAndMenuKeepsThem () {
		Program.LoadScene (0);
		Assert.Equal ("100", menu.Coins.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("level1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("buy1"));
		Assert.True (menu.mainpanel.activeSelf && menu.mainPlay.All (o => o.activeSelf));
		Assert.True (menu.GetComponent<AudioSource> ().isPlaying && menu.soundOffButton.activeSelf);
		Assert.Equal (1, Count ("QualitySettings.SetQualityLevel 0"));
		Assert.Equal (1, Count ("StartApp: showSplash"));
		Assert.Equal (1, Count ("admob: initAdmob YOUR_ADMOB_BANNER_ID YOUR_ADMOB_INTERSTITIAL_ID"));
		// With a coin count already saved, the reloaded menu shows it instead of the first-start
		// 100.
		PlayerPrefs.SetInt ("coin", 30);
		Run ("menu");
		Assert.Equal ("30", menu.Coins.text);
	}

	[Fact]
	public void EachPanelShowsAloneAndBackReturnsToMain () {
		Program.LoadScene (0);
		GameObject[] panels = { menu.GaragePanel, menu.shopPanel, menu.OptionPanel, menu.levelsPan [0] };
		string[] buttons = { "Garage", "shop", "Option", "levelsSelected" };
		for (int i = 0; i < 4; i++) {
			Run (buttons [i]);
			Assert.Equal (Enumerable.Range (0, 4).Select (j => j == i), panels.Select (p => p.activeSelf));
			Assert.False (menu.mainpanel.activeSelf);
			Run ("back");
			Assert.True (menu.mainpanel.activeSelf && !panels.Any (p => p.activeSelf));
		}
		Run ("quit");
		Assert.True (menu.quitPanel.activeSelf);
		Run ("DontQuit");
		Assert.False (menu.quitPanel.activeSelf);
		// Tests never run Program.Main, so no handler is on Application.quitting, and Doquit only
		// prints its line.
		Run ("Doquit");
		Assert.Equal (1, Count ("Application.Quit"));
	}

	[Fact]
	public void LevelPagesTurn () {
		Program.LoadScene (0);
		// levelsPan has four pages, and nextlevel moves from page 0 to page 1.
		Run ("levelsSelected", "nextlevel");
		Assert.Equal (new[] { false, true, false, false }, menu.levelsPan.Select (p => p.activeSelf));
		Run ("prevlevel");
		Assert.Equal (new[] { true, false, false, false }, menu.levelsPan.Select (p => p.activeSelf));
	}

	[Fact]
	public void GarageBrowsesTrucksWithTheirPriceAndStats () {
		Program.LoadScene (0);
		Run ("Garage", "nextCar");
		Assert.True (menu.cars [1].activeSelf && menu.cameras [1].activeSelf && menu.buyButton.activeSelf);
		Assert.Equal (1, menu.cars.Count (c => c.activeSelf));
		Assert.Equal ("100", menu.buyText.text);
		Assert.Equal (new float[] { 4, 3, 4, 3, 4 }, new[] { menu.power, menu.fuel, menu.cargo, menu.steeringcon, menu.handling }.Select (s => s.value));
		// The first truck is owned from the first start, so its buy button is hidden; a second
		// prevcar wraps from index 0 to the last of the seven trucks.
		Run ("prevcar");
		Assert.False (menu.buyButton.activeSelf);
		Run ("prevcar");
		Assert.True (menu.cars [6].activeSelf);
		Assert.Equal ("350", menu.buyText.text);
	}

	[Fact]
	public void BuyingSpendsCoinsOrAsksForMore () {
		Program.LoadScene (0);
		// The second truck costs 100, the whole first-start balance, so coins drop to 0 and buy2
		// is saved.
		Run ("Garage", "nextCar", "buy");
		Assert.Equal ("0", menu.Coins.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("buy2"));
		// With 0 coins the third truck can't be bought, so the not-enough panel opens and buy3
		// stays unsaved.
		Run ("nextCar", "buy");
		Assert.True (menu.garageNotenoughMonyPanel.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("buy3"));
		Run ("Dontwantmoney");
		Assert.False (menu.garageNotenoughMonyPanel.activeSelf);
		Run ("buy", "wantmoney");
		Assert.True (menu.shopPanel.activeSelf && !menu.GaragePanel.activeSelf);
	}

	[Fact]
	public void SettingsSwapTheirMarks () {
		Program.LoadScene (0);
		AudioSource music = menu.GetComponent<AudioSource> ();
		Run ("soundOff");
		Assert.True (!music.isPlaying && menu.soundOnButton.activeSelf && !menu.soundOffButton.activeSelf);
		Run ("Soundon");
		Assert.True (music.isPlaying && menu.soundOffButton.activeSelf);
		Run ("sensitivityhigh");
		Assert.True (menu.sensHigh.activeSelf && !menu.sensLow.activeSelf);
		Run ("sensitivtyLow");
		Assert.True (!menu.sensHigh.activeSelf && menu.sensLow.activeSelf);
		GameObject[] qualities = { menu.qualitybutton1, menu.qulaityButton2, menu.QualityButton3 };
		foreach (var (button, level, mark) in new[] { ("qualityhighest", 5, 2), ("qualitymedium", 3, 1), ("qulitylow", 0, 0) }) {
			// The menu's Start has already printed SetQualityLevel 0, so the output is cleared
			// before each button, else qulitylow would count two such lines.
			output.GetStringBuilder ().Clear ();
			Run (button);
			Assert.Equal (1, Count ("QualitySettings.SetQualityLevel " + level));
			Assert.Equal (Enumerable.Range (0, 3).Select (i => i == mark), qualities.Select (q => q.activeSelf));
		}
		GameObject[] controls = { menu.steringActive, menu.butonactive, menu.tiltactive };
		string[] controlButtons = { "steering", "button", "tilt" };
		for (int i = 0; i < 3; i++) {
			Run (controlButtons [i]);
			Assert.Equal (Enumerable.Range (0, 3).Select (j => j == i), controls.Select (c => c.activeSelf));
		}
	}

	[Fact]
	public void LevelButtonOpensItsTruckOnlyWhenUnlocked () {
		Program.LoadScene (0);
		// Level 3's lock is shown, so Program.Command drops the click before it reaches the menu.
		Run ("level3");
		Assert.True (menu.mainpanel.activeSelf && !menu.GaragePanel.activeSelf);
		Run ("level1");
		Assert.True (menu.GaragePanel.activeSelf && menu.Go.activeSelf && menu.cars [0].activeSelf);
		Assert.False (menu.nextcar.activeSelf || menu.prevCar.activeSelf);
		PlayerPrefs.SetInt ("level3", 1);
		Run ("back", "play");
		Assert.True (menu.GaragePanel.activeSelf && menu.cars [4].activeSelf);
		Assert.Equal (new[] { false, false, false, true }, menu.levellocks.Take (4).Select (l => l.activeSelf));
	}

	[Fact]
	public void GoStartsTheLevelOnlyWithItsTruckBought () {
		Program.LoadScene (0);
		Run ("level1", "GOwork");
		Assert.True (menu.levelPanels [0].activeSelf && menu.loadingText [0].activeSelf);
		Assert.Equal (1, Count ("admob: showInterstitial"));
		Run ("wait 5");
		Assert.Equal ("level1", SceneManager.GetActiveScene ().name);
		// The second truck isn't bought, so GOwork leaves the menu in the garage even after five
		// seconds.
		Run ("enter finish", "menu", "level2", "GOwork", "wait 5");
		Assert.Equal ("menu", SceneManager.GetActiveScene ().name);
		Assert.True (menu.GaragePanel.activeSelf && menu.cars [1].activeSelf);
	}

	[Fact]
	public void RateAndPolicyAreTickedTwoSecondsAfterOpening () {
		Program.LoadScene (0);
		// The links open at once, but the ticks are saved only once 16 more frames, two seconds,
		// have passed.
		Run ("rateus", "privacypolicy");
		Assert.Equal (1, Count ("Application.OpenURL https://play.google.com/store/apps/details?id=com.example.game"));
		Assert.Equal (1, Count ("Application.OpenURL https://studio.example/p/privacy-policy.html"));
		Assert.Equal (0, PlayerPrefs.GetInt ("RateTick"));
		Run ("wait 2");
		Assert.Equal (1, PlayerPrefs.GetInt ("RateTick"));
		Assert.Equal (1, PlayerPrefs.GetInt ("PolicyTick"));
	}

	[Fact]
	public void OnMainShowsTheLoadingPanelForFiveSeconds () {
		GuiManager.onMain = true;
		Program.LoadScene (0);
		Assert.True (menu.loadingPanel.activeSelf);
		Assert.Equal (1, Count ("admob: showInterstitial"));
		Assert.Equal (0, Count ("QualitySettings.SetQualityLevel 0"));
		// 32 frames are not enough; the eight frames of wait 1 pass the five seconds and hide the
		// panel.
		Run ("wait 4");
		Assert.True (menu.loadingPanel.activeSelf);
		Run ("wait 1");
		Assert.False (menu.loadingPanel.activeSelf);
	}

	[Fact]
	public void IsnextGoesStraightToTheGarageOfTheHighestLevel () {
		GuiManager.isnext = true;
		PlayerPrefs.SetInt ("level4", 1);
		Program.LoadScene (0);
		Assert.True (menu.GaragePanel.activeSelf && menu.Go.activeSelf && menu.cars [3].activeSelf);
		Assert.False (menu.mainpanel.activeSelf);
	}

	/// <summary>
	/// The prefs are set after the load's first frame, so the menu picks them up during the eight
	/// frames of wait 1.
	/// </summary>
	[Fact]
	public void PaidFlagsHideTheirButtonsAndUnlockAllLevels () {
		Program.LoadScene (0);
		PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		PlayerPrefs.SetInt ("UNLOCKLEVELS", 1);
		Run ("wait 1");
		Assert.False (menu.removeaddButton.activeSelf || menu.unlockmissionbutton.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("level20"));
		Assert.DoesNotContain (menu.levellocks, l => l.activeSelf);
	}
}
