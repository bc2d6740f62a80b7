/*
 * Fires projectiles at Hero while it is within AI_ATTACT_DISTANCE: Update schedules att after time
 * seconds, and att turns to Hero, steps forward and spawns a copy of boll that is destroyed after
 * Destory_time.
 */
using UnityEngine;

public class Attack : MonoBehaviour {
	public const int STATE_STAND = 0; 
	public const int STATE_WALK = 1;

	public float speed;
	public float autospeed;
	private int autodirection;
	private int NowState;
	public GameObject Hero;
	public GameObject boll;
	private bool Enable_Timer1 = true;
	public int AI_ATTACT_DISTANCE = 10;
	public float time;
	public float Destory_time;


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		if (Vector3.Distance(transform.position, Hero.transform.position) < AI_ATTACT_DISTANCE) {
			InvokeRepeating ("att", this.time, this.time);
			}
		else {
			CancelInvoke ("att");
		}
	}

	void att(){
		transform.LookAt (Hero.transform);
		transform.Translate (Vector3.forward * Time.deltaTime * speed);
		Destroy (Instantiate (boll, transform.position, transform.rotation), Destory_time);
		// Cancels every pending att call on this component, so Update has to schedule it again for
		// the next shot.
		CancelInvoke ("att");

	}


}
