/*
 * Drives the Swing_Gage slider from the swing button: a press sets it to 2 and a release sets it
 * to 0. The button is chosen as in SFF: Switch outside mode 2, and in mode 2 Switch for attack 0
 * or GamePad2 for attack 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Swing_Cool_Time : MonoBehaviour {

    Slider _slider;
    public static bool on;
    float cool_time;

    void Start () {
        _slider = GameObject.Find("Swing_Gage").GetComponent<Slider>();
        on = false;
    }
	
    void Update(){
     if(Allmanege.mode!=2){
         if(Input.GetButtonDown("Switch")){
            _slider.value = 2;
         }
     }else{
                if(Allmanege.attack==0){
                    if(Input.GetButtonDown("Switch")){
                    _slider.value = 2;
                    }
                }
                if(Allmanege.attack==1){
                    if(Input.GetButtonDown("GamePad2")){
                    _slider.value = 2;
                    }
                }
     }

     // Release is checked after press, so a press and release in the same frame leaves the slider
     // at 0.
     if(Allmanege.mode!=2){
        if(Input.GetButtonUp("Switch")){
            _slider.value = 0;
        }
     }else{
                if(Allmanege.attack==0){
                    if(Input.GetButtonUp("Switch")){
                    _slider.value = 0;
                    }
                }
                if(Allmanege.attack==1){
                    if(Input.GetButtonUp("GamePad2")){
                    _slider.value = 0;
                    }
                }
     }
    }
}
