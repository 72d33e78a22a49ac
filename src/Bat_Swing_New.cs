/*
 * Swings a bat through five stages held in launch. At 0 it waits for a button and applies the
 * swing impulse. At 1 it runs until the pivot ziku reaches its end angle, then holds there for 0.5
 * seconds at 2. At 3 it pushes back until the pivot is near 130 degrees, then holds for 0.3
 * seconds at 4 before returning to 0. Holds are timed with Allmanege.now, and a Player-tagged hit
 * pulses the switch box and makes one serial write.
 */
using UnityEngine;
using System.Collections;

public class Bat_Swing_New : MonoBehaviour {

	// Use this for initialization
	public int cyd;//スイングの時に加える力
	public int nega;//符号
	public Rigidbody rb;//バトルの剛体格納用
	public Vector3 cy_vec3;//バットを振る時に加える力
	public Vector3 cyd_vec3;//バットを引く時に力
	public float road_t;//タイマー用
	public int launch;//振っているかどうかを判定するフラグ
	public float ziku_angle;//堅宗数動かす
	public static bool swing_p;//フラグ？
	public static bool motion;
	/// <summary>
	/// Static latch that limits the serial write on a hit to one; only Start clears it.
	/// </summary>
	public static bool Vibe;

	public GameObject ziku;//ブンブンと振る根本オブジェクトの格納用変数
	public AudioClip swing;//振る時の音
	GameObject miyasuku;
	void Start () {
		ziku_angle = 0.0f;//根本オブジェクトの初期化？
		launch = 0;

		cyd = 180;//加える力を180に設定
		rb = GetComponent<Rigidbody>();
		cy_vec3 = new Vector3(1.73f,0.0f,-1.0f);
		cyd_vec3 = new Vector3(1.73f,0.0f,-1.0f);
		nega = -1;
		miyasuku = GameObject.Find("miyasuku");
		Vibe = false;

	}

	// Update is called once per frame
	void Update () {
		//投球の条件分岐。モード１はキーで、モード２はマイコンで投げる
		if(launch == 0){
			// Outside mode 2 the Switch button always swings; in mode 2 Allmanege.attack picks the
			// button, 0 for Switch and 1 for GamePad2.
			if(Allmanege.mode != 2){
				if(Input.GetButtonDown("Switch")){
					GetComponent<AudioSource>().PlayOneShot(swing);
					launch = 1;
					// With cyd at 180 the impulse is (1.73, 0, -1) times 180, about (311.4, 0,
					// -180).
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

		// Acts only in stage 1 with the pivot between 180 and 240 degrees: it stops the bat,
		// freezes the pivot at 230 and starts a 0.5 second hold.
		if(ziku.transform.eulerAngles.y >= 180.0f){
			if(ziku.transform.eulerAngles.y <= 240.0f && launch == 1){
			GetComponent<Rigidbody>().velocity = Vector3.zero;
			ziku.GetComponent<Rigidbody>().isKinematic = true;
			ziku.transform.eulerAngles = new Vector3(0.0f,230.0f,0.0f);
				//タイマーをリセット
				if(launch == 1){
					road_t = Allmanege.now + 0.5f;
					launch = 2;
				}
			}
		}
		//根本オブジェクトの回転を固定してバットを元の位置に戻す
		if(launch == 2 && road_t <= Allmanege.now){
			ziku.GetComponent<Rigidbody>().isKinematic = false;
			GetComponent<CapsuleCollider>().isTrigger = false;
			// With the collider disabled the bat makes no contacts during the return push; stage 4
			// enables it again.
			GetComponent<CapsuleCollider>().enabled = false;
			// The return push is the pull-back vector turned round by nega.
			rb.AddForce(cyd_vec3 * cyd * nega,ForceMode.Impulse);
			launch = 3;
			Swing_Cool_Time.on = true;
		}

		if(launch == 3){
			if(ziku.transform.eulerAngles.y >= 130.0f){
				if(ziku.transform.eulerAngles.y <= 190.0f){
					GetComponent<Rigidbody>().velocity = Vector3.zero;
					ziku.GetComponent<Rigidbody>().isKinematic = true;
					ziku.transform.eulerAngles = new Vector3(0.0f,130.0f,0.0f);

					//タイマーをリセット
					if(launch == 3){
						road_t = Allmanege.now + 0.3f;
						launch = 4;
					}
				}
			}
		}

		//根本オブジェクトの回転を固定してバットを元の位置に戻す
		if(launch == 4 && road_t <= Allmanege.now){
			ziku.GetComponent<Rigidbody>().isKinematic = false;
			GetComponent<CapsuleCollider>().isTrigger = false;
			GetComponent<CapsuleCollider>().enabled = true;
			Swing_Cool_Time.on = true;
			launch = 0;
		}
	}

	//ボールが当たったら振動させる
	void OnCollisionEnter(Collision coll){
		if(coll.gameObject.tag == "Player"){
			// As a trigger the bat no longer pushes the ball physically after contact; stages 2
			// and 4 set it back to solid.
			GetComponent<CapsuleCollider>().isTrigger = true;
			coll.gameObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
			StartCoroutine("SwitchOff");
			if(!Vibe){
				SerialManage.Write("9");
				Vibe = true;
			}
			

		}
	}

	IEnumerator SwitchOff()
	{
		// Two pulses on the switch box output: on for 0.1 s, off for 0.3 s, on for 0.1 s, then
		// off.
		miyasuku.GetComponent<MiyasukuSwitchBox>().SetOutputSwitchState(true);
		yield return new WaitForSeconds(0.1f);
		
		miyasuku.GetComponent<MiyasukuSwitchBox>().SetOutputSwitchState(false);
		yield return new WaitForSeconds(0.3f);
		
		miyasuku.GetComponent<MiyasukuSwitchBox>().SetOutputSwitchState(true);
		yield return new WaitForSeconds(0.1f);
		
		miyasuku.GetComponent<MiyasukuSwitchBox>().SetOutputSwitchState(false);
	}
}
