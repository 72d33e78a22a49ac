/*
 * Adds an out while a Player-tagged object stays in this trigger. It stops the object and notes
 * the whole second on entry. Once the whole-second difference is exactly 2, it shows the out text
 * for 3 seconds and resets.
 */
using UnityEngine;

public class Out_hole_hantei : MonoBehaviour {

	// Use this for initialization
	public float triggertimer;
	public int road_time;
	public int col_count;
	public int ouut;
	public Out_screen out_screen;
	void Start () {
		ouut = 0;
		col_count = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerStay(Collider coll){
		if(coll.tag == "Player"){
			coll.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
			if(col_count == 0){
				road_time = (int)Allmanege.now;
				col_count = 1;
			}

			if((int)Allmanege.now - road_time == 2){
				out_screen.Outsee();
				Allmanege.addoutcnt(1);
				road_time = 0;
				col_count = 0;
				out_screen.Invoke("Outhide", 3.0f);
			}
		}
	}
}
