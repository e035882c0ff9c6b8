/*
 * Checks the game scenes end to end: each test types button names into Player through Play, then
 * reads g_root's static fields, whether named objects are shown, their local positions and the
 * lines printed. g_root's fields, PlayerPrefs and Screen are static and outlive a test, so each
 * test first calls Play.NewGame, which loads Title and presses PushStartBt. Play.Set overwrites
 * fields only after that reset. Player.Build lays a scene out with output silenced, so printed
 * text holds the scene line and what Start and later calls print.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Game
{
	[Fact]
	public void OpeningRebuildsTheSharedState() {
		// Set comes after NewGame so the chosen values replace the ones the new game set;
		// reloading Game_01 then lets each script's Start lay the views out from them.
		Play.NewGame();
		Play.Set("ichi=25 item_a=2 item_b=2 item_c=1 item_g=1 item_k=2 se_on=1 save_on=1");
		g_root.dial_f[0] = 3;

		// The objects are made silently, so printed holds the scene line and Start's output, such
		// as the dial pictures and the sound toggle checked below.
		string printed = Play.Press("scene Game_01");

		Assert.Equal("(-4000, 3000, 0)", Play.At("AllMap"));
		Assert.False(Play.Shown("BtLeft"));
		Assert.True(Play.Shown("BtDown"));
		foreach (string shown in new[] { "UseKaeru", "UseKaeruMini2", "UseBanana", "LeftDown01", "RightDown04", "ItemICon_C", "ItemICon_G", "DoorOpen" }) {
			Assert.True(Play.Shown(shown), shown);
		}
		foreach (string hidden in new[] { "ItemICon_A", "Kaeru", "Driver", "StarG", "StarGMini", "UseIta", "UseSurippa" }) {
			Assert.False(Play.Shown(hidden), hidden);
		}
		Assert.Contains("ButtonDial_Fa shows Dial_Fa_Pic3\nButtonDial_Fb shows Dial_Fb_Pic0", printed);
		Assert.Contains("volume 0\nSeText reads ♪-OFF", printed);
		// save_on was set to 1 above, so the test expects loading the scene to clear it.
		Assert.Equal(0, g_root.save_on);
	}

	[Fact]
	public void WalkingFollowsTheArrows() {
		Play.NewGame();
		Assert.False(Play.Shown("BtDown"));

		// MoveLeft is expected to take ichi from 1 to 24, matching the move_l of 24 that a new
		// game sets in Title.NewGameResetsEveryValue.
		Play.Press("MoveLeft");
		Assert.Equal(24, g_root.ichi);
		Assert.Equal("(-3000, 3000, 0)", Play.At("AllMap"));
		// c10005_saru is a spot tap, not a move; it lands on view 6 as in the theory below, with
		// both side arrows expected hidden there.
		Play.Press("MoveLeft", "MoveLeft", "c10005_saru");
		Assert.Equal(6, g_root.ichi);
		Assert.False(Play.Shown("BtLeft") || Play.Shown("BtRight"));
		Play.Press("MoveDown", "MoveLeft");
		Assert.Equal(1, g_root.ichi);
		Assert.Equal("(0, 0, 0)", Play.At("AllMap"));
		Assert.True(Play.Shown("BtLeft") && Play.Shown("BtRight"));
	}

	/// <summary>
	/// Each row starts a fresh game, applies state with Play.Set and taps one spot; rows sharing a
	/// spot show its conditions, e.g. c10007_LeftUp stays at 1 with nothing set, gives 8 with
	/// item_b=2, 9 when pass_f=1 is added and 10 when item_j=1 is added too.
	/// </summary>
	[Theory]
	[InlineData("c10001_bousi", "", 2)]
	[InlineData("c10001_bousi", "item_j=2", 1)]
	[InlineData("c10001_door", "", 4)]
	[InlineData("c10002_senaka", "", 3)]
	[InlineData("c10005_saru", "", 6)]
	[InlineData("c10005_4tana", "", 7)]
	[InlineData("c10005_hondana", "", 16)]
	[InlineData("c10005_hondana", "item_c=2", 17)]
	[InlineData("c10007_LeftUp", "", 1)]
	[InlineData("c10007_LeftUp", "item_b=2", 8)]
	[InlineData("c10007_LeftUp", "item_b=2 pass_f=1", 9)]
	[InlineData("c10007_LeftUp", "item_b=2 pass_f=1 item_j=1", 10)]
	[InlineData("c10007_RightUp", "", 1)]
	[InlineData("c10007_RightUp", "item_b=2", 11)]
	[InlineData("c10007_LeftDown", "", 12)]
	[InlineData("c10007_LeftDown", "pass_a=1", 13)]
	[InlineData("c10007_RightDown", "", 14)]
	[InlineData("c10007_RightDown", "pass_b=1", 15)]
	[InlineData("c10016_hondana", "", 18)]
	[InlineData("c10017_Up", "", 20)]
	[InlineData("c10017_Down", "", 21)]
	[InlineData("c10019_Open", "", 17)]
	[InlineData("c10022_Gaban", "", 23)]
	[InlineData("c10024_Tables", "", 25)]
	[InlineData("c10024_Dolls", "", 40)]
	[InlineData("c10024_3Tana", "", 35)]
	[InlineData("c10025_Kaeru", "", 26)]
	[InlineData("c10025_Bane", "", 29)]
	[InlineData("c10025_Bane", "pass_d=1", 30)]
	[InlineData("c10025_Bane", "pass_d=1 item_b=1", 31)]
	[InlineData("c10025_Bousi", "", 32)]
	[InlineData("c10025_Bousi", "item_e=2", 33)]
	[InlineData("c10025_Bousi", "item_e=2 pass_c=1", 34)]
	public void ASpotChangesTheViewByItsConditions(string spot, string state, int view) {
		Play.NewGame();
		// An empty state sets nothing, since Set splits with RemoveEmptyEntries.
		Play.Set(state);

		Play.Press(spot);

		Assert.Equal(view, g_root.ichi);
	}

	/// <summary>
	/// Each row taps an item's spot on a fresh game and expects the item at 1, its icon shown, the
	/// object named in field hidden and ItemUpWindow moved to that item's zoom place.
	/// </summary>
	[Theory]
	[InlineData("c10037_Kaeru", "item_a", "ItemICon_A", "Kaeru", "(1000, 0, 0)")]
	[InlineData("c10030_Banana", "item_b", "ItemICon_B", "", "(2000, 0, 0)")]
	[InlineData("c10011_Driver", "item_c", "ItemICon_C", "Driver", "(3000, 0, 0)")]
	[InlineData("c10028_Minikey", "item_e", "ItemICon_E", "MiniKey", "(5000, 0, 0)")]
	[InlineData("c10034_StarF", "item_f", "ItemICon_F", "StarF", "(6000, 0, 0)")]
	[InlineData("c10003_star_g", "item_g", "ItemICon_G", "StarGMini", "(7000, 0, 0)")]
	[InlineData("c10013_StarH", "item_h", "ItemICon_H", "StarH", "(8000, 0, 0)")]
	[InlineData("c10015_StarI", "item_i", "ItemICon_I", "StarI", "(11000, 0, 0)")]
	[InlineData("c10009_Surippa", "item_j", "ItemICon_J", "", "(12000, 0, 0)")]
	public void PickingUpShowsAndZoomsTheItem(string spot, string item, string icon, string field, string zoom) {
		Play.NewGame();

		string printed = Play.Press(spot);

		Assert.StartsWith("sound sound01\n", printed);
		Assert.Equal(1, Play.Get(item));
		Assert.True(Play.Shown(icon));
		// An empty field passes by short-circuit, which matters because Play.Find throws when no
		// object has the name.
		Assert.True(field == "" || !Play.Shown(field));
		Assert.Equal(zoom, Play.At("ItemUpWindow"));
	}

	[Fact]
	public void ASecondTapTakesNothing() {
		// Driver is taken, held through Icon_C and spent on c10018_Tomegu, leaving item_c at 2 as
		// TheHeldItemIsUsedWhereItFits also expects.
		Play.NewGame("c10011_Driver", "Icon_C", "c10018_Tomegu");

		Assert.Equal("", Play.Press("c10011_Driver"));
		Assert.Equal(2, g_root.item_c);
	}

	/// <summary>
	/// Tapping an icon once holds it, with hand set to its number and the ItemICon_Waku frame on
	/// it; tapping the held icon again zooms. Icon_K's frame place repeats Icon_A's, and the zooms
	/// skip 9000 and 10000, which ThePauseMenu expects for CloseChoise and SaveGame.
	/// </summary>
	[Theory]
	[InlineData("Icon_A", 1, "(-340, -300, 0)", "(1000, 0, 0)")]
	[InlineData("Icon_B", 2, "(-232, -300, 0)", "(2000, 0, 0)")]
	[InlineData("Icon_C", 3, "(-124, -300, 0)", "(3000, 0, 0)")]
	[InlineData("Icon_D", 4, "(-15, -300, 0)", "(4000, 0, 0)")]
	[InlineData("Icon_E", 5, "(93, -300, 0)", "(5000, 0, 0)")]
	[InlineData("Icon_F", 6, "(-340, -408, 0)", "(6000, 0, 0)")]
	[InlineData("Icon_G", 7, "(-232, -408, 0)", "(7000, 0, 0)")]
	[InlineData("Icon_H", 8, "(-124, -408, 0)", "(8000, 0, 0)")]
	[InlineData("Icon_I", 9, "(-15, -408, 0)", "(11000, 0, 0)")]
	[InlineData("Icon_J", 10, "(93, -408, 0)", "(12000, 0, 0)")]
	[InlineData("Icon_K", 11, "(-340, -300, 0)", "(13000, 0, 0)")]
	public void AnIconHoldsThenZooms(string icon, int hand, string frame, string zoom) {
		Play.NewGame(icon);
		Assert.Equal(hand, g_root.hand);
		Assert.True(Play.Shown("ItemICon_Waku"));
		Assert.Equal(frame, Play.At("ItemICon_Waku"));
		// Holding alone is expected to leave ItemUpWindow at the origin.
		Assert.Equal("(0, 0, 0)", Play.At("ItemUpWindow"));

		Play.Press(icon);
		Assert.Equal(zoom, Play.At("ItemUpWindow"));
	}

	[Fact]
	public void TheHeldItemIsUsedWhereItFits() {
		// One run carries the state from item to item, so each step depends on the ones before it.
		Play.NewGame("Icon_B", "c10006_saru");
		Assert.Equal(2, g_root.item_b);
		Assert.True(Play.Shown("UseBanana") && Play.Shown("LeftDown01") && Play.Shown("RightDown04"));
		Assert.False(Play.Shown("ItemICon_Waku"));

		Play.Press("Icon_C", "c10018_Tomegu");
		Assert.Equal(new[] { 2, 1, 19 }, new[] { g_root.item_c, g_root.item_d, g_root.ichi });
		Assert.True(Play.Shown("ItemICon_D"));
		Assert.False(Play.Shown("Ita"));

		// item_a is 0 here, so this first pair is expected only to move to view 27; after
		// c10027_Ita the same pair sets item_a to 2, the view to 28 and save_on to 1, and shows
		// KaeruAnime.
		Play.Press("Icon_A", "c10026_Kaeru");
		Assert.Equal(new[] { 0, 27 }, new[] { g_root.item_a, g_root.ichi });
		Play.Press("Icon_D", "c10027_Ita");
		Assert.Equal(new[] { 2, 26 }, new[] { g_root.item_d, g_root.ichi });
		Assert.True(Play.Shown("UseIta"));
		Play.Press("Icon_A", "c10026_Kaeru");
		Assert.Equal(new[] { 2, 28, 1 }, new[] { g_root.item_a, g_root.ichi, g_root.save_on });
		Assert.True(Play.Shown("KaeruAnime") && Play.Shown("UseKaeru"));
		Assert.Equal("(-2000, 9000, 0)", Play.At("AllMap"));

		// Reloading Game_01 keeps g_root's static values, so play goes on from here with the views
		// rebuilt.
		Play.Press("scene Game_01", "Icon_E", "c10032_Minikey");
		Assert.Equal(new[] { 2, 33 }, new[] { g_root.item_e, g_root.ichi });

		Play.Press("Icon_J", "c10001_tori");
		Assert.Equal(new[] { 2, 1 }, new[] { g_root.item_j, g_root.item_k });
		Assert.True(Play.Shown("UseSurippa") && Play.Shown("ItemICon_K") && Play.Shown("Serifu002"));

		Play.Press("Icon_K", "c10004_keyhole");
		Assert.Equal(new[] { 2, 1, 0 }, new[] { g_root.item_k, g_root.ichi, g_root.move_l });
		Assert.True(Play.Shown("DoorAnime") && Play.Shown("DoorOpen"));
		Assert.Equal("(0, 7500, 0)", Play.At("AllMap"));
	}

	[Fact]
	public void AnotherItemHeldDoesNothing() {
		Play.NewGame("Icon_C");

		// With Icon_C held, none of these spots takes its own item: nothing is printed and hand
		// stays 3.
		Assert.Equal("", Play.Press("c10006_saru", "c10004_keyhole", "c10032_Minikey", "c10027_Ita"));
		Assert.Equal(new[] { 0, 0, 0, 3 }, new[] { g_root.item_b, g_root.item_k, g_root.item_e, g_root.hand });
	}

	/// <summary>
	/// Play.Taps expands each name*N into N presses, so the first row is 9 + 7 + 6 dial taps plus
	/// kettei, 23 presses in all; the drawer row is expected to play sound14 where the others play
	/// sound07.
	/// </summary>
	[Theory]
	[InlineData("c10012_A1*9 c10012_A2*7 c10012_A3*6 c10012_kettei", "pass_a", 13)]
	[InlineData("c10014_Ba c10014_Bc*2 c10014_kettei", "pass_b", 15)]
	[InlineData("c10033_C2*4 c10033_C3*2 c10033_C4 c10033_C5*3 c10033_kettei", "pass_c", 34)]
	[InlineData("c10029_bt_B c10029_bt_A c10029_bt_N c10029_bt_A c10029_bt_N c10029_bt_A c10029_kettei", "pass_d", 30)]
	[InlineData("c10024_3Tana c10035_Middle c10035_Top c10035_Bottom c10035_Top c10035_Bottom c10035_Top", "pass_e", 37)]
	public void APuzzleOpensOnItsAnswer(string answer, string pass, int view) {
		Play.NewGame();

		string printed = Play.Press(Play.Taps(answer));

		Assert.Equal(1, Play.Get(pass));
		Assert.Equal(view, g_root.ichi);
		Assert.Contains(pass == "pass_e" ? "sound sound14" : "sound sound07", printed);
	}

	/// <summary>
	/// Each row differs from its right answer above by one tap: A3 five times not six, Bc once not
	/// twice, C5 twice not three times, and bt_E in place of the second bt_A.
	/// </summary>
	[Theory]
	[InlineData("c10012_A1*9 c10012_A2*7 c10012_A3*5 c10012_kettei")]
	[InlineData("c10014_Ba c10014_Bc c10014_kettei")]
	[InlineData("c10033_C2*4 c10033_C3*2 c10033_C4 c10033_C5*2 c10033_kettei")]
	[InlineData("c10029_bt_B c10029_bt_A c10029_bt_N c10029_bt_E c10029_bt_N c10029_bt_A c10029_kettei")]
	public void AWrongAnswerBuzzesAndOpensNothing(string answer) {
		Play.NewGame();

		string printed = Play.Press(Play.Taps(answer));

		Assert.EndsWith("sound sound08\n", printed);
		Assert.Equal(1, g_root.ichi);
		Assert.Equal(0, g_root.pass_a + g_root.pass_b + g_root.pass_c + g_root.pass_d);
	}

	[Fact]
	public void TheDialsTurnRoundToZero() {
		// Contains only proves that each Pic0 was printed at some point during the ten A1, three
		// Ba and five C1 taps.
		Play.NewGame();

		string printed = Play.Press(Play.Taps("c10012_A1*10 c10014_Ba*3 c10033_C1*5"));

		Assert.Contains("ButtonDial_A0 shows Dial_A_Pic0\n", printed);
		Assert.Contains("ButtonDial_Ba shows Dial_Ba_Pic0\n", printed);
		Assert.Contains("ButtonDial_C0 shows Dial_C_Pic0\n", printed);
	}

	[Fact]
	public void LettersAndDrawersForgetTheirTaps() {
		// A wrong tap followed by kettei is expected to be forgotten, so the full answer typed
		// next still sets pass_d.
		Play.NewGame(Play.Taps("c10029_bt_B c10029_kettei c10029_bt_B c10029_bt_A c10029_bt_N c10029_bt_A c10029_bt_N c10029_bt_A c10029_kettei"));
		Assert.Equal(1, g_root.pass_d);

		// Leaving through c10024_Tables and c10025_Bane is expected to drop the stray bt_B too.
		Play.NewGame(Play.Taps("c10029_bt_B c10024_Tables c10025_Bane c10029_bt_B c10029_bt_A c10029_bt_N c10029_bt_A c10029_bt_N c10029_bt_A c10029_kettei"));
		Assert.Equal(1, g_root.pass_d);

		// The drawer answer has no kettei tap; here it follows wrong taps and still ends the run,
		// so pass_e is expected to open.
		Play.NewGame(Play.Taps("MoveLeft c10024_3Tana c10035_Top c10035_Bottom c10035_Middle c10035_Top c10035_Bottom c10035_Top c10035_Bottom c10035_Top"));
		Assert.Equal(1, g_root.pass_e);

		// MoveDown in the middle of the answer is expected to forget it, leaving pass_e at 0 on
		// view 36.
		Play.NewGame(Play.Taps("MoveLeft c10024_3Tana c10035_Middle c10035_Top c10035_Bottom c10035_Top c10035_Bottom MoveDown c10024_3Tana c10035_Top"));
		Assert.Equal(0, g_root.pass_e);
		Assert.Equal(36, g_root.ichi);
	}

	[Fact]
	public void TheStarDialOpensOnThreeFourOneTwo() {
		Play.NewGame("Icon_H", "c10008_Fa", "Icon_I", "c10008_Fb", "Icon_F", "c10008_Fc", "Icon_G");
		Assert.Equal(0, g_root.pass_f);

		string printed = Play.Press("c10008_Fd");

		Assert.Contains("sound sound14", printed);
		Assert.Equal(new[] { 1, 9, 1 }, new[] { g_root.pass_f, g_root.ichi, g_root.save_on });
		Assert.True(Play.Shown("StarAnime"));
		Assert.False(Play.Shown("BtDown"));
		Assert.Equal("(0, 9000, 0)", Play.At("AllMap"));
	}

	[Fact]
	public void AStarIsTakenBackByTappingIt() {
		// Only F sits in Fc while G is held; tapping Fc is expected to give F back (item_f 1,
		// dial_f[2] 0) and keep hand on 7.
		Play.NewGame("Icon_F", "c10008_Fc", "Icon_G");

		string printed = Play.Press("c10008_Fc");

		Assert.Equal("sound sound12\nButtonDial_Fc shows Dial_Fc_Pic0\nItemICon_F shown\n", printed);
		Assert.Equal(new[] { 1, 0, 7 }, new[] { g_root.item_f, g_root.dial_f[2], g_root.hand });
	}

	[Theory]
	[InlineData("c10001_tori", "", "Serifu001")]
	[InlineData("c10001_tori", "item_j=2", "Serifu002")]
	[InlineData("c10022_tori", "", "Serifu005")]
	[InlineData("c10022_tori", "pass_d=1", "Serifu004")]
	[InlineData("c10022_tori", "pass_d=1 pass_b=1 item_j=2", "Serifu003")]
	public void TheBirdHintsAtTheProgress(string bird, string state, string line) {
		Play.NewGame();
		Play.Set(state);

		Assert.Equal("sound sound04\n" + line + " shown\n", Play.Press(bird));
	}

	[Fact]
	public void ThePauseMenu() {
		// MoveLeft puts ichi at 24 so SaveGame has a known value to store.
		Play.NewGame("MoveLeft");

		Assert.Equal("volume 0\nSeText reads ♪-OFF\n", Play.Press("seButton"));
		Assert.Equal("volume 1\nSeText reads ♪-ON\n", Play.Press("seButton"));
		Assert.Equal("ItemUpWindow at (9000, 0, 0)\n", Play.Press("CloseChoise"));
		Assert.Equal("ItemUpWindow at (0, 0, 0)\n", Play.Press("ContinueGame"));

		// PlayerPrefs is shared with other tests, so the key is cleared first and the 24 below can
		// only come from SaveGame.
		PlayerPrefs.SetInt("CHO_10_ichi", 0);
		Assert.Equal("sound sound05\nItemUpWindow at (10000, 0, 0)\n", Play.Press("SaveGame"));
		Assert.Equal(24, PlayerPrefs.GetInt("CHO_10_ichi"));
		Assert.Equal("ItemUpWindow at (0, 0, 0)\n", Play.Press("itemUPback"));
	}

	[Fact]
	public void NoSaveDuringAnAnimation() {
		// SaveGame at the door stores view 4; the key then shows DoorAnime, during which a second
		// SaveGame is expected to print nothing and keep the stored 4.
		Play.NewGame("c10001_door", "SaveGame", "Icon_K", "c10004_keyhole");

		Assert.Equal("", Play.Press("SaveGame"));
		Assert.Equal(4, PlayerPrefs.GetInt("CHO_10_ichi"));
	}

	[Fact]
	public void TheOpenDoorLeadsToTheEnding() {
		Play.NewGame();
		g_root.item_k = 2;
		Assert.EndsWith("scene Ending\n", Play.Press("c10001_door"));
		Assert.Equal(1, g_root.save_on);

		// Screen is static; the 1080 by 1920 defaults are put back before the assertion so a
		// failing check cannot leave later tests on a wide screen.
		Screen.width = 1920;
		Screen.height = 1080;
		g_root.item_k = 2;
		string wide = Play.Press("scene Game_02", "c10001_door");
		Screen.width = 1080;
		Screen.height = 1920;
		Assert.EndsWith("scene Ending_B\n", wide);
	}
}
