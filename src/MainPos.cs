/*
 * Each frame, places this object at a fixed offset from the object named ghost. SelectCamera 1 or
 * 2 picks the offset; any other value keeps pos at its last or inspector value.
 */
using UnityEngine;

public class MainPos : MonoBehaviour {

	public Vector3 pos = new Vector3(0.0f,0.0f,0.0f);
	Transform ghost;
	public int SelectCamera;
    
	
	// Use this for initialization
	void Start () {
		ghost = GameObject.Find("ghost").GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () {

        if (SelectCamera == 1)
        {
            pos.Set(ghost.position.x + 0.1f, ghost.position.y + 1.4f, ghost.position.z - 4f);
        }
        else if (SelectCamera == 2)
        {
            pos.Set(ghost.position.x + 0.7f, ghost.position.y + 5f, ghost.position.z);
        }

        transform.position = pos;
    }
}
