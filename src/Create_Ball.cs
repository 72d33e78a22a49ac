using UnityEngine;

/// <summary>
/// Spawns one ball each time another script raises the static flag.
/// </summary>
public class Create_Ball : MonoBehaviour {


    public static bool Create_Flag; //作るフラグんん
	public GameObject Ball; //ボールのゲームオブジェクト格納用オブジェクト
	Vector3 Ball_vec3; //場所を格納したベクトル
	
	// Use this for initialization
	void Start () {
        Create_Flag = false; //とりあえずfalse

        Ball_vec3 = new Vector3(0.0f, 1.5f, 14.5f);
	}
	
	// Update is called once per frame
	void Update () {
        if (Create_Flag == true)
        {
            // An all-zero quaternion is not a valid unit rotation.
            Instantiate(Ball, Ball_vec3, new Quaternion(0f,0f,0f,0f));//もしフラグが上がったらインスタンス生成（初期場所は投手と捕手の中央あたり）
            // The flag is cleared in the same frame, so each raise spawns exactly one ball.
            Create_Flag = false;
        }

	}
}
