using UnityEngine;

/// <summary>
/// Flies along its own forward axis, so it travels the way it was facing when spawned.
/// </summary>
public class boll : MonoBehaviour {

	public float speed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.forward *Time.deltaTime * speed);
	}
}
