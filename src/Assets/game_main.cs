/*
 * Runs one scene of a room-escape game. Each view, item, puzzle and menu button calls a public
 * method here. Those methods read and write the static progress fields of g_root, then usually
 * call DisplayMap, which turns the view number g_root.ichi into an offset for the large AllMap
 * sheet and into the three move targets that decide which arrow buttons show. Item fields hold 0
 * before pickup, 1 while in the inventory and 2 once used, and g_root.hand holds the selected icon
 * (1 for A through 11 for K, 0 for none). Start rebuilds the scene from that shared state, and
 * SaveGame writes it to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Must sit on a GameObject that also carries at least 14 AudioSource components, because Start
/// reads them by index 0 to 13.
/// </summary>
public class game_main : MonoBehaviour {


	/// <summary>
	/// Packed value of the last confirmed dial set, rebuilt in each kettei method as a base-10
	/// number built from the dial digits.
	/// </summary>
	int chk = 0;


	/// <summary>
	/// Current digit of each of the three 0–9 dials of the A puzzle; ChangeDialA wraps 9 back to 0.
	/// </summary>
	public int[]  dial_a    = new int[3];
	/// <summary>
	/// Three dials of the B puzzle, each cycling 0, 1, 2.
	/// </summary>
	public int[]  dial_b    = new int[3];
	/// <summary>
	/// Five dials of the C puzzle, each cycling 0 to 4.
	/// </summary>
	public int[]  dial_c    = new int[5];

	public GameObject AllMap;
	public GameObject ItemUpWindow;
	public GameObject BtLeft;
	public GameObject BtRight;
	public GameObject BtDown;

	public GameObject Serifu001;
	public GameObject Serifu002;
	public GameObject Serifu003;
	public GameObject Serifu004;
	public GameObject Serifu005;

	public GameObject Kaeru;
	public GameObject UseKaeru;
	public GameObject UseKaeruMini1;
	public GameObject UseKaeruMini2;

	public GameObject UseBanana;
	public GameObject UseBananaMini;

	public GameObject Driver;

	public GameObject Ita;
	public GameObject UseIta;
	public GameObject UseItaMini1;
	public GameObject UseItaMini2;

	public GameObject MiniKey;

	public GameObject StarF;
	public GameObject StarG;
	public GameObject StarGMini;
	public GameObject StarH;
	public GameObject StarI;

	public GameObject UseSurippa;
	public GameObject DoorOpen;

	public GameObject StarAnime;
	public GameObject DoorAnime;

	public GameObject KaeruAnime;

	public GameObject LeftDown01;
	public GameObject LeftDown02;
	public GameObject LeftDown03;
	public GameObject LeftDown04;
	public GameObject RightDown01;
	public GameObject RightDown02;
	public GameObject RightDown03;
	public GameObject RightDown04;

	public GameObject ButtonDial_Ba;
	public GameObject ButtonDial_Bb;
	public GameObject ButtonDial_Bc;

	public GameObject ButtonDial_Fa;
	public GameObject ButtonDial_Fb;
	public GameObject ButtonDial_Fc;
	public GameObject ButtonDial_Fd;

	public GameObject SeText;

	public GameObject ItemICon_A;
	public GameObject ItemICon_B;
	public GameObject ItemICon_C;
	public GameObject ItemICon_D;
	public GameObject ItemICon_E;
	public GameObject ItemICon_F;
	public GameObject ItemICon_G;
	public GameObject ItemICon_H;
	public GameObject ItemICon_I;
	public GameObject ItemICon_J;
	public GameObject ItemICon_K;
	public GameObject ItemICon_Waku;

	/// <summary>
	/// Letters typed on the A/B/N/E keypad, appended one per tap with no length limit; it is
	/// cleared on a wrong answer and whenever DisplayMap enters view 24 or 29.
	/// </summary>
	private string chk_m = "";
	/// <summary>
	/// Last six taps on the three-door cabinet, kept as a sliding window where each tap appends a
	/// letter and drops the first one; Z fills the unused places so the string is always six
	/// characters long.
	/// </summary>
	private string chk_p = "ZZZZZZ";

	AudioSource sound01;
	AudioSource sound02;
	AudioSource sound03;
	AudioSource sound04;
	AudioSource sound05;
	AudioSource sound06;
	AudioSource sound07;
	AudioSource sound08;
	AudioSource sound09;
	AudioSource sound10;
	AudioSource sound11;
	AudioSource sound12;
	AudioSource sound13;
	AudioSource sound14;

	/// <summary>
	/// Screen size is captured once in Start, and c10001_door compares the two values to choose the
	/// ending scene.
	/// </summary>
	int width;
	int height;


// ダイアル ディスプレイ
public GameObject[]  ButtonDial_A = new GameObject[3];
/// <summary>
/// One sprite per digit 0–9, indexed by dial_a values.
/// </summary>
public Sprite[]     Dial_A_Pic    = new Sprite[10];

public GameObject[]  ButtonDial_C = new GameObject[5];
/// <summary>
/// One sprite per dial_c value 0–4, shared by all five C dials.
/// </summary>
public Sprite[]     Dial_C_Pic    = new Sprite[5];

public Sprite[]     Dial_Ba_Pic    = new Sprite[3];
public Sprite[]     Dial_Bb_Pic    = new Sprite[3];
public Sprite[]     Dial_Bc_Pic    = new Sprite[3];

/// <summary>
/// Sprites for the four F slots: index 0 shows an empty slot and 1–4 the star placed there (f, g,
/// h, i in that order), matching the values in g_root.dial_f.
/// </summary>
public Sprite[]     Dial_Fa_Pic    = new Sprite[5];
public Sprite[]     Dial_Fb_Pic    = new Sprite[5];
public Sprite[]     Dial_Fc_Pic    = new Sprite[5];
public Sprite[]     Dial_Fd_Pic    = new Sprite[5];


	// Use this for initialization
	void Start () {

		// The local dials are zeroed here, so the A, B and C puzzles start over each time the
		// scene loads; only the F slots are restored from g_root.
		width  = Screen.width;
		height = Screen.height;
		dial_a[0] = 0;
		dial_a[1] = 0;
		dial_a[2] = 0;
		dial_b[0] = 0;
		dial_b[1] = 0;
		dial_b[2] = 0;
		dial_c[0] = 0;
		dial_c[1] = 0;
		dial_c[2] = 0;
		dial_c[3] = 0;
		dial_c[4] = 0;

		// Only one touch is handled at a time, so two buttons cannot be pressed together.
		Input.multiTouchEnabled = false;

		// Arrows whose target is 0 are hidden before DisplayMap runs; DisplayMap repeats this
		// check after it sets the targets for the current view.
		if (g_root.move_l == 0) {
			BtLeft.SetActive(false);
		}
		if (g_root.move_r == 0) {
			BtRight.SetActive(false);
		}
		if (g_root.move_d == 0) {
			BtDown.SetActive(false);
		}

		DisplayMap();


//  アイテム表示 
		if (g_root.item_a == 1) {
			ItemICon_A.SetActive(true);
		}
		if (g_root.item_b == 1) {
			ItemICon_B.SetActive(true);
		}
		if (g_root.item_c == 1) {
			ItemICon_C.SetActive(true);
		}
		if (g_root.item_d == 1) {
			ItemICon_D.SetActive(true);
		}
		if (g_root.item_e == 1) {
			ItemICon_E.SetActive(true);
		}
		if (g_root.item_f == 1) {
			ItemICon_F.SetActive(true);
		}
		if (g_root.item_g == 1) {
			ItemICon_G.SetActive(true);
		}
		if (g_root.item_h == 1) {
			ItemICon_H.SetActive(true);
		}
		if (g_root.item_i == 1) {
			ItemICon_I.SetActive(true);
		}
		if (g_root.item_j == 1) {
			ItemICon_J.SetActive(true);
		}
		if (g_root.item_k == 1) {
			ItemICon_K.SetActive(true);
		}

//  アイテム使用表示 
		if (g_root.item_a == 2) {
			UseKaeru.SetActive(true);
			UseKaeruMini1.SetActive(true);
			UseKaeruMini2.SetActive(true);
		}

// フィールド表示
		if (g_root.item_a != 0) {
			Kaeru.SetActive(false);
		}
		// Using item B also reveals the eight LeftDown/RightDown objects, the same set c10006_saru
		// turns on.
		if (g_root.item_b == 2) {
			UseBanana.SetActive(true);

			UseBananaMini.SetActive(true);

			LeftDown01.SetActive(true);
			LeftDown02.SetActive(true);
			LeftDown03.SetActive(true);
			LeftDown04.SetActive(true);
			RightDown01.SetActive(true);
			RightDown02.SetActive(true);
			RightDown03.SetActive(true);
			RightDown04.SetActive(true);
		}
		if (g_root.item_c != 0) {
			Driver.SetActive(false);
		}

		if (g_root.item_d == 2) {
			UseIta.SetActive(true);
			UseItaMini1.SetActive(true);
			UseItaMini2.SetActive(true);
		}

		if (g_root.item_d != 0) {
			Ita.SetActive(false);
		}
		if (g_root.item_e != 0) {
			MiniKey.SetActive(false);
		}
		if (g_root.item_f != 0) {
			StarF.SetActive(false);
		}
		if (g_root.item_g != 0) {
			StarG.SetActive(false);
			StarGMini.SetActive(false);
		}
		if (g_root.item_h != 0) {
			StarH.SetActive(false);
		}
		if (g_root.item_i != 0) {
			StarI.SetActive(false);
		}
		if (g_root.item_j == 2) {
			UseSurippa.SetActive(true);
		}
		if (g_root.item_k == 2) {
			DoorOpen.SetActive(true);
		}

		// Each F slot image is taken from g_root.dial_f; a value outside 0–4 would index past the
		// five sprites.
		ButtonDial_Fa.GetComponent<Image>().sprite = Dial_Fa_Pic[g_root.dial_f[0]];
		ButtonDial_Fb.GetComponent<Image>().sprite = Dial_Fb_Pic[g_root.dial_f[1]];
		ButtonDial_Fc.GetComponent<Image>().sprite = Dial_Fc_Pic[g_root.dial_f[2]];
		ButtonDial_Fd.GetComponent<Image>().sprite = Dial_Fd_Pic[g_root.dial_f[3]];


		// se_on 1 means muted: the global listener volume is 0 and the label reads OFF.
		if (g_root.se_on == 1) {
			AudioListener.volume = 0;
			SeText.GetComponent<Text>().text = "♪-OFF";

		}else {
			AudioListener.volume = 1;
			SeText.GetComponent<Text>().text = "♪-ON";

		}


		// Saving is re-enabled on every load, because the animations and the ending set save_on to
		// 1 to block SaveGame.
		g_root.save_on = 0;


		// Sources are taken in component order, so sound01 is the first AudioSource on this object
		// and sound14 the fourteenth; fewer than fourteen throws an index error here.
		AudioSource[] sources = GetComponents<AudioSource>();
		sound01 = sources[0];
		sound02 = sources[1];
		sound03 = sources[2];
		sound04 = sources[3];
		sound05 = sources[4];
		sound06 = sources[5];
		sound07 = sources[6];
		sound08 = sources[7];
		sound09 = sources[8];

		sound10 = sources[9];

		sound11 = sources[10];
		sound12 = sources[11];
		sound13 = sources[12];
		sound14 = sources[13];
	}
	
	// Update is called once per frame
	void Update () {
	}



	// 背面戻る
	public  void  itemUPback() {
		// Moving the window strip back to x 0 closes any item or menu panel; ContinueGame does the
		// same.
		ItemUpWindow.transform.localPosition = new Vector3(     0,0, 0);
	}



// ツール　オペレーション
// 10001_tori
	public  void  c10001_tori() {
		// Hand 10 is item J selected. Using it sets J to 2, hands out item K at once and slides
		// the window to x 13000, the panel Icon_K also opens for K.
		if (g_root.hand== 10) {
			sound01.PlayOneShot(sound01.clip);
			g_root.item_j       = 2;
			g_root.hand= 0;
			ItemICon_Waku.SetActive (false);
			ItemICon_J.SetActive (false);

			UseSurippa.SetActive (true);
			g_root.item_k       = 1;
			ItemICon_K.SetActive (true);

			ItemUpWindow.transform.localPosition = new Vector3(
				13000,
				0,
				0);
			// s_cnt is set to 50 each time a Serifu line is shown, and the move buttons zero it.
			g_root.s_cnt= 50;
			Serifu002.SetActive (true);

		}else {
			// Without J selected, a line is shown instead: Serifu001 before J has been used,
			// Serifu002 after.
			g_root.s_cnt= 50;
			sound04.PlayOneShot(sound04.clip);

			if (g_root.item_j != 2) {
				Serifu001.SetActive (true);
			}else {
				Serifu002.SetActive (true);
			}

		}

	}

// 10001_bousi
	public  void  c10001_bousi() {

		// This view is reachable only until J is used (item_j 2); after that the tap does nothing.
		if (g_root.item_j != 2) {
			g_root.ichi= 2;
			DisplayMap ();
		}

	}

// 10001_door
	public  void  c10001_door() {

		// With K used, saving is blocked and an ending scene loads. For example, 1080×1920 gives
		// 1728, not above 1920, so Ending loads; 1536×2048 gives 2457.6, above 2048, so Ending_B
		// loads. Without K, the tap shows view 4.
		if (g_root.item_k == 2) {
			g_root.save_on = 1;

			if(width * 1.6f > height){
				SceneManager.LoadScene("Ending_B");
			}
			else{
				SceneManager.LoadScene("Ending");
			}
		}else {
			g_root.ichi= 4;
			DisplayMap ();
		}
	}

// 10002_senaka
	public  void  c10002_senaka() {
		// Plain navigation taps like this one only set the view number and redraw.
		g_root.ichi= 3;
		DisplayMap ();

	}

// 10003_star_g
	public  void  c10003_star_g() {
		// Pickup runs only while item_g is 0, so a tap after pickup does nothing; the window jumps
		// to G's panel at x 7000.
		if (g_root.item_g == 0) {
			sound01.PlayOneShot(sound01.clip);
			g_root.item_g       = 1;
			StarG.SetActive (false);
			StarGMini.SetActive (false);

			ItemICon_G.SetActive (true);
			ItemUpWindow.transform.localPosition = new Vector3(
				7000,
				0,
				0);
		}
	}

// 10004_keyhole
	public  void  c10004_keyhole() {
		// Hand 11 (K selected) opens the door. All three move targets are cleared and the map
		// moves to the door frame at y 7500. ichi becomes 1 but DisplayMap is not called, so the
		// door frame stays on screen until the next redraw.
		if (g_root.hand== 11) {
			sound03.PlayOneShot(sound03.clip);
			g_root.item_k       = 2;
			g_root.hand= 0;

			g_root.move_r= 0;
			g_root.move_l= 0;
			g_root.move_d= 0;
			g_root.save_on = 1;
			BtDown.SetActive (false);
			ItemICon_Waku.SetActive (false);
			ItemICon_K.SetActive (false);

			AllMap.transform.localPosition = new Vector3(0, 7500, 0);
			DoorAnime.SetActive (true);
			DoorOpen.SetActive (true);

			g_root.ichi= 1;
		}
	}



// 10005_saru
	public  void  c10005_saru() {
		g_root.ichi= 6;
		DisplayMap ();
	}

// 10005_4tana
	public  void  c10005_4tana() {
		g_root.ichi= 7;
		DisplayMap ();
	}

// 10005_hondana
	public  void  c10005_hondana() {

		// Once C has been used at the fastener (item_c 2), the shelf opens straight to view 17
		// with a sound.
		if (g_root.item_c == 2) {
			sound10.PlayOneShot(sound10.clip);
			g_root.ichi= 17;
		}else {
			g_root.ichi= 16;
		}
		DisplayMap ();
	}



// 10006_saru
	public  void  c10006_saru() {
		// Hand 2 uses B here; its state 2 is what c10007_LeftUp and c10007_RightUp check before
		// they open their views.
		if (g_root.hand== 2) {
			sound03.PlayOneShot(sound03.clip);
			g_root.item_b       = 2;
			g_root.hand= 0;
			ItemICon_Waku.SetActive (false);
			ItemICon_B.SetActive (false);
			UseBanana.SetActive (true);

			UseBananaMini.SetActive (true);

			LeftDown01.SetActive (true);
			LeftDown02.SetActive (true);
			LeftDown03.SetActive (true);
			LeftDown04.SetActive (true);
			RightDown01.SetActive (true);
			RightDown02.SetActive (true);
			RightDown03.SetActive (true);
			RightDown04.SetActive (true);

		}
	}

// 10007_LeftUp
	public  void  c10007_LeftUp() {
		// Blocked with a sound until B is used. Otherwise the view is 10 if J was ever picked up,
		// else 9 if the F slots were solved, else 8; the J check wins when both hold.
		if (g_root.item_b != 2) {
			sound09.PlayOneShot(sound09.clip);
		}else {
			g_root.ichi= 8;
			sound10.PlayOneShot(sound10.clip);

			if (g_root.item_j != 0) {
				g_root.ichi= 10;
			}else if (g_root.pass_f == 1) {
				g_root.ichi= 9;
			}

			DisplayMap ();
		}
	}

// 10007_LeftDown
	public  void  c10007_LeftDown() {
		// pass_a, set by c10012_kettei, chooses between the solved view 13 and the puzzle view 12.
		if (g_root.pass_a == 0) {
			g_root.ichi= 12;
		}else {
			sound10.PlayOneShot(sound10.clip);
			g_root.ichi= 13;
		}

		DisplayMap ();
	}

// 10007_RightDown
	public  void  c10007_RightDown() {
		// pass_b, set by c10014_kettei, chooses between view 15 and the dial view 14.
		if (g_root.pass_b == 0) {
			g_root.ichi= 14;
		}else {
			sound10.PlayOneShot(sound10.clip);
			g_root.ichi= 15;
		}

		DisplayMap ();
	}

// 10007_RightUp
	public  void  c10007_RightUp() {
		// Uses the same gate as c10007_LeftUp: this view opens only after B is used.
		if (g_root.item_b == 2) {
			sound10.PlayOneShot(sound10.clip);
			g_root.ichi= 11;
			DisplayMap ();
		}else {
			sound09.PlayOneShot(sound09.clip);
		}

	}

// 10009_Surippa
	public  void  c10009_Surippa() {
		// There is no state check here: every call sets item_j to 1 and shows view 10, the view
		// c10007_LeftUp picks from then on.
		sound01.PlayOneShot(sound01.clip);
		g_root.item_j       = 1;
		ItemICon_J.SetActive (true);
		ItemUpWindow.transform.localPosition = new Vector3(
			12000,
			0,
			0);

		g_root.ichi = 10;
		DisplayMap ();
	}

// 10011_Driver
	public  void  c10011_Driver() {
		// Same pickup pattern as the stars; the panel at x 3000 is the one Icon_C opens on a
		// second tap.
		if (g_root.item_c == 0) {
			sound01.PlayOneShot(sound01.clip);
			g_root.item_c= 1;
			Driver.SetActive (false);
			ItemICon_C.SetActive (true);

			ItemUpWindow.transform.localPosition = new Vector3(
				3000,
				0,
				0);
		}
	}

// 10013_StarH
	public  void  c10013_StarH() {
		// Pickup guard on item_h; the panel offset 8000 matches Icon_H.
		if (g_root.item_h == 0) {
			sound01.PlayOneShot(sound01.clip);
			g_root.item_h       = 1;
			StarH.SetActive (false);
			ItemICon_H.SetActive (true);
			ItemUpWindow.transform.localPosition = new Vector3(
				8000,
				0,
				0);
		}
	}

// 10015_StarI
	public  void  c10015_StarI() {
		// Pickup guard on item_i; this item's panel is at x 11000, the same offset Icon_I uses.
		if (g_root.item_i == 0) {
			sound01.PlayOneShot(sound01.clip);
			g_root.item_i       = 1;
			StarI.SetActive (false);
			ItemICon_I.SetActive (true);
			ItemUpWindow.transform.localPosition = new Vector3(
				11000,
				0,
				0);

		}
	}

// 10016_hondana
	public  void  c10016_hondana() {
		g_root.ichi= 18;
		DisplayMap ();
	}

// 10017_Up
	public  void  c10017_Up() {
		g_root.ichi= 20;
		DisplayMap ();
	}

// 10017_Down
	public  void  c10017_Down() {
		g_root.ichi= 21;

		DisplayMap ();
	}

// 10018_Tomegu
	public  void  c10018_Tomegu() {

		// Hand 3 uses C here and trades it for D in one step: C becomes 2, D becomes 1, and the
		// window shows D's panel at x 4000 over view 19.
		if (g_root.hand== 3) {
			sound01.PlayOneShot(sound01.clip);
			g_root.hand= 0;
			g_root.item_c= 2;

			ItemICon_Waku.SetActive (false);
			ItemICon_C.SetActive (false);
			Ita.SetActive (false);

			g_root.item_d= 1;
			ItemICon_D.SetActive (true);

			ItemUpWindow.transform.localPosition = new Vector3(
				4000,
				0,
				0);

			g_root.ichi= 19;
			DisplayMap ();

		}
	}

// 10019_Open
	public  void  c10019_Open() {
		// Shows the opened view 17, the same one c10005_hondana uses once item_c is 2.
		sound10.PlayOneShot(sound10.clip);
		g_root.ichi= 17;
		DisplayMap ();
	}



// 10022_tori
	public  void  c10022_tori() {
		// Only the first matching case speaks: J used gives Serifu003, then an unsolved keypad
		// (pass_d 0) gives Serifu005, then unsolved B dials give Serifu004. With everything solved
		// and J unused, nothing happens.
		if (g_root.item_j == 2) {
			sound04.PlayOneShot(sound04.clip);
			g_root.s_cnt= 50;
			Serifu003.SetActive (true);
		}else  if (g_root.pass_d == 0) { 
			sound04.PlayOneShot(sound04.clip);
			g_root.s_cnt= 50;
			Serifu005.SetActive (true);
		}else if (g_root.pass_b == 0) {
			sound04.PlayOneShot(sound04.clip);
			g_root.s_cnt= 50;
			Serifu004.SetActive (true);
		}
	}


// 10022_Gaban
	public  void  c10022_Gaban() {
		g_root.ichi= 23;
		DisplayMap ();
	}

// 10024_Tables
	public  void  c10024_Tables() {
		g_root.ichi= 25;
		DisplayMap ();
	}

// 10024_Dolls
	public  void  c10024_Dolls() {
		g_root.ichi= 40;
		DisplayMap ();
	}

// 10024_3Tana
	public  void  c10024_3Tana() {
		g_root.ichi= 35;
		DisplayMap ();
	}



// 10025_Kaeru
	public  void  c10025_Kaeru() {
		g_root.ichi= 26;
		DisplayMap ();
	}
// 10025_Bane
	public  void  c10025_Bane() {
		// Later checks override earlier ones: the base view is 29, then 30 once the keypad is
		// solved, and 31 whenever B has been taken, even if pass_d is also 1.
		g_root.ichi= 29;
		if (g_root.pass_d == 1) {
			sound10.PlayOneShot(sound10.clip);
			g_root.ichi= 30;
		}
		if (g_root.item_b != 0) {
			g_root.ichi= 31;
		}
		DisplayMap ();
	}
// 10025_Bousi
	public  void  c10025_Bousi() {
		// Same override order: view 32, then 33 if E was used, then 34 if the C dials are solved,
		// which wins over 33.
		g_root.ichi= 32;
		if (g_root.item_e == 2) {
			g_root.ichi= 33;
		}
		if (g_root.pass_c == 1) {
			sound10.PlayOneShot(sound10.clip);
			g_root.ichi= 34;
		}
		DisplayMap ();
	}

//  10026_Kaeru
	public  void  c10026_Kaeru() {
		// Two uses run in order. Hand 4 places D (item_d 2). Hand 1 places A only once D is in
		// place, and because the first branch clears hand, one tap cannot do both. The A branch
		// shows KaeruAnime at (-2000, 9000), blocks saving and sets ichi 28 without redrawing.
		if (g_root.hand== 4) {
			sound03.PlayOneShot(sound03.clip);
			g_root.item_d       = 2;
			g_root.hand= 0;
			ItemICon_Waku.SetActive (false);
			ItemICon_D.SetActive (false);
			UseIta.SetActive (true);
			UseItaMini1.SetActive (true);
			UseItaMini2.SetActive (true);

		}
		if (g_root.hand== 1 && g_root.item_d == 2) {
			sound03.PlayOneShot(sound03.clip);
			g_root.item_a       = 2;
			g_root.hand= 0;
			ItemICon_Waku.SetActive (false);
			ItemICon_A.SetActive (false);
			UseKaeru.SetActive (true);
			UseKaeruMini1.SetActive (true);
			UseKaeruMini2.SetActive (true);

			g_root.save_on = 1;
			BtDown.SetActive (false);

			AllMap.transform.localPosition = new Vector3(-2000,9000, 0);
			KaeruAnime.SetActive (true);

			g_root.ichi= 28;
		}

		// Until D is placed, each tap ends on view 27; once item_d is 2, including on the tap that
		// placed it, no redraw happens here.
		if (g_root.item_d != 2) {
			g_root.ichi= 27;
			DisplayMap ();

		}
	}



//  10026_Open
	public  void  c10026_Open() {
		// Reopens view 28 only after A was used.
		if (g_root.item_a == 2) {
			sound10.PlayOneShot(sound10.clip);
			g_root.ichi= 28;
			DisplayMap ();
		}
	}



//  10027_Ita
	public  void  c10027_Ita() {
		// Same D use as in c10026_Kaeru, but this one returns to view 26 afterwards.
		if (g_root.hand== 4) {
			sound03.PlayOneShot(sound03.clip);
			g_root.item_d       = 2;
			g_root.hand= 0;
			ItemICon_Waku.SetActive (false);
			ItemICon_D.SetActive (false);
			UseIta.SetActive (true);
			UseItaMini1.SetActive (true);
			UseItaMini2.SetActive (true);
			g_root.ichi= 26;

			DisplayMap ();

		}
	}



// 10028_Minikey
	public  void  c10028_Minikey() {

		// Pickup guard on item_e; the panel offset 5000 matches Icon_E.
		if (g_root.item_e == 0) {
			sound01.PlayOneShot(sound01.clip);
			g_root.item_e= 1;
			MiniKey.SetActive (false);
			ItemICon_E.SetActive (true);
			ItemUpWindow.transform.localPosition = new Vector3(
				5000,
				0,
				0);
		}
	}




// 10030_Banana
	public  void  c10030_Banana() {

		// There is no guard: each call sets item_b to 1 and shows view 31.
		sound01.PlayOneShot(sound01.clip);
		g_root.item_b       = 1;
		ItemICon_B.SetActive (true);
		ItemUpWindow.transform.localPosition = new Vector3(
			2000,
			0,
			0);

		g_root.ichi= 31;
		DisplayMap ();
	}


// 10032_Minikey
	public  void  c10032_Minikey() {

		// Hand 5 uses E. View 33 is the box view c10025_Bousi also picks once item_e is 2.
		if (g_root.hand== 5) {
			sound03.PlayOneShot(sound03.clip);
			g_root.item_e       = 2;
			g_root.hand= 0;

			ItemICon_Waku.SetActive (false);
			ItemICon_E.SetActive (false);

			g_root.ichi       = 33;
			DisplayMap ();


		}
	}

// 10034_StarF
	public  void  c10034_StarF() {
		if (g_root.item_f == 0) {
			sound01.PlayOneShot(sound01.clip);
			g_root.item_f       = 1;
			StarF.SetActive (false);
			ItemICon_F.SetActive (true);
			ItemUpWindow.transform.localPosition = new Vector3(
				6000,
				0,
				0);
		}
	}



// 10035_Top
	public  void  c10035_Top() {

		// Appending a letter and then cutting the first one keeps the last six taps. For example,
		// ZZZZZZ plus T gives ZZZZZZT, and Substring(1, 6) gives ZZZZZT. Only this Top tap tests
		// the code, so the accepted sequence must end on Top: M, T, B, T, B, T.
		sound10.PlayOneShot(sound10.clip);
		chk_p = chk_p + "T";
		chk_p = chk_p.Substring (1, 6);


		g_root.ichi= 36;

		// Once solved, Top always shows view 37; the sequence is checked only while pass_e is 0.
		if (g_root.pass_e == 1) {
			g_root.ichi= 37;
		}else if (chk_p == "MTBTBT") {
			sound14.PlayOneShot(sound14.clip);
			g_root.pass_e       = 1;
			g_root.ichi= 37;
		}

		DisplayMap ();
	}

// 10035_Middle
	public  void  c10035_Middle() {

		sound10.PlayOneShot(sound10.clip);

		// Middle and Bottom only record their letter and change the view; they never test the
		// code.
		chk_p = chk_p + "M";
		chk_p = chk_p.Substring (1, 6);

		g_root.ichi= 38;
		DisplayMap ();
	}

// 10035_Bottom
	public  void  c10035_Bottom() {

		sound10.PlayOneShot(sound10.clip);

		chk_p = chk_p + "B";
		chk_p = chk_p.Substring (1, 6);

		g_root.ichi= 39;
		DisplayMap ();
	}






// 10037_Kaeru
	public  void  c10037_Kaeru() {
		// Pickup guard on item_a; the panel at x 1000 is the one Icon_A opens.
		if (g_root.item_a == 0) {
			sound01.PlayOneShot(sound01.clip);
			g_root.item_a= 1;
			Kaeru.SetActive (false);

			ItemICon_A.SetActive (true);
			ItemUpWindow.transform.localPosition = new Vector3(
				1000,
				0,
				0);
		}
	}



/* アイテム背面ダイアル */

