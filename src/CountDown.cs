/*
 * Counts timer down once per second and, when it reaches zero, freezes time and swaps the game
 * canvas for the game-over canvas.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CountDown : MonoBehaviour {

	public GameObject GameCanvas ;
	public GameObject overCanvas ;
	public Text countdown;

	public int timer;

	private bool Enable_Timer1 = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Enable_Timer1)
		{
			StartCoroutine("timer1");
			Enable_Timer1 = false;
			// The label is refreshed only when a new tick starts, so it shows the value from
			// before that tick's decrement.
			countdown.text = ("Time Left:" + timer);
		}
		if(timer == 0)
		{ 
			Time.timeScale = 0;
			GameCanvas.SetActive(false);
			overCanvas.SetActive (true);
		}
	}

	private IEnumerator timer1()
	{
		yield return new WaitForSeconds(1);
		timer--;
		Enable_Timer1 = true;
	}

}
