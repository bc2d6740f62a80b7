/*
 * Runs the ending: finish switches to the end camera and swaps which objects are shown, and move
 * then glides Obj toward PathB on a repeating timer that starts after one second. moving stops
 * itself once Obj reaches PathB.
 */
using UnityEngine;

public class end : MonoBehaviour {

	public GameObject mainCamera;
	public GameObject GameCanvas;
	public GameObject endCamera;
	public GameObject shock;
	public GameObject girl;

	public GameObject hand;

	public GameObject PathA;
	public GameObject PathB;
	public GameObject Obj;
	public GameObject ghost1;
	public GameObject ghost2;

	private float firstSpeed;

	public float speed = 0.2f;
	public float time = 0.1f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void finish(){
		mainCamera.SetActive (false);
		GameCanvas.SetActive (false);
		endCamera.SetActive (true);
		ghost1.SetActive (false);
		ghost2.SetActive (true);
		hand.SetActive (false);
		shock.SetActive (true);
	}

	public void move(){

		// Fixes the step length for the whole move: a start distance of 10 at speed 0.2 gives 2
		// units per tick.
		firstSpeed = Vector3.Distance (Obj.transform.position, PathB.transform.position) * speed;
		InvokeRepeating ("moving", 1.0f, time);
	}
	
	void moving () {

		shock.SetActive (false);
		this.girl.transform.rotation = Quaternion.Euler (0, -14, 0);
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

		// Dividing the fixed firstSpeed by the remaining distance makes every tick cover
		// firstSpeed units; for example, 2 / 8 = 0.25 moves 2 of the remaining 8. Lerp clamps
		// factors above 1.
		return firstSpeed / dist;
	}

}
