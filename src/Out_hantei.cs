/*
 * Records an out when the ball rests on this wall. OnCollisionStay claims Allmanege.wall_point
 * with 1 unless point_wall is already set. Update plays the out sound once, guarded by
 * picher.Sound_Play. After 2.5 seconds it shows the out text, adds an out and clears its own
 * state.
 */
using UnityEngine;

public class Out_hantei : MonoBehaviour {
	public Out_screen out_screen;
	public int road_time;
	public int col_count;
	float change_time;
	public static int Sound_Play;
	float timer;
	public AudioClip Outsound;//アウト音ゲームオブジェクト格納用
	bool Judged;
	// Use this for initialization
	void Start () {
		col_count = 0; //ギアをニュートラルに
		Sound_Play = 0;
		timer = 0.0f;
		Judged = false;
	}
	
	// Update is called once per frame
	void Update () {
		//もしポイントが１＝アウト判定が出ていてさらにアップデートが回っていたら下に移行する
		if(Allmanege.wall_point == 1 && Judged == true){		
			timer += Time.deltaTime;//カウントを進行
			//1回目の進行ならSEを鳴らす
			if(col_count == 0 && picher.Sound_Play == 0){
				GetComponent<AudioSource>().PlayOneShot(Outsound);
				road_time = (int)Allmanege.now; //ロードタイム客人氏時間を入れる
				col_count = 1;//ギア１入り
				picher.Sound_Play = 1;
			}	
			//経過時間が2.5秒以上ならアウトカウントを上げて処理を終了する
			if(timer >= 2.5f && col_count == 1){
				
				out_screen.Outsee();//表示
				Allmanege.addoutcnt(1);//アウトカウントを一つ増やす
				Allmanege.ballrp = true;
				Allmanege.p_wall = true;
				Judged = false;
				road_time = 0;
				col_count = 0;
				timer = 0.0f;
				//投球中ならいつものend
				if(Allmanege.wait != 1){
					out_screen.Invoke("Outhide", 2.5f);
				}

				//投球終了後なら、投手の強制切り替え処理へ
				else{
					Allmanege.wait = 2;
					out_screen.Invoke("Outhide", 1.0f);
				}
			}
		}
		
		else{
			return;
		}
	}
	void OnCollisionEnter(Collision coll){
		if(coll.gameObject.tag == "Player"){
			coll.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
		}
	}
	
	void OnCollisionStay(Collision coll){
		if(coll.gameObject.tag == "Player"){
			coll.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
			coll.gameObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
			
			if(Allmanege.point_wall == false){
				Allmanege.wall_point = 1;
				Allmanege.point_wall = true;
				Judged = true;
			}
		}
	}
	
	void OnCollisionExit(Collision coll){
		// Any contact that ends clears col_count, so the out sound can play again if the ball
		// touches back while picher.Sound_Play is 0.
		col_count = 0;
	}
}
