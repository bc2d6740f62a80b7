using UnityEngine;

public class Audio : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		// Keeps this object alive across scene loads instead of recreating it.
		DontDestroyOnLoad (this.gameObject);
	}

	// Update is called once per frame
	void Update () {
}

}
