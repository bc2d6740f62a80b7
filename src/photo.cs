using UnityEngine;

public class photo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		for (int i = -19; i < -8; i++)
			this.gameObject.transform.rotation = Quaternion.Euler (0, 0, i);
	}
}
