/*
 * Shows a result message: Hitsee sets the text for n and enables it, Hithide disables it, and
 * Start hides it at first.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hit_screen : MonoBehaviour {

	public GameObject H_text;
	// Use this for initialization
	void Start () {
		
		GetComponent<Text>().enabled = false;
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// n is 1 to 3 for base hits, 4 for a home run and 5 for an error; any other n leaves the text
	/// and its visibility unchanged.
	/// </summary>
	public void Hitsee(int n){
		if(n == 1){
			GetComponent<Text>().text = "Single Hit!\n+100";
			GetComponent<Text>().enabled = true;
		}

		else if(n == 2){
			GetComponent<Text>().text = "2 Base Hit!\n+200";
			GetComponent<Text>().enabled = true;
		}
		else if(n == 3){
			GetComponent<Text>().text = "3 Base Hit!!\n+400";
			GetComponent<Text>().enabled = true;
		}
		else if(n == 4){
			GetComponent<Text>().text = "Home Run!!!!\n+1000";
			GetComponent<Text>().enabled = true;
		}
		else if (n == 5){
			GetComponent<Text>().text = "Error!!";
			GetComponent<Text>().enabled = true;
		}
	
	}

	public void Hithide(){
		GetComponent<Text>().enabled = false;
	
	}
}
