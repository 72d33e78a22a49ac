using UnityEngine;

/// <summary>
/// Other scripts set these one-shot flags; Update acts on them once and clears them.
/// </summary>
public class Gimmick : MonoBehaviour {

	// Use this for initialization
	public static bool gimmick_on;//ギミックの表示を開始するかどうかんん
	public static bool gimmick_off; //ギミックを非表示にし始めるかどうかんん
	public AudioClip gimick_open;//開閉時に音を鳴らすオブジェクトの格納用オブジェクん・
	void Start () {
		gimmick_on = false;
		gimmick_off = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		//もしギミックフラグが上がってたら音を鳴らして角度を変更するん
		if(gimmick_on == true){
			GetComponent<AudioSource>().PlayOneShot(gimick_open);
			// The rotation is set outright, not animated; -45 on x is the open pose and 0 is
			// closed.
			transform.rotation = Quaternion.Euler(-45.0f , 0.0f , 0.0f);
			gimmick_on = false;

		}

		//オフ＝閉じる動きにする
		if(gimmick_off == true){
			transform.rotation = Quaternion.Euler(0.0f , 0.0f , 0.0f);
			gimmick_off = false;
		}
	}
}
