/*
 * Hides its Text at start; Strikesee shows it and Strikehide hides it, which SFF schedules two
 * seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class Strike_screen : MonoBehaviour {
    void Start () {
        gameObject.GetComponent<Text> ().enabled = false;
	}

	void Update () {
		
	}
    public void Strikesee(){
        gameObject.GetComponent<Text>().enabled = true;
    }

    public void Strikehide(){
        gameObject.GetComponent<Text>().enabled = false;
    }
}
