/*
 * Shows a result screen built from Allmanege's static counters: the final score plus the single,
 * double, triple and home run tallies, with Escape or the Switch button returning to Title.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class End_behave : MonoBehaviour {

    public int resultScore;
    public int restsingle;
    public int restdouble;
    public int resttriple;
    public int resthr;
    public GameObject scoretext;
    public GameObject Uchiwake;
	
	/// <summary>
	/// The values are read once here, which works because Allmanege keeps them in statics that
	/// survive the scene load.
	/// </summary>
	void Start () {
        resultScore = Allmanege.getscore();
        restsingle = Allmanege.getsingle();
        restdouble = Allmanege.getdouble();
        resttriple = Allmanege.gettriple();
        resthr = Allmanege.gethr();
        scoretext.GetComponent<Text>().text = "Score： " + resultScore.ToString();
        Uchiwake.GetComponent<Text>().text = "Single Hit： " + restsingle.ToString() + "  Double： " +
                                          restdouble.ToString() + "\nTriple： " + resttriple.ToString() + "  Home Run： " + resthr.ToString();
	}

    void Update(){
        if(Input.GetKeyDown(KeyCode.Escape)){SceneManager.LoadScene("Title");}
        if(Input.GetButtonDown("Switch")){SceneManager.LoadScene("Title");}
    }
}
