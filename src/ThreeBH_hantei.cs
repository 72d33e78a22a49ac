/*
 * Scores a Player-tagged object that touches this one: contact stops it, and if no wall has
 * claimed it yet (point_wall false) this one claims wall_point 4. Update then plays an entry
 * sound, waits, calls Hitsee and addhitcnt with 3, adds 400 points and ends the pitch through
 * ballrp and p_wall.
 */
using UnityEngine;

public class ThreeBH_hantei : MonoBehaviour {
        public int road_time;
        public int col_count;
        public Hit_screen hit_screen;
        public Allmanege allmanege;
        public AudioClip Threebhsound,Threebhvoice,Hitenter;
        float timer;
        bool Judged;
        void Start () {
            col_count = 0;
            road_time = 0;
            timer = 0;
            Judged = false;
        }
        void Update () {

            if(Allmanege.wall_point == 4 && Judged){
                 timer += Time.deltaTime;

                // Sound_Play is static on picher and zeroed for each new ball; setting it here
                // keeps the same ball from playing Hitenter twice.
                if(col_count==0 && picher.Sound_Play==0){
                    road_time = (int)Allmanege.now;
                    GetComponent<AudioSource>().PlayOneShot(Hitenter);
                    col_count = 1;
                    picher.Sound_Play = 1;
                }
                // The left side is an integer, so 2.5 acts as 3: with road_time 10, a now of 12.9
                // gives 2 and waits, while 13.0 gives 3 and scores.
                if((int)Allmanege.now-road_time>=2.5f && col_count==1){
                    GetComponent<AudioSource>().PlayOneShot(Threebhsound); 
                    GetComponent<AudioSource>().PlayOneShot(Threebhvoice); 
                    hit_screen.Hitsee(3);
                    Allmanege.addhitcnt(3);
                    Allmanege.hitflgchange(1);
                    allmanege.addscore(400);
                    Allmanege.ballrp=true;
                    Allmanege.p_wall=true;
                    Judged = false;
                    road_time = 0; col_count = 0;
                    hit_screen.Invoke("Hithide",3.0f);
                }
            }else{
                return;
            }
        }

        void OnCollisionEnter(Collision coll){
            if(coll.gameObject.tag == "Player"){
                coll.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
            }
        }

        void OnCollisionStay(Collision coll){
            if(coll.gameObject.tag == "Player"){
                coll.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
                coll.gameObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
                 // picher clears point_wall when a pitch resets, so each ball is claimed by one
                 // wall only.
                 if(!Allmanege.point_wall){
                     Allmanege.wall_point = 4;
                     Allmanege.point_wall = true;
                     Judged = true;
                 }
            }
        }
    }
