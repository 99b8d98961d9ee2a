/*
 * Runs level scenes that Program builds and checks what the level scripts do as the truck drives
 * and meets triggers: coins and unlocks saved on finishing, which full-screen ad is shown, and
 * which ground particles show for the terrain under the truck. Run plays one frame per command.
 * Calls straight to SendMessage play no frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : SceneTest {

	// A first start of the menu, then level n as GOwork would load it.
	static void Level (int n) {
		Program.LoadScene (0);
		Program.LoadScene (n);
	}

	[Fact]
	public void FinishingALevelPaysAndUnlocksTheNext () {
		Program.LoadScene (0);
		Run ("level1", "GOwork", "wait 5");
		Assert.Equal ("level1", SceneManager.GetActiveScene ().name);
		Run ("enter finish");
		complete finish = Program.finish.GetComponent<complete> ();
		Assert.Equal (1, PlayerPrefs.GetInt ("level2"));
		// 200 is the first-start 100 coins plus the levelcoins of 100 that Program gives the
		// finish.
		Assert.Equal (200, PlayerPrefs.GetInt ("coin"));
		Assert.Equal (100, PlayerPrefs.GetInt ("abc"));
		Assert.True (finish.completePanel.activeSelf);
		Assert.DoesNotContain (finish.Buttons, b => b.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, Count ("admob: showBannerRelative 220x100 complete"));
		Assert.Equal (1, Count ("StartApp: showAd"));
		Run ("menu");
		Assert.Equal ("200", Program.menu.Coins.text);
		Assert.False (Program.menu.levellocks [1].activeSelf);
		// Level 2 opens the second truck, priced 100, so buy pays for it out of the 200 coins
		// before GOwork.
		Run ("level2", "buy", "GOwork", "wait 5");
		Assert.Equal ("level2", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void GroundUnderTheTruckPicksItsParticles () {
		Level (1);
		mudgeneration mud = Program.truck.GetComponent<mudgeneration> ();
		GameObject[] effects = { mud.grasparticels, mud.sandparticles, mud.waterparticle };
		// Layer 0 grass, 3 water, 2 sand, then layer 1 keeps the sand.
		foreach (var (drive, shown) in new[] { ("drive 25 25 0", 0), ("drive 75 75 0", 2), ("drive 25 75 0", 1), ("drive 75 25 0", 1) }) {
			Run (drive);
			Assert.Equal (Enumerable.Range (0, 3).Select (i => i == shown), effects.Select (e => e.activeSelf));
		}
		Assert.False (mud.PArticles1.activeSelf);
		Run ("drive 75 25 2");
		Assert.True (mud.PArticles1.activeSelf);
	}

	[Fact]
	public void EnteringTheCubeShowsTheOtherCube () {
		Level (1);
		GameObject othercube = Program.cube.GetComponent<textCubeActivator> ().othercube;
		Assert.False (othercube.activeSelf);
		Run ("enter cube");
		Assert.True (othercube.activeSelf);
	}

	[Fact]
	public void LevelRunsWithItsMarkerScripts () {
		Level (1);
		Run ("wait 1");
		// Call logs a script error by its exception's type name, so this check catches a standard
		// exception thrown in the eight frames of wait 1.
		Assert.Single (GameObject.FindObjectsOfType (typeof(raindrop)));
		Assert.Single (GameObject.FindObjectsOfType (typeof(showlevelLoadtext)));
		Assert.NotNull (Terrain.activeTerrain.GetComponent<EasyRoads3DTerrainID> ());
		Assert.DoesNotContain ("Exception", output.ToString ());
	}

	[Fact]
	public void LevelNumberComesFromTheSceneName () {
		Level (12);
		Run ("enter finish");
		Assert.Equal (1, PlayerPrefs.GetInt ("level13"));
		// Scene 20 is loaded without the menu, so the saved prefs stay, and finishing the last
		// level saves no level21.
		Program.LoadScene (20);
		Run ("enter finish");
		Assert.Equal (20, complete.levelno);
		Assert.Equal (0, PlayerPrefs.GetInt ("level21"));
	}

	[Fact]
	public void OneFullScreenAdPerLevelUnlessAdsAreBought () {
		Level (1);
		// With a Unity ad ready, finishing shows it instead of StartApp's, and a second finish in
		// the same level shows none.
		Advertisement.ready = true;
		Run ("enter finish", "enter finish");
		Assert.Equal (1, Count ("Advertisement.Show"));
		Assert.Equal (0, Count ("StartApp: showAd"));
		PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		Program.LoadScene (1);
		Run ("enter finish");
		Assert.Equal (1, Count ("Advertisement.Show"));
		Assert.Equal (0, Count ("StartApp: showAd"));
	}

	[Fact]
	public void OnlyThePlayerSetsOffTheTriggers () {
		Level (1);
		// The rock keeps the default tag Untagged, not the truck's Player.
		Collider rock = new GameObject ("rock").AddComponent<Collider> ();
		Program.finish.SendMessage ("OnTriggerEnter", rock);
		Program.cube.SendMessage ("OnTriggerEnter", rock);
		Assert.False (Program.finish.GetComponent<complete> ().completePanel.activeSelf);
		Assert.False (Program.cube.GetComponent<textCubeActivator> ().othercube.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("level2"));
	}

	[Fact]
	public void TiedLayersGiveTheLowerOne () {
		Level (1);
		mudgeneration mud = Program.truck.GetComponent<mudgeneration> ();
		Terrain.activeTerrain.terrainData = new TerrainData (new float[,,] { { { 0, 0, 0.5f, 0.5f } } }, new Vector3 (100, 0, 100));
		// The script reads the terrain in Start, so it starts again on the new one.
		Program.truck.SendMessage ("Start");
		Run ("drive 50 50 0");
		Assert.True (mud.sandparticles.activeSelf && !mud.waterparticle.activeSelf);
	}
}
