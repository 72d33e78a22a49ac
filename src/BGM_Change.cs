using UnityEngine;

/// <summary>
/// Holding Switch for 5 seconds straight swaps in the special music.
/// </summary>
public class BGM_Change : MonoBehaviour {

	// Use this for initialization
	AudioClip BGM;//BGM保存用オブジェクト
	public AudioClip Special_BGM;//BGM切り替え用オブジェクト
	int counter;//為のカウント
	/// <summary>
	/// This holds seconds held, not a count: deltaTime is added each frame.
	/// </summary>
	float Switch_on;//スイッチを押した時に何回カウントするか保存する変数
	void Start () {
		BGM = GetComponent<AudioSource>().clip;
		Debug.Log(BGM);
		Switch_on = 0.0f;
		counter = 0;
	
	}
	
	// Update is called once per frame
	void Update () {
		

		//スイッチが押されている間カウント
		if (Input.GetButton("Switch"))
        {
			Switch_on += Time.deltaTime;

        }

		//スイッチを話すとカウントを初期化
		if (Input.GetButtonUp("Switch")){
			// Letting go resets the hold, so short presses never add up.
			Switch_on = 0.0f;
		
			
		}

		//5秒たったらBGMを切り替える
		if(Switch_on >= 5.0f && GetComponent<AudioSource>().clip != Special_BGM){
			
        	GetComponent<AudioSource>().clip = Special_BGM;
			GetComponent<AudioSource>().Play();
			

		}
	}
}