public  void  c10012_A1(){
		// The three A buttons differ only in the dial index they pass.
		ChangeDialA(0);
}

public  void  c10012_A2(){
		ChangeDialA(1);
}

public  void  c10012_A3(){
		ChangeDialA(2);
}

	/// <summary>
	/// Steps one dial through 0, 1 … 9 and back to 0, swaps its sprite to match and plays a click.
	/// The index must be 0–2.
	/// </summary>
	private  void  ChangeDialA(int dialNoA){
		if (dial_a[dialNoA] == 9) {
			dial_a[dialNoA] = 0;
		}else {
			dial_a[dialNoA] = dial_a[dialNoA] + 1;
		}
		ButtonDial_A [dialNoA].GetComponent<Image>().sprite = Dial_A_Pic[dial_a[dialNoA]];
		sound02.PlayOneShot(sound02.clip);
	}

	public  void  c10012_kettei(){
		// Digits pack left to right: dials 9, 7, 6 give 900 + 70 + 6 = 976, the accepted value.
		// Once pass_a is 1, even the right code plays the failure sound.
		chk = dial_a[0] * 100 + dial_a[1] * 10 + dial_a[2];
		if (chk == 976 && g_root.pass_a == 0) {
			sound07.PlayOneShot(sound07.clip);
			g_root.pass_a= 1;
			g_root.ichi= 13;
			DisplayMap ();

		} else {
			sound08.PlayOneShot(sound08.clip);

		}
	}


