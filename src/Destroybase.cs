/*
 * Treats a Player-tagged hit as a foul: it stops the object, plays the foul sound, shows the foul
 * text for 2 seconds and sets Allmanege.ballrp and p_wall.
 */
using UnityEngine;

public class Destroybase : MonoBehaviour {
	public Faul_screen faul_screen;//フォールテキスト格納用オブジェクト
	public AudioClip Faulse;//フォール時の音格納用オブジェック
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter(Collision coll){
		if(coll.gameObject.tag == "Player"){
			coll.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
			//ストライクが残っていたらストライクをカウントアップ
			if(Allmanege.strike_cnt < 2){
				Allmanege.addstrikecnt(1);
				GetComponent<AudioSource>().PlayOneShot(Faulse);
				faul_screen.Faulsee();
				Allmanege.ballrp = true;
				Allmanege.p_wall = true;
				faul_screen.Invoke("Faulhide",2.0f);
			}
			//2ストライクならカウントはそのままでファウル表示だけ行う
			else if(Allmanege.strike_cnt == 2){
				faul_screen.Faulsee();
				GetComponent<AudioSource>().PlayOneShot(Faulse);
				Allmanege.ballrp = true;
				Allmanege.p_wall = true;
				faul_screen.Invoke("Faulhide",2.0f);
			}
		}
	}
		 
		
}
