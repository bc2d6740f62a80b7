/*
 * Moves Obj toward PathB in equal steps like over, and loads the end scene three seconds after
 * Start whether or not the move has finished.
 */
using UnityEngine;

public class phot : MonoBehaviour {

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
		Invoke ("chang", 3);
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
	
	/// <summary>
	/// The factor is firstSpeed over the remaining distance, so each tick moves the same firstSpeed
	/// units; for example, 10 units at speed 0.2 takes five 2-unit steps.
	/// </summary>
	float calculateNewSpeed(){
		float dist = Vector3.Distance(Obj.transform.position, PathB.transform.position);
		if (dist == 0f) {
			return dist;
		}
		
		return firstSpeed / dist;
	}

	void chang(){
		Application.LoadLevel ("end");
	}
}
