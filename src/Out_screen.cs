using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the Out text; it starts hidden and the judges show and hide it.
/// </summary>
public class Out_screen : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		GetComponent<Text>().enabled = false;

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Outsee(){
		GetComponent<Text>().enabled = true;
	}

	public void Outhide(){
		GetComponent<Text>().enabled = false;
	}
}
