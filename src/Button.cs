/*
 * Sets Allmanege.Throw_Flag on the first Throw_Button call; the static flag makes repeat calls do
 * nothing.
 */
using UnityEngine;

public class Button : MonoBehaviour {
    public static int flag = 0;
    void Start () {
        
    }
    void Update () {
		
	}
    public void Throw_Button(){
        if(flag==0){
            Allmanege.Throw_Flag = true;
            flag = 1;
        }
    }
}
