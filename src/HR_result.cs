/*
 * Shows Allmanege's home run tally and returns to Title on the Switch button, but only once a
 * second has passed since start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HR_result : MonoBehaviour {

    public GameObject point;
    public int HR_Result;
    float time;

	// Use this for initialization
	void Start () {
        HR_Result = Allmanege.gethr();
        point.GetComponent<Text>().text = HR_Result.ToString() + "！";
	}
	
	// Update is called once per frame
	void Update () {
        time += Time.deltaTime;
        if(time >= 1 && Input.GetButtonDown("Switch")){
            SceneManager.LoadScene("Title");
        }	
	}
}
