/*
 * Shows or hides an explanation text. Each b press raises the count, which deactivates the whole
 * object when odd and reactivates it when even; Slidersee and Sliderhide switch only the Text
 * component.
 */
using UnityEngine;
using UnityEngine.UI;

//ホームランバッターの説明テキストに関わるプロックのクラスん・
//Ball_Text_Enabledクラス書き換え前の製品版コードだから設計はほとんどBall_Text_Enabledと一緒。
public class Breaking_Ball_Slider : MonoBehaviour {

	// Use this for initialization
	int count;
	void Start () {
		GetComponent<Text>().enabled = false;
		count = 0;
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown("b")){
			
			count++;
			
			if(count % 2 == 1){
				this.gameObject.SetActive(false);
			}

			else if(count % 2 != 1){
				this.gameObject.SetActive(true);
			}
		}
	}

	public void Slidersee(){
		GetComponent<Text>().enabled = true;
	}

	public void Sliderhide(){
		GetComponent<Text>().enabled = false;
	}
}
