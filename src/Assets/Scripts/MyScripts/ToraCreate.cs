/*
 * Every 60 frames, moves itself to a random x in [-2.8, 2.8] and spawns one of two prefabs there
 * with its own rotation.
 */
using UnityEngine;

public class ToraCreate : MonoBehaviour
{

	//虎プレファブ棒オブジェクト宣言
	public GameObject ToraPref;

	public GameObject TeldelinPref;


	private int tr_cnt;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		tr_cnt++;
		if(tr_cnt >= 60)
		{
			Vector3 position = this.transform.position;

			position.x = Random.Range(-2.8f, 2.8f);
			this.transform.position = position;
			// A draw of 10 or more, about half of [0, 20], picks TeldelinPref.
			if (Random.Range(0f, 20f) >= 10f)
            {
				Instantiate(TeldelinPref, this.transform.position, this.transform.rotation);
			}
			else
            {
				Instantiate(ToraPref, this.transform.position, this.transform.rotation);
			}

			tr_cnt = 0;
			}


	}
}
