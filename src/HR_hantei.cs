/*
 * Scores a home run when the ball rests on this wall. OnCollisionStay claims the shared
 * Allmanege.wall_point with 5 unless point_wall is already set. Update then plays the entry sound
 * once, guarded by picher.Sound_Play. After a delay counted in whole seconds, it awards four bases
 * and 1000 points.
 */
using UnityEngine;

public class HR_hantei : MonoBehaviour {
	public int road_time;
	public int col_count;
	public Hit_screen hit_screen;
	public Allmanege allmanege;
	public AudioClip HRsound;//必殺打音
	public AudioClip HRvoice;//バカヤローボイス
	public AudioClip Hitenter;//いったああああんだゾ
	float timer;
	bool Judged;

	// Use this for initialization
	void Start () {
		col_count = 0;
		timer = 0.0f;
		Judged = false;
	}
	
	// Update is called once per frame
	void Update () {
		//ポイントが5＝ホームラン＆ヒットが判定された状態でアップデートが回っていれば判定処理を行うん
		if(Allmanege.wall_point == 5 && Judged == true){
			//経過時間計測
			timer += Time.deltaTime;
			//初めて鳴らすのなら音を鳴らしカウントを上げる
			if(col_count == 0 && picher.Sound_Play == 0){
				road_time = (int)Allmanege.now;
				GetComponent<AudioSource>().PlayOneShot(Hitenter);
				col_count = 1;
				picher.Sound_Play = 1;
			}

			
			//時間計測に移行
			if((int)Allmanege.now - road_time >= 2.5f && col_count == 1){
				GetComponent<AudioSource>().PlayOneShot(HRsound);
				GetComponent<AudioSource>().PlayOneShot(HRvoice);
				hit_screen.Hitsee(4);
				Allmanege.addhitcnt(4);
				Allmanege.hitflgchange(1);
				allmanege.addscore(1000);
				Allmanege.ballrp = true;
				Allmanege.p_wall = true;
				//全初期化
				Judged = false;
				road_time = 0;
				col_count = 0;
				hit_screen.Invoke("Hithide",3.0f);
			}

		}

		else{
			return;
		}
		
	}

	void OnCollisionEnter(Collision coll){
        if (coll.gameObject.tag == "Player")
        {
            coll.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
        }
    }

    void OnCollisionStay(Collision coll)
    {
		
        if (coll.gameObject.tag == "Player")
        {
			

			coll.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
			coll.gameObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            
			// point_wall lets only the first wall holding the ball set wall_point; OneBH_hantei
			// and Out_hantei check it the same way.
			if (Allmanege.point_wall == false)
            {
				//専用の当たり判定のポイントフィールドを上げる
				Allmanege.wall_point = 5;
				Allmanege.point_wall = true;
                Judged = true;
            }
        }

    }
}
