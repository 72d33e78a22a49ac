/*
 * Toggles three explanation texts under Canvas with the b key: Start looks them up by path and
 * zeroes the press count, and Update hides all three when the count is odd and shows them again
 * when it is even.
 */
using UnityEngine;

//ボールの変化に対する説明テキストの表示・非表示を行えるクラス
public class Ball_Text_Enabled : MonoBehaviour {

	GameObject fast_Ball_txt; //fast_BallのGameObject格納用ObとJ
	GameObject sff_txt;//sffのGameObject格納用オブジェクト
	GameObject slider_txt;//Sliderのゲームオブジェクト格納用オブジェクト
	/// <summary>
	/// Static, so one count is shared by every instance and can be read from outside; Start sets it
	/// back to 0.
	/// </summary>
	public static int  count;
	// Use this for initialization
	void Start () {
		//変数の初期化
		fast_Ball_txt = GameObject.Find("Canvas/Fastball_Text");
        sff_txt = GameObject.Find("Canvas/SFF_Text");
        slider_txt = GameObject.Find("Canvas/Slider_Text");
        count = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown("b")){
			count++;
			//カウントのフィールドが奇数の時、テキストをfalseに
			if(count % 2 == 1){
				fast_Ball_txt.SetActive(false);
				sff_txt.SetActive(false);
				slider_txt.SetActive(false);
			}

			//カウントのフィールドが偶数の時、テキストをtrueに
            else if (count % 2 == 0)
            {
                fast_Ball_txt.SetActive(true);
                sff_txt.SetActive(true);
                slider_txt.SetActive(true);
            }
		}
	}
}
