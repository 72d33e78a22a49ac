/*
 * Hides its Text at Start; Changesee and Changehide switch only the Text component and leave the
 * object active.
 */
using UnityEngine;
using UnityEngine.UI;

//球種変化の説明テキストに関わるプロックのクラスん・
//Ball_Text_Enabledクラス書き換え前の製品版コードだから設計はほとんどBall_Text_Enabledと一緒。
public class Change_screen : MonoBehaviour {


	// Use this for initialization
	void Start () {
		GetComponent<Text>().enabled = false;
	
	}

	public void Changesee(){
		GetComponent<Text>().enabled = true;
	}

	public void Changehide(){
		GetComponent<Text>().enabled = false;
	}
}