/* ロゴダイアル */

public  void  c10033_C1(){
		ChangeDialC(0);
	}

	public  void  c10033_C2(){
		ChangeDialC(1);
	}

	public  void  c10033_C3(){
		ChangeDialC(2);
	}

	public  void  c10033_C4(){
		ChangeDialC(3);
	}

	public  void  c10033_C5(){
		ChangeDialC(4);
	}

	/// <summary>
	/// Wraps each dial within 0–4 and shows Dial_C_Pic for the new value.
	/// </summary>
	private  void  ChangeDialC(int dialNoC){
		if (dial_c[dialNoC] == 4) {
			dial_c[dialNoC] = 0;
		}else {
			dial_c[dialNoC] = dial_c[dialNoC] + 1;
		}
		ButtonDial_C [dialNoC].GetComponent<Image>().sprite = Dial_C_Pic[dial_c[dialNoC]];
		sound02.PlayOneShot(sound02.clip);

	}

	public  void  c10033_kettei(){
		// Base-10 packing of five 0–4 digits. The value 4213 needs dials 0, 4, 2, 1, 3, because
		// the first dial is weighted 10000 and must stay 0.
		chk = dial_c[0] * 10000 + dial_c[1] * 1000 + dial_c[2] * 100 + dial_c[3] * 10 + dial_c[4];
		if (chk == 4213 && g_root.pass_c == 0) {
			sound07.PlayOneShot(sound07.clip);
			g_root.ichi= 34;
			g_root.pass_c= 1;

			DisplayMap ();
		} else {
			sound08.PlayOneShot(sound08.clip);
		}
	}

