/*
 * Reveals a title on startText in stages: each of the ten public methods sets a longer prefix of
 * the same phrase, so calling them in order reveals it a few letters at a time.
 */
using UnityEngine;
using UnityEngine.UI;
public class start : MonoBehaviour {

	public Text startText;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void one(){
		startText.text = "Th";
	}

	public void two(){
		startText.text = "The";
	}

	public void three(){
		startText.text = "The L";
	}

	public void four(){
		startText.text = "The La";
	}

	public void five(){
		startText.text = "The Las";
	}

	public void six(){
		startText.text = "The Last";
	}

	public void sever(){
		startText.text = "The Last W";
	}

	public void eight(){
		startText.text = "The Last Wi";
	}

	public void nine(){
		startText.text = "The Last Wis";
	}

	public void ten(){
		startText.text = "The Last Wish";
	}
}
