/*
 * Checks the title scene against g_root's static values and PlayerPrefs: a saved game enables
 * Continue and is read back, even from a second process, while a new game resets every value.
 * Progress brings a game to a known point to compare against, and wait runs frames to follow the
 * spawner's clones.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Title
{
	// the frog taken from the solved drawers, held, and the sound switched off
	const string Progress = "MoveLeft c10024_3Tana c10035_Middle c10035_Top c10035_Bottom c10035_Top c10035_Bottom c10035_Top c10037_Kaeru Icon_A seButton";

	[Fact]
	public void ContinueShowsOnceAGameIsSaved() {
		// PlayerPrefs outlives other tests, so the key is cleared before the title loads.
		PlayerPrefs.SetInt("CHO_10_d_check", 0);
		Play.Press("scene Title");
		Assert.False(Play.Shown("ContButton"));

		Play.NewGame("SaveGame", "scene Title");
		Assert.True(Play.Shown("ContButton"));
	}

	[Fact]
	public void NewGameResetsEveryValue() {
		Play.NewGame(Play.Taps(Progress));
		g_root.dial_f[2] = 1;
		g_root.pass_a = 1;

		string printed = Play.NewGame();

		Assert.Contains("sound sound01\nscene Game_01\n", printed);
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 0 }, new[] { g_root.item_a, g_root.hand, g_root.pass_a, g_root.pass_e, g_root.se_on, g_root.dial_f[2] });
		Assert.Equal(new[] { 5, 24, 0, 1 }, new[] { g_root.move_r, g_root.move_l, g_root.move_d, g_root.ichi });
		Assert.Equal("(0, 0, 0)", Play.At("AllMap"));
		Assert.False(Play.Shown("ItemICon_A"));
		Assert.True(Play.Shown("Kaeru"));
	}

	[Fact]
	public void AWideScreenPlaysGame02() {
		// Screen is static; the defaults are restored before the assertions so later tests keep
		// the tall screen.
		Screen.width = 1920;
		Screen.height = 1080;
		string newGame = Play.Press("scene Title", "PushStartBt");
		string continued = Play.Press("SaveGame", "scene Title", "LoadGame");
		Screen.width = 1080;
		Screen.height = 1920;

		Assert.Contains("scene Game_02", newGame);
		Assert.Contains("scene Game_02", continued);
	}

	[Fact]
	public void ContinueReadsBackTheSavedGame() {
		Play.NewGame(Play.Taps(Progress));
		Play.Press("SaveGame", "scene Title", "PushStartBt");
		// hand is set after the save; LoadGame is expected to bring it to 0 although the saved
		// game held Icon_A.
		g_root.hand = 1;

		string printed = Play.Press("scene Title", "LoadGame");

		Assert.Contains("sound sound01\nscene Game_01", printed);
		Assert.Equal(new[] { 1, 0, 1, 1, 37 }, new[] { g_root.item_a, g_root.hand, g_root.pass_e, g_root.se_on, g_root.ichi });
		Assert.True(Play.Shown("ItemICon_A"));
		Assert.Equal("SeText reads ♪-OFF", printed.Split('\n').Last(l => l.StartsWith("SeText")));
	}

	[Fact]
	public void ContinueHoldsAfterTheProgramIsStartedAgain() {
		// Each run is a separate dotnet process in a new temp folder, so PlayerPrefs.txt there
		// holds only what the first run saved; the folder is removed before the assertions.
		string folder = Directory.CreateTempSubdirectory().FullName;
		Play.Run(folder, "PushStartBt\nMoveLeft\nSaveGame\n");

		string printed = Play.Run(folder, "LoadGame\n");
		Directory.Delete(folder, true);

		Assert.StartsWith("scene Title\nContButton shown\nsound sound01\nscene Game_01\n", printed);
		Assert.Contains("AllMap at (-3000, 3000, 0)", printed);
	}

	[Fact]
	public void TigersFallFromARandomPlaceAndGo() {
		Play.Press("scene Title", "wait 59");
		Assert.DoesNotContain(SceneManager.objects, o => o.name.EndsWith("(Clone)"));

		string printed = Play.Press("wait 1");
		Vector3 place = Play.Find("ToraCreate").transform.position;
		GameObject tiger = SceneManager.objects.Single(o => o.name.EndsWith("(Clone)"));
		Assert.Contains(tiger.name, new[] { "Tora(Clone)", "Teldelin(Clone)" });
		Assert.InRange(place.x, -2.8f, 2.8f);
		Assert.Equal(tiger.name + " created at " + new Vector3(place.x, 5, 0) + "\n", printed);

		// Each Frame lowers a clone by 0.1 after Update, so the first goes from 4.9 to about -1.5
		// over these 64 frames; a second has appeared, and two frames later the first is expected
		// gone.
		Play.Press("wait 64");
		Assert.Contains(tiger, SceneManager.objects);
		Assert.Equal(2, SceneManager.objects.Count(o => o.name.EndsWith("(Clone)")));
		Play.Press("wait 2");
		Assert.DoesNotContain(tiger, SceneManager.objects);
	}
}
