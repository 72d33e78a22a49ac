/*
 * Remembers its starting position and, each frame, keeps the object there while the static slider
 * is true or parks it at (100,100,100) otherwise.
 */
using UnityEngine;

public class SLIDER : MonoBehaviour {
    
    public static bool slider;
    float pos_x,pos_y,pos_z;
    void Start(){
        slider = false;
        pos_x = transform.position.x;
        pos_y = transform.position.y;
        pos_z = transform.position.z;
    }

    void Update () {
        if(!slider){
            transform.position = new Vector3(100,100,100);
        }
        if(slider){
            transform.position = new Vector3(pos_x,pos_y,pos_z);
        }
	}
}