/* かもマーク */
	public  void  c10014_Ba(){
		// Each B dial cycles 0, 1, 2 with its own sprite set; the three handlers repeat this for
		// indexes 0, 1 and 2.
		if (dial_b[0] == 2) {
			dial_b[0] = 0;
		}else {
			dial_b[0] = dial_b[0] + 1;
		}

		ButtonDial_Ba.GetComponent<Image>().sprite = Dial_Ba_Pic[dial_b [0]];
		sound02.PlayOneShot(sound02.clip);
	}

	public  void  c10014_Bb(){
		if (dial_b[1] == 2) {
			dial_b[1] = 0;
		}else {
			dial_b[1] = dial_b[1] + 1;
		}
		ButtonDial_Bb.GetComponent<Image>().sprite = Dial_Bb_Pic[dial_b [1]];
		sound02.PlayOneShot(sound02.clip);
	}

	public  void  c10014_Bc(){
		if (dial_b[2] == 2) {
			dial_b[2] = 0;
		}else {
			dial_b[2] = dial_b[2] + 1;
		}
		ButtonDial_Bc.GetComponent<Image>().sprite = Dial_Bc_Pic[dial_b [2]];
		sound02.PlayOneShot(sound02.clip);
	}

	public  void  c10014_kettei(){
		// 102 means dials 1, 0, 2 (100 + 0 + 2).
		chk= dial_b [0]   * 100 + dial_b [1]   * 10 + dial_b [2];

		if (chk == 102 && g_root.pass_b == 0) {
			sound07.PlayOneShot(sound07.clip);
			g_root.ichi= 15;
			g_root.pass_b= 1;
			DisplayMap ();
		} else {
			sound08.PlayOneShot(sound08.clip);
		}
	}




