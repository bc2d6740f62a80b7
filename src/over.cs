/*
 * From Start, moves Obj toward PathB in equal steps, starting after strat seconds and repeating
 * every time seconds until the distance reaches zero.
 */
using UnityEngine;

public class over : MonoBehaviour {

	public GameObject PathA;
	public GameObject PathB;
	public GameObject Obj;


	private float firstSpeed;

	public float strat = 0.5f;
	public float speed = 0.2f;
	public float time = 0.1f;

	// Use this for initialization
	void Start () {
		firstSpeed = Vector3.Distance (Obj.transform.position, PathB.transform.position) * speed;
		InvokeRepeating ("moving", strat, time);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void moving () {

		Obj.transform.position = Vector3.Lerp (Obj.transform.position, PathB.transform.position, speed);
		speed = calculateNewSpeed ();
		float dist = Vector3.Distance (Obj.transform.position, PathB.transform.position);

		if (dist == 0) {
			CancelInvoke ("moving");
		}
	}

		float calculateNewSpeed(){
		float dist = Vector3.Distance(Obj.transform.position, PathB.transform.position);
		if (dist == 0f) {
			return dist;
		}

		// With firstSpeed 2, the factor goes 2/8 = 0.25, then 2/6 ≈ 0.33, then 0.5, so each tick
		// moves exactly 2 units.
		return firstSpeed / dist;
	}
}
