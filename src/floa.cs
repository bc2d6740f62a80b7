using UnityEngine;

public class floa : MonoBehaviour {

	public float floaa;

	// Use this for initialization
	void Start () {
		InvokeRepeating ("up",0, 0.13f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Cos(n/3)/30 repeats about every 19 ticks (about 2.5 s), bobbing along local z.
	/// </summary>
	void up()
	{
		floaa ++ ;
		this.transform.Translate (new Vector3(0, 0, Mathf.Cos(floaa / 3) / 30));
	}
}