/* ハカセダイアル */
	public  void  c10008_Fa(){

		// Slot 0 of the F panel. If the slot is empty (0), hand 6–9 places star f, g, h or i as
		// value 1–4 and marks that star used (2); other hands do nothing. If the slot is filled
		// (1–4), the star goes back to the inventory as 1 and the slot empties.
		switch(g_root.dial_f [0])
		{
		case 0:

			switch(g_root.hand){
			case 6:
				sound06.PlayOneShot(sound06.clip);
				g_root.item_f       = 2;
				g_root.hand= 0;

				g_root.dial_f[0]       = 1;
				ButtonDial_Fa.GetComponent<Image>().sprite = Dial_Fa_Pic[1];
				ItemICon_F.SetActive (false);
				ItemICon_Waku.SetActive (false);
				break;

			case 7:
				sound06.PlayOneShot(sound06.clip);
				g_root.item_g       = 2;
				g_root.hand= 0;

				g_root.dial_f[0]       = 2;
				ButtonDial_Fa.GetComponent<Image>().sprite = Dial_Fa_Pic[2];
				ItemICon_G.SetActive (false);
				ItemICon_Waku.SetActive (false);
				break;

			case 8:
				sound06.PlayOneShot(sound06.clip);
				g_root.item_h       = 2;
				g_root.hand= 0;

				g_root.dial_f[0]       = 3;
				ButtonDial_Fa.GetComponent<Image>().sprite = Dial_Fa_Pic[3];
				ItemICon_H.SetActive (false);
				ItemICon_Waku.SetActive (false);
				break;

			case 9:
				sound06.PlayOneShot(sound06.clip);
				g_root.item_i       = 2;
				g_root.hand= 0;

				g_root.dial_f[0]       = 4;
				ButtonDial_Fa.GetComponent<Image>().sprite = Dial_Fa_Pic[4];
				ItemICon_I.SetActive (false);
				ItemICon_Waku.SetActive (false);
				break;


			default:
				break;
			}
			break;

		case 1:

			// Taking a star back plays a different sound from placing one and makes the star
			// selectable again.
			sound12.PlayOneShot(sound12.clip);

			g_root.item_f= 1;
			g_root.dial_f[0]= 0;
			ButtonDial_Fa.GetComponent<Image>().sprite = Dial_Fa_Pic[0];
			ItemICon_F.SetActive (true);

			break;
		case 2:

			sound12.PlayOneShot(sound12.clip);

			g_root.item_g= 1;
			g_root.dial_f[0]= 0;
			ButtonDial_Fa.GetComponent<Image>().sprite = Dial_Fa_Pic[0];
			ItemICon_G.SetActive (true);

			break;
		case 3:

			sound12.PlayOneShot(sound12.clip);

			g_root.item_h= 1;
			g_root.dial_f[0]= 0;
			ButtonDial_Fa.GetComponent<Image>().sprite = Dial_Fa_Pic[0];
			ItemICon_H.SetActive (true);

			break;
		case 4:

			sound12.PlayOneShot(sound12.clip);

			g_root.item_i= 1;
			g_root.dial_f[0]= 0;
			ButtonDial_Fa.GetComponent<Image>().sprite = Dial_Fa_Pic[0];
			ItemICon_I.SetActive (true);

			break;

		default:
			break;
		}

		// Checked after every F tap: slot values 3, 4, 1, 2 mean stars h, i, f, g. A match blocks
		// saving, shows StarAnime at (0, 9000) and sets ichi 9 without redrawing, so view 9
		// appears on the next DisplayMap call.
		if (g_root.dial_f [0] == 3 && g_root.dial_f [1] == 4 && g_root.dial_f [2] == 1 && g_root.dial_f [3] == 2) {
			sound14.PlayOneShot(sound14.clip);

			g_root.pass_f       = 1;
			g_root.save_on = 1;
			BtDown.SetActive (false);
			ItemICon_Waku.SetActive (false);

			AllMap.transform.localPosition = new Vector3(0, 9000, 0);
			StarAnime.SetActive (true);

			g_root.ichi= 9;


		}

	}


	/// <summary>
	/// Same place-or-take-back logic as c10008_Fa, acting on slot 1 and its own button.
	/// </summary>
	public  void  c10008_Fb(){


		switch(g_root.dial_f [1])
		{
		case 0:

			switch(g_root.hand){
			case 6:
				sound06.PlayOneShot(sound06.clip);
				g_root.item_f       = 2;
				g_root.hand= 0;

				g_root.dial_f[1]       = 1;
				ButtonDial_Fb.GetComponent<Image>().sprite = Dial_Fb_Pic[1];
				ItemICon_F.SetActive (false);
				ItemICon_Waku.SetActive (false);
				break;

			case 7:
				sound06.PlayOneShot(sound06.clip);
				g_root.item_g       = 2;
				g_root.hand= 0;

				g_root.dial_f[1]       = 2;
				ButtonDial_Fb.GetComponent<Image>().sprite = Dial_Fb_Pic[2];
				ItemICon_G.SetActive (false);
				ItemICon_Waku.SetActive (false);
				break;

			case 8:
				sound06.PlayOneShot(sound06.clip);
				g_root.item_h       = 2;
				g_root.hand= 0;

				g_root.dial_f[1]       = 3;
				ButtonDial_Fb.GetComponent<Image>().sprite = Dial_Fb_Pic[3];
				ItemICon_H.SetActive (false);
				ItemICon_Waku.SetActive (false);
				break;

			case 9:
				sound06.PlayOneShot(sound06.clip);
				g_root.item_i       = 2;
				g_root.hand= 0;

				g_root.dial_f[1]       = 4;
				ButtonDial_Fb.GetComponent<Image>().sprite = Dial_Fb_Pic[4];
				ItemICon_I.SetActive (false);
				ItemICon_Waku.SetActive (false);
				break;


			default:
				break;
			}
			break;

		case 1:

			sound12.PlayOneShot(sound12.clip);

			g_root.item_f= 1;
			g_root.dial_f[1]= 0;
			ButtonDial_Fb.GetComponent<Image>().sprite = Dial_Fb_Pic[0];
			ItemICon_F.SetActive (true);

			break;
		case 2:

			sound12.PlayOneShot(sound12.clip);

			g_root.item_g= 1;
			g_root.dial_f[1]= 0;
			ButtonDial_Fb.GetComponent<Image>().sprite = Dial_Fb_Pic[0];
			ItemICon_G.SetActive (true);

			break;
		case 3:

			sound12.PlayOneShot(sound12.clip);

			g_root.item_h= 1;
			g_root.dial_f[1]= 0;
			ButtonDial_Fb.GetComponent<Image>().sprite = Dial_Fb_Pic[0];
			ItemICon_H.SetActive (true);

			break;
		case 4:

			sound12.PlayOneShot(sound12.clip);

			g_root.item_i= 1;
			g_root.dial_f[1]= 0;
			ButtonDial_Fb.GetComponent<Image>().sprite = Dial_Fb_Pic[0];
			ItemICon_I.SetActive (true);

			break;

		default:
			break;
		}
		if (g_root.dial_f [0] == 3 && g_root.dial_f [1] == 4 && g_root.dial_f [2] == 1 && g_root.dial_f [3] == 2) {
			sound14.PlayOneShot(sound14.clip);

			g_root.pass_f       = 1;
			g_root.save_on = 1;

			BtDown.SetActive (false);
			ItemICon_Waku.SetActive (false);

			AllMap.transform.localPosition = new Vector3(0, 9000, 0);
			StarAnime.SetActive (true);

			g_root.ichi= 9;


		}

	}

	/// <summary>
	/// Same logic for slot 2.
	/// </summary>
	public  void  c10008_Fc(){


		switch(g_root.dial_f [2])
		{
		case 0:

			switch(g_root.hand){
			case 6:
				sound06.PlayOneShot(sound06.clip);
				g_root.item_f       = 2;
				g_root.hand= 0;

				g_root.dial_f[2]       = 1;
				ButtonDial_Fc.GetComponent<Image>().sprite = Dial_Fc_Pic[1];
				ItemICon_F.SetActive (false);
				ItemICon_Waku.SetActive (false);
				break;

			case 7:
				sound06.PlayOneShot(sound06.clip);
				g_root.item_g       = 2;
				g_root.hand= 0;

				g_root.dial_f[2]       = 2;
				ButtonDial_Fc.GetComponent<Image>().sprite = Dial_Fc_Pic[2];
				ItemICon_G.SetActive (false);
				ItemICon_Waku.SetActive (false);
				break;

			case 8:
				sound06.PlayOneShot(sound06.clip);
				g_root.item_h       = 2;
				g_root.hand= 0;

				g_root.dial_f[2]       = 3;
				ButtonDial_Fc.GetComponent<Image>().sprite = Dial_Fc_Pic[3];
				ItemICon_H.SetActive (false);
				ItemICon_Waku.SetActive (false);
				break;

			case 9:
				sound06.PlayOneShot(sound06.clip);
				g_root.item_i       = 2;
				g_root.hand= 0;

				g_root.dial_f[2]       = 4;
				ButtonDial_Fc.GetComponent<Image>().sprite = Dial_Fc_Pic[4];
				ItemICon_I.SetActive (false);
				ItemICon_Waku.SetActive (false);
				break;


			default:
				break;
			}
			break;

		case 1:

			sound12.PlayOneShot(sound12.clip);

			g_root.item_f= 1;
			g_root.dial_f[2]= 0;
			ButtonDial_Fc.GetComponent<Image>().sprite = Dial_Fc_Pic[0];
			ItemICon_F.SetActive (true);

			break;
		case 2:

			sound12.PlayOneShot(sound12.clip);

			g_root.item_g= 1;
			g_root.dial_f[2]= 0;
			ButtonDial_Fc.GetComponent<Image>().sprite = Dial_Fc_Pic[0];
			ItemICon_G.SetActive (true);

			break;
		case 3:

			sound12.PlayOneShot(sound12.clip);

			g_root.item_h= 1;
			g_root.dial_f[2]= 0;
			ButtonDial_Fc.GetComponent<Image>().sprite = Dial_Fc_Pic[0];
			ItemICon_H.SetActive (true);

			break;
		case 4:

			sound12.PlayOneShot(sound12.clip);

			g_root.item_i= 1;
			g_root.dial_f[2]= 0;
			ButtonDial_Fc.GetComponent<Image>().sprite = Dial_Fc_Pic[0];
			ItemICon_I.SetActive (true);

			break;

		default:
			break;
		}
		if (g_root.dial_f [0] == 3 && g_root.dial_f [1] == 4 && g_root.dial_f [2] == 1 && g_root.dial_f [3] == 2) {
			sound14.PlayOneShot(sound14.clip);

			g_root.pass_f = 1;
			g_root.save_on = 1;
			BtDown.SetActive (false);
			ItemICon_Waku.SetActive (false);

			AllMap.transform.localPosition = new Vector3(0, 9000, 0);
			StarAnime.SetActive (true);

			g_root.ichi= 9;

		}

	}

	/// <summary>
	/// Same logic for slot 3.
	/// </summary>
	public  void  c10008_Fd(){


		switch(g_root.dial_f [3])
		{
		case 0:

			switch(g_root.hand){
			case 6:
				sound06.PlayOneShot(sound06.clip);
				g_root.item_f       = 2;
				g_root.hand= 0;

				g_root.dial_f[3]       = 1;
				ButtonDial_Fd.GetComponent<Image>().sprite = Dial_Fd_Pic[1];
				ItemICon_F.SetActive (false);
				ItemICon_Waku.SetActive (false);
				break;

			case 7:
				sound06.PlayOneShot(sound06.clip);
				g_root.item_g       = 2;
				g_root.hand= 0;

				g_root.dial_f[3]       = 2;
				ButtonDial_Fd.GetComponent<Image>().sprite = Dial_Fd_Pic[2];
				ItemICon_G.SetActive (false);
				ItemICon_Waku.SetActive (false);
				break;

			case 8:
				sound06.PlayOneShot(sound06.clip);
				g_root.item_h       = 2;
				g_root.hand= 0;

				g_root.dial_f[3]       = 3;
				ButtonDial_Fd.GetComponent<Image>().sprite = Dial_Fd_Pic[3];
				ItemICon_H.SetActive (false);
				ItemICon_Waku.SetActive (false);
				break;

			case 9:
				sound06.PlayOneShot(sound06.clip);
				g_root.item_i       = 2;
				g_root.hand= 0;

				g_root.dial_f[3]       = 4;
				ButtonDial_Fd.GetComponent<Image>().sprite = Dial_Fd_Pic[4];
				ItemICon_I.SetActive (false);
				ItemICon_Waku.SetActive (false);
				break;


			default:
				break;
			}
			break;

		case 1:

			sound12.PlayOneShot(sound12.clip);

			g_root.item_f= 1;
			g_root.dial_f[3]= 0;
			ButtonDial_Fd.GetComponent<Image>().sprite = Dial_Fd_Pic[0];
			ItemICon_F.SetActive (true);

			break;
		case 2:

			sound12.PlayOneShot(sound12.clip);

			g_root.item_g= 1;
			g_root.dial_f[3]= 0;
			ButtonDial_Fd.GetComponent<Image>().sprite = Dial_Fd_Pic[0];
			ItemICon_G.SetActive (true);

			break;
		case 3:

			sound12.PlayOneShot(sound12.clip);

			g_root.item_h= 1;
			g_root.dial_f[3]= 0;
			ButtonDial_Fd.GetComponent<Image>().sprite = Dial_Fd_Pic[0];
			ItemICon_H.SetActive (true);

			break;
		case 4:

			sound12.PlayOneShot(sound12.clip);

			g_root.item_i= 1;
			g_root.dial_f[3]= 0;
			ButtonDial_Fd.GetComponent<Image>().sprite = Dial_Fd_Pic[0];
			ItemICon_I.SetActive (true);

			break;

		default:
			break;
		}
		if (g_root.dial_f [0] == 3 && g_root.dial_f [1] == 4 && g_root.dial_f [2] == 1 && g_root.dial_f [3] == 2) {
			sound14.PlayOneShot(sound14.clip);

			g_root.pass_f       = 1;
			g_root.save_on = 1;
			BtDown.SetActive (false);
			ItemICon_Waku.SetActive (false);

			AllMap.transform.localPosition = new Vector3(0, 9000, 0);
			StarAnime.SetActive (true);

			g_root.ichi= 9;
		}

	}

