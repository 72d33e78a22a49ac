/*
 * Keeps the object at its starting position while the static SWITCH is true and parks it at
 * (100,100,100) otherwise; picher clears SWITCH.
 */
using UnityEngine;

public class Switch : MonoBehaviour {
    public static bool SWITCH;
    float pos_x,pos_y,pos_z;
    void Start () {
        SWITCH = false;
        pos_x = transform.position.x;
        pos_y = transform.position.y;
        pos_z = transform.position.z;
	}

    void Update () {
        if(SWITCH){
            transform.position = new Vector3(pos_x,pos_y,pos_z);
        }
        if(!SWITCH){
            transform.position = new Vector3(100,100,100);
        }
	}
}
