using UnityEngine;
using System.Collections;

public class ChangeCameraSize : MonoBehaviour {

	public Camera m_OrthographicCamera;
	private int ItemUse;
	private bool Enable_Timer1 = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Sets the size to 10 every frame, overriding any change made elsewhere.
		m_OrthographicCamera.orthographicSize = 10f;
	}
	private IEnumerator timer1()
	{
		yield return new WaitForSeconds(5);
		Enable_Timer1 = true;
	}
}
