/*
 * Escape pauses by zeroing timeScale and swapping the game canvas for the menu canvas; the other
 * public methods resume play or load scenes with timeScale set back to 1.
 */
using UnityEngine;



public class PopMenu : MonoBehaviour {

	public GameObject GameCanvas;
	public GameObject MenuCanvas;

	private UnityEngine.AudioSource bg;

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape))
		{
			PopMenuEvent();
		}
			}


	public void PopMenuEvent() 
	{
		// Holding Space while the menu opens shows it without pausing time.
		if(!Input.GetKey(KeyCode.Space)) {
			Time.timeScale = 0;   
		}
		GameCanvas.SetActive(false);
		MenuCanvas.SetActive(true);

	}

	public void ResumeEvent() 
	{
		Time.timeScale = 1;
		GameCanvas.SetActive(true);
		MenuCanvas.SetActive(false);
	}

	public void On_start()
	{
		Application.LoadLevel("tomb");
		Time.timeScale = 1;
	}	

	public void replay()
	{
		Application.LoadLevel("FINALTEST1");
		Time.timeScale = 1;
	}

}
