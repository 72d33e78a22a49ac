using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Text label that marks a ball call; it starts hidden and is shown and hidden again by the ball
/// judge.
/// </summary>
public class Ball_screen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<Text>().enabled = false;

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Ballsee(){
		GetComponent<Text>().enabled = true;
	}

	public void Ballhide(){
		GetComponent<Text>().enabled = false;
	}
}
