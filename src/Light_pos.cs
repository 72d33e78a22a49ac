/*
 * Turns this object once at scene start by a fixed rotation chosen from the current local hour in
 * two-hour bands; Update does nothing.
 */
using UnityEngine;

public class Light_pos : MonoBehaviour {

int datetime;
    void Start () {
        datetime = System.DateTime.Now.Hour;
        // Each band excludes its lower hour and includes its upper one, so hour 7 takes the 6 to 8
        // branch, and hours 0 to 4 and 19 to 23 take the last branch; Rotate adds to the starting
        // rotation.
        if (4 < datetime && datetime <= 6)
        {
            transform.Rotate(0.014f,-213.36f,-125.77f);
        }
        else if (6 < datetime && datetime <= 8)
        {
            transform.Rotate(13.435f,-194.01f,-123.47f);
        }
        else if (8 < datetime && datetime <= 10)
        {
            transform.Rotate(24.702f,-173.7f,-116.74f);
        }
        else if (10 < datetime && datetime <= 12)
        {
            transform.Rotate(33.775f,-145.21f,-102.56f);
        }
        else if (12 < datetime && datetime <= 14)
        {
            transform.Rotate(35.237f,-112.01f,-83.384f);
        }
        else if (14 < datetime && datetime <= 16)
        {
            transform.Rotate(25.224f,-74.208f,-63.747f);
        }
        else if (16 < datetime && datetime <= 18)
        {
            transform.Rotate(2.287f,-36.557f,-54.29f);
        }
        else
        { 
            transform.Rotate(-4.035f,-32.842f,-50.238f);
        }
    }
    void Update () {
	}
}
