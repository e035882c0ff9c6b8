/*
 * Title-screen controller whose static fields carry game state into the Game_01 and Game_02
 * scenes. Start shows the continue button only when a saved flag equals 1. PushStartBt resets
 * every static to its new-game default, while LoadGame reads most of them back from PlayerPrefs.
 * Both then play the attached clip and load a scene chosen by screen shape. sound01 is fetched in
 * Start, so these button handlers rely on Start having run.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class g_root: MonoBehaviour
{
	 //Game_01に持ち込むアイテム宣言
	public static int item_a = 0;
	public static int item_b = 0;
	public static int item_c = 0;
	public static int item_d = 0;
	public static int item_e = 0;
	public static int item_f = 0;
	public static int item_g = 0;
	public static int item_h = 0;
	public static int item_i = 0;
	public static int item_j = 0;
	public static int item_k = 0;




	//Game_01のギミック設定用データ宣言
	public static int move_r = 5;
	public static int move_l = 24;
	public static int move_d = 0;
	public static int ichi = 1;

	//lucky enter
	public static int hand = 0;

	public static int save_on = 1;

	public static int s_cnt = 0;


	//Game_02に渡すデータ宣言
	public static int pass_a= 0;
	public static int pass_b = 0;
	public static int pass_c = 0;
	public static int pass_d = 0;
	public static int pass_e = 0;
	public static int pass_f = 0;


	/// <summary>
	/// Four slots, each reset and loaded by fixed index 0 to 3.
	/// </summary>
	public static int[] dial_f = new int[4];

	public static int se_on = 0;



	private int d_check;

	int width;
    int height;

    public GameObject ContButton;

	void Start()
	{
		sound01 = GetComponent<AudioSource>();
		width = Screen.width;
		height = Screen.height;


		// A global Input setting, so single-touch handling also applies in scenes loaded from
		// here.
		Input.multiTouchEnabled = false;
		

		//劇終了後のタイトルでコンテニューを表示するかを判定
		d_check = PlayerPrefs.GetInt("CHO_10_d_check");
		// GetInt yields 0 for a missing key, so with no saved flag the button keeps whatever
		// active state the scene gave it.
		if (d_check == 1)
		{
			ContButton.SetActive(true);
		}


	}

	
	// Update is called once per frame
	void Update () {
		
		
	}

	public void PushStartBt()
	{
		item_a = 0;
		item_b = 0;
		item_c = 0;
		item_d = 0;
		item_e = 0;
		item_f = 0;
		item_g = 0;
		item_h = 0;
		item_i = 0;
		item_j = 0;
		item_k = 0;

		move_r = 5;
		move_l = 24;
		move_d = 0;
		ichi = 1;
		hand = 0;
		s_cnt = 0;

		pass_a = 0;
		pass_b = 0;
		pass_c = 0;
		pass_d = 0;
		pass_e = 0;
		pass_f = 0;

		dial_f[0] = 0;
		dial_f[1] = 0;
		dial_f[2] = 0;
		dial_f[3] = 0;

		se_on = 0;


		save_on = 1;


		sound01.PlayOneShot(sound01.clip);
		// Picks by aspect: 1920x1080 gives 3072 > 1080, loading Game_02; 1080x1920 gives 1728, not
		// above 1920, loading Game_01.
		if (width * 1.6f > height)
		{
			
			SceneManager.LoadScene("Game_02");



		}
		else
		{
			
			SceneManager.LoadScene("Game_01");


		}


	}





	public AudioSource sound01;

	public void LoadGame()
	{

		item_a = PlayerPrefs.GetInt("CHO_10_item_a");
		item_b = PlayerPrefs.GetInt("CHO_10_item_b");
		item_c = PlayerPrefs.GetInt("CHO_10_item_c");
		item_d = PlayerPrefs.GetInt("CHO_10_item_d");
		item_e = PlayerPrefs.GetInt("CHO_10_item_e");
		item_f = PlayerPrefs.GetInt("CHO_10_item_f");
		item_g = PlayerPrefs.GetInt("CHO_10_item_g");
		item_h = PlayerPrefs.GetInt("CHO_10_item_h");
		item_i = PlayerPrefs.GetInt("CHO_10_item_i");
		item_j = PlayerPrefs.GetInt("CHO_10_item_j");
		item_k = PlayerPrefs.GetInt("CHO_10_item_k");

		// Missing keys load as 0, not the new-game defaults of 5, 24 and 1.
		move_r = PlayerPrefs.GetInt("CHO_10_move_r");
		move_l = PlayerPrefs.GetInt("CHO_10_move_l");
		move_d = PlayerPrefs.GetInt("CHO_10_move_d");
		ichi = PlayerPrefs.GetInt("CHO_10_ichi");

		pass_a = PlayerPrefs.GetInt("CHO_10_pass_a");
		pass_b = PlayerPrefs.GetInt("CHO_10_pass_b");
		pass_c = PlayerPrefs.GetInt("CHO_10_pass_c");
		pass_d = PlayerPrefs.GetInt("CHO_10_pass_d");
		pass_e = PlayerPrefs.GetInt("CHO_10_pass_e");
		pass_f = PlayerPrefs.GetInt("CHO_10_pass_f");

		dial_f[0] = PlayerPrefs.GetInt("CHO_10_dial_f_0");
		dial_f[1] = PlayerPrefs.GetInt("CHO_10_dial_f_1");
		dial_f[2] = PlayerPrefs.GetInt("CHO_10_dial_f_2");
		dial_f[3] = PlayerPrefs.GetInt("CHO_10_dial_f_3");

		se_on = PlayerPrefs.GetInt("CHO_10_se_on");

		// These three are not saved; they restart at their new-game values.
		hand = 0;
		s_cnt = 0;
		save_on = 1;

		sound01.PlayOneShot(sound01.clip);
		if (width * 1.6f > height)
		{
			SceneManager.LoadScene("Game_02");
		}
		else
		{
			SceneManager.LoadScene("Game_01");
		}
	}

    public void TeldelinGames()
    {
		 Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }

	public void CloseGame()          //EXIT
	{
		// Has no effect when running in the Unity editor.
		Application.Quit();

	}

	

	

}
