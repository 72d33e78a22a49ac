using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the foul text; it starts hidden and the foul zone shows it for 2 s.
/// </summary>
public class Faul_screen : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		GetComponent<Text>().enabled = false;

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Faulsee(){
		GetComponent<Text>().enabled = true;
	}

	public void Faulhide(){
		GetComponent<Text>().enabled = false;
	}
}
