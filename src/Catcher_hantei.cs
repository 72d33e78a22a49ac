/*
 * Counts a strike when a Player-tagged object hits this collider. Before two strikes it plays the
 * strike sound and shows the strike text for 2 seconds; at two strikes it adds the third and shows
 * the out text instead.
 */
using UnityEngine;

public class Catcher_hantei : MonoBehaviour {
	public Strike_screen strike_screen;
	public Out_screen out_screen;
	public AudioClip stkse;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter(Collision coll){

		if(coll.gameObject.tag == "Player"){//プレイヤータグのオブジェクトが接触＝ボールと考えていいぞん
			if(Allmanege.strike_cnt <= 1){
				Allmanege.addstrikecnt(1);//ストライクのカウントを追加
				GetComponent<AudioSource>().PlayOneShot(stkse);//ストライク音を鳴らす
				strike_screen.Strikesee();//表示切り替え
				strike_screen.Invoke("Strikehide", 2.0f);//非表示切り替え
			}

			else if(Allmanege.strike_cnt == 2){
				Allmanege.addstrikecnt(1);
				out_screen.Outsee();
				out_screen.Invoke("Outhide",2.0f);
			}
			Allmanege.ballrp = true;
			Allmanege.p_wall = true;
		}
	}
}
