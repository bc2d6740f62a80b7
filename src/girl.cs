using UnityEngine;

public class girl : MonoBehaviour {

	public GameObject girl1;
	public GameObject girl2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider co){

		// Only object B swaps the girls, at 2 s; any trigger loads scene g at 3 s.
		if (co.gameObject.name== "B") {
			Invoke("rate",2);
		}

		Invoke("photo",3);
	}

	void rate(){
		girl1.SetActive (false);
		girl2.SetActive (true);
	}

	void photo(){
		Application.LoadLevel ("g");
	}
}