// 10029_bt_B
	public  void  c10029_bt_B() {
		// Each letter key appends to chk_m; nothing is checked until c10029_kettei.
		sound13.PlayOneShot(sound13.clip);
		chk_m = chk_m + "B";
	}

// 10029_bt_A
	public  void  c10029_bt_A() {
		sound13.PlayOneShot(sound13.clip);
		chk_m = chk_m + "A";
	}

// 10029_bt_N
	public  void  c10029_bt_N() {
		sound13.PlayOneShot(sound13.clip);
		chk_m = chk_m + "N";
	}

// 10029_bt_E
	public  void  c10029_bt_E() {
		sound13.PlayOneShot(sound13.clip);
		chk_m = chk_m + "E";
	}

// 10029_kettei
	public  void  c10029_kettei() {
		// The match must be exact, so any extra tap makes the string longer than BANANA and fails.
		// A failure clears the input, so the next try starts empty.
		if (chk_m == "BANANA" && g_root.pass_d == 0) {
			g_root.pass_d= 1;
			sound07.PlayOneShot(sound07.clip);
			g_root.ichi= 30;
			DisplayMap ();
		} else {
			sound08.PlayOneShot(sound08.clip);
			chk_m = "";
		}

	}



//  ボタン　オペレーション
	
	//  移動ボタンの各処理
	public void MoveLeft(){
		// The arrows copy into ichi the target DisplayMap stored for the current view. Buttons
		// whose target is 0 are hidden, so these handlers never set ichi to 0.
		g_root.s_cnt= 0;
		g_root.ichi= g_root.move_l;
		DisplayMap ();	
	}


	public void MoveRight(){
		g_root.s_cnt= 0;
		g_root.ichi= g_root.move_r;
		DisplayMap ();	
	}


	public void MoveDown(){
		g_root.s_cnt= 0;
		g_root.ichi= g_root.move_d;
		DisplayMap ();	
	}



