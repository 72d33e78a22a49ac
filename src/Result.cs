/*
 * Shows the end-of-game summary: Start copies both sides' counts and scores from Allmanege into
 * two text blocks, and Update names the winner and returns to Title on Switch.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Result : MonoBehaviour {

    public int b_rst_score,b_rst_hit,b_rst_2bh,b_rst_3bh,b_rst_hr;
    public int a_rst_score,a_rst_hit,a_rst_2bh,a_rst_3bh,a_rst_hr;
    private float road_time;
    public GameObject B_Result;
    public GameObject A_Result;
    public GameObject Judge;

 
    void Start () {
        road_time = 0;
        b_rst_score = Allmanege.getbefore();
        b_rst_hit = Allmanege.getBs();      b_rst_2bh = Allmanege.getBd();
        b_rst_3bh= Allmanege.getBt();       b_rst_hr = Allmanege.getBh();
        a_rst_score= Allmanege.getafter();
        a_rst_hit = Allmanege.getAs();
        a_rst_2bh = Allmanege.getAd();
        a_rst_3bh= Allmanege.getAt();
        a_rst_hr = Allmanege.getAh();

	   
        // Each block holds the four counts, one per line in getter order, then a blank line and
        // the score.
        B_Result.GetComponent<Text>().text =string.Empty + b_rst_hit.ToString() + "\n" +  b_rst_2bh.ToString() + "\n" +  b_rst_3bh.ToString() + "\n"+  b_rst_hr.ToString() + "\n\n" + b_rst_score.ToString();
        A_Result.GetComponent<Text>().text =string.Empty + a_rst_hit.ToString() + "\n" +  a_rst_2bh.ToString() + "\n" +  a_rst_3bh.ToString() + "\n"+  a_rst_hr.ToString() + "\n\n" + a_rst_score.ToString();  
    }

    void Update () {

        road_time += Time.deltaTime;
        // Reads the before and after fields directly rather than the getters; before 300 and after
        // 200 give a positive difference and "Bat first Win!".
        if(Allmanege.before - Allmanege.after > 0){
            Judge.GetComponent<Text>().text = "Bat first Win!";
        }else if(Allmanege.before - Allmanege.after < 0){
            Judge.GetComponent<Text>().text = "Field first Win!";
        }else{
            Judge.GetComponent<Text>().text = "Draw...";
        }
        // Switch only works once a full second of deltaTime has built up in this scene.
        if(road_time >= 1.0f){
            if(Input.GetButtonDown("Switch")){
               SceneManager.LoadScene("Title");
            }
        }
	}
}
