/*
 * Decides strike or ball when a Player-tagged object hits this one, based on whether a swing was
 * pressed while the window opened by picher was open. The static count (window open) and flag
 * (swing pressed) are shared: picher sets count on each throw and clears both when a pitch resets.
 * On contact this script bumps a count, plays a sound, shows a screen for two seconds and raises
 * Allmanege.ballrp and p_wall to end the pitch.
 */
using UnityEngine;

public class SFF : MonoBehaviour {

    public Strike_screen strike_screen;
    public Ball_screen ball_screen;
    public Out_screen out_screen;
    public AudioClip stkse,balse,Base_on_Balls;

    public static bool count;
    public static bool flag;
  
    void Start () {
        count = false;
        flag = false;
    }

    private void Update()
    {
        // Outside mode 2 only Switch swings; in mode 2, attack 0 uses Switch and attack 1 uses
        // GamePad2.
        if(Allmanege.mode!=2){
            if(count){
                if(Input.GetButtonDown("Switch")){
                    flag = true;
                }
            }
            
        }else{
            if(count){
                    if(Allmanege.attack==0){
                        if(Input.GetButtonDown("Switch")){
                            flag = true;
                        }
                    }
                    if(Allmanege.attack==1){
                        if(Input.GetButtonDown("GamePad2")){
                            flag = true;
                        }
                    }
            }
        }
    }

    void OnCollisionEnter(Collision coll){
        if(coll.gameObject.tag=="Player"){
            if(flag){
                // Counts 0 and 1 become strikes with a sound; at 2 the third strike shows the out
                // screen; above 2 neither runs but the pitch still ends.
                if(Allmanege.strike_cnt <= 1){
                    Allmanege.addstrikecnt(1);
                    GetComponent<AudioSource>().PlayOneShot(stkse); 
                    strike_screen.Strikesee();
                    strike_screen.Invoke("Strikehide",2.0f);
                }else if(Allmanege.strike_cnt == 2){
                    Allmanege.addstrikecnt(1);
                    out_screen.Outsee();
                    out_screen.Invoke("Outhide",2.0f);
                }
                 Allmanege.ballrp = true;
                 Allmanege.p_wall=true;
                 count = false;
                 flag = false;
            }else{
                Allmanege.addballcnt(1);
                // The fourth ball plays Base_on_Balls instead of the ordinary ball sound.
                if(Allmanege.ball_cnt!=4){
                    GetComponent<AudioSource>().PlayOneShot(balse); 
                }else if(Allmanege.ball_cnt==4){
                     GetComponent<AudioSource>().PlayOneShot(Base_on_Balls);
                }
                
                ball_screen.Ballsee();
                Allmanege.ballrp = true;
                Allmanege.p_wall=true;
                count = false;
                ball_screen.Invoke("Ballhide",2.0f);
            }
        }
    }
}