//  アイテムアイコン選択ボタンの各処理
	public  void  Icon_A(){
		// The first tap on an icon selects it (hand 1) and moves the frame over it. A second tap
		// while it is selected opens the item's panel by sliding the window to x 1000. The other
		// Icon handlers follow this pattern with their own hand value, frame spot and panel
		// offset.
		if (g_root.hand== 1) {
			ItemUpWindow.transform.localPosition = new Vector3(
				1000,
				0,
				0);

		}else{

			g_root.hand= 1;
			ItemICon_Waku.transform.localPosition = new Vector3(
				-340,
				-300,
				0);
			ItemICon_Waku.SetActive (true);

		}
	}

	public  void  Icon_B(){
		if (g_root.hand== 2) {
			ItemUpWindow.transform.localPosition = new Vector3(
				2000,
				0,
				0);

		}else{

			g_root.hand= 2;
			ItemICon_Waku.transform.localPosition = new Vector3(
				-232,
				-300,
				0);
			ItemICon_Waku.SetActive (true);

		}
	}

	public  void  Icon_C(){
		if (g_root.hand== 3) {
			ItemUpWindow.transform.localPosition = new Vector3(
				3000,
				0,
				0);

		}else{

			g_root.hand= 3;
			ItemICon_Waku.transform.localPosition = new Vector3(
				-124,
				-300,
				0);
			ItemICon_Waku.SetActive (true);

		}
	}
	public  void  Icon_D(){
		if (g_root.hand== 4) {
			ItemUpWindow.transform.localPosition = new Vector3(
				4000,
				0,
				0);

		}else{

			g_root.hand= 4;
			ItemICon_Waku.transform.localPosition = new Vector3(
				-15,
				-300,
				0);
			ItemICon_Waku.SetActive (true);

		}
	}

	public  void  Icon_E(){
		if (g_root.hand== 5) {
			ItemUpWindow.transform.localPosition = new Vector3(
				5000,
				0,
				0);

		}else{

			g_root.hand= 5;
			ItemICon_Waku.transform.localPosition = new Vector3(
				93,
				-300,
				0);
			ItemICon_Waku.SetActive (true);

		}
	}

	public  void  Icon_F(){
		if (g_root.hand== 6) {
			ItemUpWindow.transform.localPosition = new Vector3(
				6000,
				0,
				0);

		}else{

			g_root.hand= 6;
			// Second-row icons F–J place the frame at y −408 and first-row icons at y −300, with x
			// stepping by about 108 from −340.
			ItemICon_Waku.transform.localPosition = new Vector3(
				-340,
				-408,
				0);
			ItemICon_Waku.SetActive (true);

		}
	}

	public  void  Icon_G(){
		if (g_root.hand== 7) {
			ItemUpWindow.transform.localPosition = new Vector3(
				7000,
				0,
				0);

		}else{

			g_root.hand= 7;
			ItemICon_Waku.transform.localPosition = new Vector3(
				-232,
				-408,
				0);
			ItemICon_Waku.SetActive (true);

		}
	}

	public  void  Icon_H(){
		if (g_root.hand== 8) {
			ItemUpWindow.transform.localPosition = new Vector3(
				8000,
				0,
				0);

		}else{

			g_root.hand= 8;
			ItemICon_Waku.transform.localPosition = new Vector3(
				-124,
				-408,
				0);
			ItemICon_Waku.SetActive (true);

		}
	}
	public  void  Icon_I(){

		// Item I's panel sits at x 11000; x 9000 and 10000 are taken by CloseChoise and SaveGame.
		if (g_root.hand== 9) {
			ItemUpWindow.transform.localPosition = new Vector3(
				11000,
				0,
				0);

		}else{

			g_root.hand= 9;
			ItemICon_Waku.transform.localPosition = new Vector3(
				-15,
				-408,
				0);
			ItemICon_Waku.SetActive (true);

		}
	}

	public  void  Icon_J(){
		if (g_root.hand== 10) {
			ItemUpWindow.transform.localPosition = new Vector3(
				12000,
				0,
				0);

		}else{

			g_root.hand= 10;
			ItemICon_Waku.transform.localPosition = new Vector3(
				93,
				-408,
				0);
			ItemICon_Waku.SetActive (true);

		}

	}

	public  void  Icon_K(){
		if (g_root.hand== 11) {
			ItemUpWindow.transform.localPosition = new Vector3(
				13000,
				0,
				0);

		}else{

			g_root.hand= 11;
			ItemICon_Waku.transform.localPosition = new Vector3(
				-340,
				-300,
				0);
			ItemICon_Waku.SetActive (true);

		}
	}


