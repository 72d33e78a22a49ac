/*
 * Shows spd_see and lets the Up and Down arrows move it within 1 to 10; the text is set before the
 * key check, so it lags one frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spd_arwsee : MonoBehaviour {

    public int spd_see;

	void Start () {
        spd_see = 1;
	}
	
	void Update () {
        GetComponent<Text>().text = spd_see.ToString();
        if(spd_see<=9 && Input.GetKeyDown(KeyCode.UpArrow)==true){
            spd_see += 1;
        }
        if(spd_see>=2 && Input.GetKeyDown(KeyCode.DownArrow)==true){
            spd_see -= 1;
        }

	}
}
