/*
 * Controls the player: WASD moves it and turns it to one of four headings, and a repeating call
 * bobs it along local z. Collisions, sorted by tag, swap an inventory sprite, reveal objects,
 * start the end sequence, end the game or load a scene. Entering triggers switches the Clergyman's
 * chase on or off.
 */
using UnityEngine;

using UnityEngine.UI;
public class MainControl : MonoBehaviour {
	public float speed;
	public float floa;

	public Sprite obj1;
	public Sprite obj2;
	public GameObject b_obj1;

	public GameObject flower;
	public GameObject flower2;

	public GameObject arrow;

	public GameObject sphere;

	public GameObject GameCanvas ;
	public GameObject overCanvas ;

	public int testpar;
	
	// Use this for initialization
	void Start () {
		InvokeRepeating ("up",0, 0.13f);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey (KeyCode.W)) {
			// Every key moves along local down, so the world direction comes from the facing; with
			// several keys held, D sets the final facing because it is checked last.
			transform.Translate(Vector3.down * speed * Time.deltaTime);
			gameObject.transform.rotation = Quaternion.Euler(-90,-180,180);
		}

		if (Input.GetKey (KeyCode.S)) {
			transform.Translate(Vector3.down * speed * Time.deltaTime);
			gameObject.transform.rotation = Quaternion.Euler(-90,0,180);
		}
		
		if (Input.GetKey (KeyCode.A)) {
			transform.Translate(Vector3.down * speed * Time.deltaTime);
			gameObject.transform.rotation = Quaternion.Euler(-90,90,180);
		}

		if (Input.GetKey (KeyCode.D)) {
			transform.Translate(Vector3.down * speed * Time.deltaTime);
			gameObject.transform.rotation = Quaternion.Euler(-90,-90,180);
		}
	}

	void up()
	{
		floa ++ ;
		// cos(floa/3)/30 gives a step of at most 1/30 unit that changes sign as floa grows, so the
		// object oscillates; for example, floa 3 gives cos(1)/30 ≈ 0.018.
		this.transform.Translate (new Vector3(0, 0, Mathf.Cos(floa / 3) / 30));
	}

    void Awake()
    {
        Image image = b_obj1.GetComponent<Image>();
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "TestItem1")
        {
            Destroy(col.gameObject);   
            b_obj1.GetComponent<Image>().sprite = obj1;
        }

        if (col.gameObject.tag == "TestItem2")
        {
            Destroy(col.gameObject);
			b_obj1.GetComponent<Image>().sprite = obj2;
        }

		if (col.gameObject.tag == "flower") 
		{
			Destroy(col.gameObject);
			flower.SetActive(true);
			arrow.SetActive(true);
			sphere.SetActive(true);
		}

		if (col.gameObject.tag == "sphere") 
		{
			Destroy(col.gameObject);
			flower2.SetActive(true);
			flower.SetActive(false);

			// finish runs before move on the END object's end component, so cameras switch before
			// the path motion starts.
			GameObject.Find ("END").GetComponent<end> ().finish ();
			GameObject.Find ("END").GetComponent<end> ().move ();
		}

		if (col.gameObject.tag == "bad") 
		{
			Time.timeScale = 0;
			GameCanvas.SetActive(false);
			overCanvas.SetActive (true);
		}

		if (col.gameObject.tag == "changeScene1") 
		{
			Application.LoadLevel("FINALTEST1");
		}
    }

	void OnTriggerEnter(Collider co) {
 
		// Entering any trigger not tagged hide restores the Clergyman's chase distance of 20.
		if (co.gameObject.tag.Equals("hide")) { 
			GameObject.Find ("Clergyman").GetComponent<AutoMove>().hide();
		}else {
			GameObject.Find ("Clergyman").GetComponent<AutoMove>().fide();
		}
	}

}
