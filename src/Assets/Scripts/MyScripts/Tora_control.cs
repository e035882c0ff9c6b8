using UnityEngine;

public class Tora_control : MonoBehaviour
{
	

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Destroys the object once it falls to y -1.5 or lower.
		if(this.transform.position.y <= -1.5f)
        {
			Destroy(this.gameObject);
        }

	}
}
