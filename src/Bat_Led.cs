/*
 * Sends "9" through SerialManage whenever this object collides with a Player-tagged object.
 */
using UnityEngine;

public class Bat_Led : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}

    void OnCollisionEnter(Collision coll){
        if(coll.gameObject.tag == "Player"){
            SerialManage.Write("9");
        }
    }
}