//  ポーズボタンの各処理
	public  void  ContinueGame(){
		ItemUpWindow.transform.localPosition = new Vector3(
			0,
			0,
			0);
	}

	public  void  WalkThrough_iPhoroid(){
		// Link buttons play a click and pass a fixed address to Application.OpenURL, which opens
		// it outside the game.
		sound11.PlayOneShot(sound11.clip);
		Application.OpenURL("https://www.iphoroid.jp/appli/developer/DEVELOPER_ID");
	}

	public  void  WalkThrough_Sqool(){
		sound11.PlayOneShot(sound11.clip);
		Application.OpenURL("https://sqool.net/");
	}

	public  void  WalkThrough_Lagrange(){
		sound11.PlayOneShot(sound11.clip);
		Application.OpenURL("http://walkthrough-blog.example/archives/escape_009/");
	}
	
	public  void  Portal_Ou(){
		sound11.PlayOneShot(sound11.clip);
		Application.OpenURL("http://escape-game.com/");
	}
	
	public  void  Portal_Dasyutu(){
		sound11.PlayOneShot(sound11.clip);
		Application.OpenURL("http://escape-portal-blog.example/tag/escape");
	}
	
	// 一覧へ飛ぶ
	public  void  Galverex_List(){
		sound11.PlayOneShot(sound11.clip);
		Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID/");
	}




	public  void  CloseGame(){
		// Application.Quit has no effect when run inside the editor.
		Application.Quit();
	}

	public  void  CloseChoise(){
		// Slides the window strip to x 9000.
		ItemUpWindow.transform.localPosition = new Vector3(
			9000,
			0,
			0);
	}

	public  void  seButton(){

		// Toggles se_on between 0 and 1 and applies it to the global AudioListener volume with the
		// same mapping Start uses; SaveGame stores the value.
		if (g_root.se_on == 0) {
			g_root.se_on = 1;
			AudioListener.volume = 0;
			SeText.GetComponent<Text>().text = "♪-OFF";

		}else {
			g_root.se_on = 0;
			AudioListener.volume = 1;
			SeText.GetComponent<Text>().text = "♪-ON";
		}
	}

	public  void  SaveGame(){

		// Refused while save_on is 1, which the star, frog and door handlers and the ending set.
		// Stores items, move targets, view, puzzle flags, F slots and the sound flag; hand, the
		// A/B/C dials and the typed strings are not stored. CHO_10_d_check is written as a marker
		// value of 1.
		if (g_root.save_on == 0) {
			
			sound05.PlayOneShot(sound05.clip);
			PlayerPrefs.SetInt("CHO_10_item_a", g_root.item_a);
			PlayerPrefs.SetInt("CHO_10_item_b", g_root.item_b);
			PlayerPrefs.SetInt("CHO_10_item_c", g_root.item_c);
			PlayerPrefs.SetInt("CHO_10_item_d", g_root.item_d);
			PlayerPrefs.SetInt("CHO_10_item_e", g_root.item_e);
			PlayerPrefs.SetInt("CHO_10_item_f", g_root.item_f);
			PlayerPrefs.SetInt("CHO_10_item_g", g_root.item_g);
			PlayerPrefs.SetInt("CHO_10_item_h", g_root.item_h);
			PlayerPrefs.SetInt("CHO_10_item_i", g_root.item_i);
			PlayerPrefs.SetInt("CHO_10_item_j", g_root.item_j);
			PlayerPrefs.SetInt("CHO_10_item_k", g_root.item_k);
			PlayerPrefs.SetInt("CHO_10_move_r", g_root.move_r);
			PlayerPrefs.SetInt("CHO_10_move_l", g_root.move_l);
			PlayerPrefs.SetInt("CHO_10_move_d", g_root.move_d);
			PlayerPrefs.SetInt("CHO_10_ichi", g_root.ichi);
			PlayerPrefs.SetInt("CHO_10_pass_a", g_root.pass_a);
			PlayerPrefs.SetInt("CHO_10_pass_b", g_root.pass_b);
			PlayerPrefs.SetInt("CHO_10_pass_c", g_root.pass_c);
			PlayerPrefs.SetInt("CHO_10_pass_d", g_root.pass_d);
			PlayerPrefs.SetInt("CHO_10_pass_e", g_root.pass_e);
			PlayerPrefs.SetInt("CHO_10_pass_f", g_root.pass_f);
			
			PlayerPrefs.SetInt("CHO_10_dial_f_0", g_root.dial_f[0]);
			PlayerPrefs.SetInt("CHO_10_dial_f_1", g_root.dial_f[1]);
			PlayerPrefs.SetInt("CHO_10_dial_f_2", g_root.dial_f[2]);
			PlayerPrefs.SetInt("CHO_10_dial_f_3", g_root.dial_f[3]);
			
			PlayerPrefs.SetInt("CHO_10_se_on", g_root.se_on);
			
			PlayerPrefs.SetInt("CHO_10_d_check", 1);
			// PlayerPrefs.Save writes the values to disk now instead of waiting for the
			// application to quit.
			PlayerPrefs.Save();

			// The window moves to x 10000 only after a save has run.
			ItemUpWindow.transform.localPosition = new Vector3(
				10000,
				0,
				0);
		}


	}



	// map 表示変更
	private  void  DisplayMap(){
		// Each view sets its three move targets and the AllMap offset. Frames lie 1000 apart
		// horizontally (0 to −9000) and 1500 apart vertically (y 0, 1500, 3000, 4500), ten views
		// per row. An ichi with no case leaves the targets and offset as they were.
		switch(g_root.ichi)
		{
			//  南ルーム左（窓あり）
		case 1:
			// Views 1, 5, 22 and 24 form a ring: right goes 1 to 5 to 22 to 24 and back to 1, left
			// runs the other way, and move_d 0 hides the down arrow there.
			g_root.s_cnt= 0;
			g_root.move_r=  5;
			g_root.move_l=  24;
			g_root.move_d=  0;
			AllMap.transform.localPosition = new Vector3(0, 0, 0);
			break;
			//  南ルーム正面（背面ケージ）
		case 2:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  1;
			AllMap.transform.localPosition = new Vector3(-1000, 0, 0);
			break;
			//  南ルーム正面（背面全体）
		case 3:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  2;
			AllMap.transform.localPosition = new Vector3(-2000, 0, 0);
			break;
			//  南ルーム右（扉あり）
		case 4:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  1;
			AllMap.transform.localPosition = new Vector3(-3000, 0, 0);
			break;

//  南室
			//  部屋全体
		case 5:
			g_root.move_r=  22;
			g_root.move_l=  1;
			g_root.move_d=  0;
			AllMap.transform.localPosition = new Vector3(-4000, 0, 0);
			break;
			//  猿ミューット
		case 6:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  5;
			AllMap.transform.localPosition = new Vector3(-5000, 0, 0);
			break;
			//  タンス（4段）
		case 7:
			g_root.s_cnt= 0;
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  5;
			AllMap.transform.localPosition = new Vector3(-6000, 0, 0);
			break;
		//  風呂場左上
		case 8:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  7;
			AllMap.transform.localPosition = new Vector3(-7000, 0, 0);
			break;
		//  風呂場右上（おうちアイテム入手）
		case 9:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  7;
			AllMap.transform.localPosition = new Vector3(-8000, 0, 0);
			break;
		//  風呂場右上（まちぼうけアイテム入手）
		case 10:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  7;
			AllMap.transform.localPosition = new Vector3(-9000, 0, 0);
			break;

		//  風呂場左下
		case 11:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  7;
			AllMap.transform.localPosition = new Vector3(0, 1500, 0);
			break;
		//  風呂場左下（カタカナ回答中）
		case 12:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  7;
			AllMap.transform.localPosition = new Vector3(-1000, 1500, 0);
			break;

		//  風呂場右下
		case 13:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  7;
			AllMap.transform.localPosition = new Vector3(-2000, 1500, 0);
			break;
		//  風呂場右下（マーク回答中）
		case 14:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  7;
			AllMap.transform.localPosition = new Vector3(-3000, 1500, 0);
			break;

		//  本棚左
		case 15:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  7;
			AllMap.transform.localPosition = new Vector3(-4000, 1500, 0);
			break;
		//  本棚正面
		case 16:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  5;
			AllMap.transform.localPosition = new Vector3(-5000, 1500, 0);
			break;
		//  本棚正面（西洋はかせ本開き）
		case 17:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  5;
			AllMap.transform.localPosition = new Vector3(-6000, 1500, 0);
			break;
		//  本棚右
		case 18:
			g_root.move_r=  0;
			g_root.move_l=  0;
			// Detail views return down to their parent: 18 goes to 16, 19–21 to 17, 26 and 28–34
			// to 25, and 27 to 26.
			g_root.move_d=  16;
			AllMap.transform.localPosition = new Vector3(-7000, 1500, 0);
			break;
		//  本上
		case 19:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  17;
			AllMap.transform.localPosition = new Vector3(-8000, 1500, 0);
			break;
		//  本下
		case 20:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  17;
			AllMap.transform.localPosition = new Vector3(-9000, 1500, 0);
			break;

		//  本下（裏開き）
		case 21:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  17;
			AllMap.transform.localPosition = new Vector3(0, 3000, 0);
			break;

//  脱臼部屋
		//  部屋全体右（置かれた）
		case 22:
			g_root.s_cnt= 0;
			g_root.move_r=  24;
			g_root.move_l=  5;
			g_root.move_d=  0;
			AllMap.transform.localPosition = new Vector3(-1000, 3000, 0);
			break;

		//  台
		case 23:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  22;
			AllMap.transform.localPosition = new Vector3(-2000, 3000, 0);
			break;

		//  部屋全体左（窓開き回答クリア）
		case 24:
			// Entering view 24 or 29 clears the keypad input, so a half-typed word does not carry
			// over.
			chk_m = "";
			g_root.move_r=  1;
			g_root.move_l=  22;
			g_root.move_d=  0;
			AllMap.transform.localPosition = new Vector3(-3000, 3000, 0);
			break;
		//  机上
		case 25:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  24;
			AllMap.transform.localPosition = new Vector3(-4000, 3000, 0);
			break;
		case 26:
			//  かえるを殴る
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  25;
			AllMap.transform.localPosition = new Vector3(-5000, 3000, 0);
			break;
		case 27:
			//  かえるを入れ物から出す、板を殴る
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  26;
			AllMap.transform.localPosition = new Vector3(-6000, 3000, 0);
			break;
		case 28:
			//  かえるを入れ物から出す、板を外す
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  25;
			AllMap.transform.localPosition = new Vector3(-7000, 3000, 0);
			break;
		//  box上回答のし
		case 29:
			chk_m = "";
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  25;
			AllMap.transform.localPosition = new Vector3(-8000, 3000, 0);
			break;

		//  box上回答クリア
		case 30:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  25;
			AllMap.transform.localPosition = new Vector3(-9000, 3000, 0);
			break;
		//  box中
		case 31:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  25;
			AllMap.transform.localPosition = new Vector3(0, 4500, 0);
			break;
		//  box中クリア
		case 32:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  25;
			AllMap.transform.localPosition = new Vector3(-1000, 4500, 0);
			break;
		
		case 33:
		//  box中クリア（鍵味なし）
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  25;
			AllMap.transform.localPosition = new Vector3(-2000, 4500, 0);
			break;

		//  TMBASE鍵穴
		case 34:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  25;
			AllMap.transform.localPosition = new Vector3(-3000, 4500, 0);
			break;

		//  三段戸
		case 35:
			// Entering the cabinet view resets the tap window, so the door sequence must be
			// entered fresh on each visit.
			chk_p = "ZZZZZZ";
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  24;
			AllMap.transform.localPosition = new Vector3(-4000, 4500, 0);
			break;
		//  戸上
		case 36:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  24;
			AllMap.transform.localPosition = new Vector3(-5000, 4500, 0);
			break;

		//  戸上クリア
		case 37:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  24;
			AllMap.transform.localPosition = new Vector3(-6000, 4500, 0);
			break;
		//  戸中
		case 38:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  24;
			AllMap.transform.localPosition = new Vector3(-7000, 4500, 0);
			break;
		//  戸下
		case 39:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  24;
			AllMap.transform.localPosition = new Vector3(-8000, 4500, 0);
			break;

		//  着せ替え人形
		case 40:
			g_root.move_r=  0;
			g_root.move_l=  0;
			g_root.move_d=  24;
			AllMap.transform.localPosition = new Vector3(-9000, 4500, 0);
			break;

		}

		// All arrows are shown first and then hidden again where the target is 0, so a button
		// hidden for one view reappears for the next.
		BtLeft.SetActive (true);
		BtRight.SetActive (true);
		BtDown.SetActive (true);


		if (g_root.move_l == 0) {
			BtLeft.SetActive (false);
		}
		if (g_root.move_r == 0) {
			BtRight.SetActive (false);
		}
		if (g_root.move_d == 0) {
			BtDown.SetActive (false);
		}

	}
}
