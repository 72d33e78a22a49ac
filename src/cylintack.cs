/*
 * Swings a bat in three stages held in launch. At 0 it waits for a button and applies the swing
 * impulse. At 1 it runs until the pivot ziku enters 200 to 230 degrees and is frozen at 230. At 2
 * it waits for the next whole second of Allmanege.now, then snaps the pivot to 130, releases it
 * and sets Swing_Cool_Time.on. Each Player-tagged hit turns the collider into a trigger and writes
 * to SerialManage.
 */
using UnityEngine;

public class cylintack : MonoBehaviour {

	// Use this for initialization
	public int cyd;//スイングの時に加える力
	public int nega;//符号
	public Rigidbody rb;//バトルの剛体格納用
	public Vector3 cy_vec3;//バットを振る時に加える力
	public int road_t;//タイマー用
	public int launch;//振っているかどうかを判定するフラグ
	public float ziku_angle;//堅宗数動かす
	public static bool swing_p;//フラグ？
	public static bool motion;
	public GameObject ziku;//ブンブンと振る根本オブジェクトの格納用変数
	public AudioClip swing;//振る時の音
	void Start () {
		ziku_angle = 0.0f;//根本オブジェクトの初期化？
		launch = 0;

		cyd = 180;//加える力を180に設定
		rb = GetComponent<Rigidbody>();
		cy_vec3 = new Vector3(1.73f,0.0f,-1.0f);
		nega = -1;
	}

	// Update is called once per frame
	void Update () {
		//投球の条件分岐。モード１はキーで、モード２はマイコンで投げる
		if(launch == 0){
			if(Allmanege.mode != 2){
				if(Input.GetButtonDown("Switch")){
					GetComponent<AudioSource>().PlayOneShot(swing);
					launch = 1;
					rb.AddForce(cy_vec3 * cyd,ForceMode.Impulse);
				}
			}
			else{
				//先攻
				if(Allmanege.attack == 0 && Input.GetButtonDown("Switch")){
					GetComponent<AudioSource>().PlayOneShot(swing);
					launch = 1;
					rb.AddForce(cy_vec3 * cyd,ForceMode.Impulse);
				}

				//後攻
				if(Allmanege.attack == 1 && Input.GetButtonDown("GamePad2")){
					GetComponent<AudioSource>().PlayOneShot(swing);
					launch = 1;
					rb.AddForce(cy_vec3 * cyd,ForceMode.Impulse);
				}
			}
			
		
		}

		//根本オブジェクトの回転を固定してバットを元の位置に戻す
		if(ziku.transform.eulerAngles.y >= 200.0f){
			if(ziku.transform.eulerAngles.y <= 230.0f){
				ziku.GetComponent<Rigidbody>().isKinematic = true;
				ziku.transform.eulerAngles = new Vector3(0.0f,230.0f,0.0f);
				//タイマーをリセット
				if(launch == 1){
					road_t = (int)Allmanege.now;
					launch = 2;
				}
				
			}

		}

		// road_t is truncated, so the wait is at most a second. For example, road_t 4 taken at now
		// 4.8 fires at now 5.0, 0.2 seconds later.
		if(launch == 2 && road_t + 1 == (int)Allmanege.now){
			
			ziku.GetComponent<Rigidbody>().isKinematic = false;
			ziku.transform.eulerAngles = new Vector3(0.0f,130.0f,0.0f);
			Swing_Cool_Time.on = true;
			ziku_angle = 0.0f;
			launch = 0;
			GetComponent<CapsuleCollider>().isTrigger = false;
		}
	}

	//ボールが当たったら振動させる
	void OnCollisionEnter(Collision coll){
		if(coll.gameObject.tag == "Player"){
			GetComponent<CapsuleCollider>().isTrigger = true;
			SerialManage.Write("9");
		}
	}
}
