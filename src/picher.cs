/*
 * Runs one pitched ball from wind-up to result. Once the static start is set, road_time counts up,
 * and at 4 seconds the ball is thrown and SFF's swing window opens. Bat contact switches to the
 * impact camera, sets normal gravity and starts hit_time; tagged colliders stop, deflect or drop
 * the ball, and the judging walls or the timers here record a hit. Any script that raises
 * Allmanege.ballrp ends the pitch: this object resets the shared flags and destroys itself.
 */
using UnityEngine;

public class picher : MonoBehaviour{

    /// <summary>
    /// False at Start; road_time only advances while it is true.
    /// </summary>
    public static bool start;
    /// <summary>
    /// Zeroed for each ball; the hit judges set it to 1 when they play their entry sound.
    /// </summary>
    public static int Sound_Play;

    bool Hit;
    public float road_time;
    public float now_time;
    public int count_l;
    public Rigidbody rb;
    public Vector3 ba_vec3; //飛ばす方向
    public Vector3 henka;
    public int Speed;
    public int count_h;
    public int random1;
    private float v_x, v_y, v_z;
    public float hit_time;
    public float error_time;
    public float update_time;
    public float hk_spd;
    public GameObject imp_cam;
    public GameObject main_cam;
    public int col_time;
    public int col_cnt;
    public int errhit;
    public int err_cnt;
    public int col_count;
    public float err_time;
    public Hit_screen hit_screen;
    public Allmanege allmanege;
    public GameObject gamemane;
    public GameObject Hittext;
    public AudioClip nage,hitse,errse,errvoice,Hit_Voice;
    public GameObject canvas;
    private Rigidbody rigidBody;


    void Start(){
        main_cam = GameObject.Find("Main Camera");
        imp_cam = GameObject.Find("Impact_Camera");
        gamemane = GameObject.Find("Gamemaneger");
        Hittext = GameObject.Find("Hit_Text");
        hit_screen = Hittext.GetComponent<Hit_screen>();
        allmanege = gamemane.GetComponent<Allmanege>();

        count_l = 0;
        ba_vec3 = new Vector3(0.0f, 0.0f, -1.0f); // 南に球を飛ばす
        rb = GetComponent<Rigidbody>();
        // Raised above Unity's default limit of 7 so the -30 spin torque is not clipped.
        rb.maxAngularVelocity = 30;

        henka = new Vector3(0.0f,0.0f,0.0f);
        count_h = 0;
        random1 = Random.Range(0,3);

        road_time = 0;
        hk_spd = 4;
        col_cnt = 0;
        col_time = 0;
        errhit = 0;
        err_time = 0;
        Sound_Play = 0;
        canvas = GameObject.Find("Canvas");
        start = false;
        Hit = false;
        rigidBody = GetComponent<Rigidbody>();
    }

    void Update(){

        if(start){
        road_time += Time.deltaTime;
        }

        Vector3 vec = rb.velocity;
        // The ball never moves upward: any zero or positive vertical speed is zeroed every frame,
        // so (1, 3, -20) becomes (1, 0, -20).
        if(vec.y>=0){
            rb.velocity = new Vector3(vec.x, 0, vec.z);
        }
        
        // Fires once, in the first frame road_time reaches 4, and count_l blocks repeats;
        // VelocityChange ignores mass, so a balspd of 20 gives a speed of 20 along -z, and v_x
        // keeps a quarter of balspd for the slider deflection.
        if((int)road_time==4 && count_l==0){
            GetComponent<AudioSource>().PlayOneShot(nage); 
            rb.AddTorque(-30,0,0, ForceMode.VelocityChange);
            rb.AddForce(ba_vec3*Allmanege.balspd, ForceMode.VelocityChange);
            v_x=Allmanege.balspd/4;
            count_l=1;
            count_h=1;
            SFF.count = true;
        }
        
        
        // col_cnt 1, set by Judge contact, starts a sequence timed from err_time: error sound at
        // 2.1 seconds, hit text 5 with a voice at 2.4, and a hit of 1 worth 100 points at 3.0 if
        // col_cnt is still 2.
        if(col_cnt==1){
            err_time = road_time;
            col_cnt=2;
            err_cnt=1;
        }
        if(road_time-err_time>=2.1f && err_cnt==1){
            GetComponent<AudioSource>().PlayOneShot(errse);
            err_cnt=2;
        }
        if(road_time-err_time>=2.4f && err_cnt==2){
            canvas.GetComponent<Canvas>().enabled=true;//プレイヤーにバレないようにキャンバスを表示する
            hit_screen.Hitsee(5);
            GetComponent<AudioSource>().PlayOneShot(errvoice);
            err_cnt=3;
        }
       
        if(road_time-err_time>=3.0f && col_cnt==2){
             GetComponent<AudioSource>().PlayOneShot(hitse);
            hit_screen.Hitsee(1);
            Allmanege.addhitcnt(1);
            Allmanege.hitflgchange(1);
            allmanege.addscore(100);
            Allmanege.ballrp=true;
            Allmanege.p_wall=true;
            hit_screen.Invoke("Hithide",3.0f);
            
            main_cam.GetComponent<Camera>().enabled=true;
            imp_cam.GetComponent<Camera>().enabled=false;
            canvas.GetComponent<Canvas>().enabled=true;
            col_cnt=0;
        }
        
        // Clearing point_wall lets the walls claim the next ball; Destroy takes effect at the end
        // of the frame, so the rest of this Update still runs.
        if(Allmanege.ballrp){
            Bat_Swing_New.Vibe = false;
            Allmanege.point_wall=false;
            Gimmick.gimmick_off = true;
            SFF.flag = false;
            SFF.count = false;
            Allmanege.count=true;
            Allmanege.reset=true;
            Allmanege.type=true;
            Switch.SWITCH = false;
            SLIDER.slider = false;
            Create_Ball.Create_Flag = true;
            Allmanege.ballrp=false;
            Destroy(this.gameObject);
        }
        
        if(Hit){
            hit_time += Time.deltaTime;
            // From five seconds after bat contact, velocity shrinks by 8% per frame, so the
            // slowdown depends on frame rate; ten frames leave about 43%.
            if((int)hit_time>=5){
                
                Vector3 vel = rb.velocity;
                v_x = vel.x*0.92f;     v_y = vel.y*0.92f;     v_z = vel.z*0.92f;
                rb.velocity = new Vector3(v_x, v_y, v_z);

                // Fallback when no wall claims the ball: from six seconds col_count steps to 1 and
                // then 2, plays the error sound and records error_time, and two units of
                // Allmanege.now later claims wall_point 2 and scores a hit of 1 worth 100 points.
                if(!Allmanege.point_wall){
                    if(hit_time>=6 && col_count==0){
                        col_count=1;
                    }
                    if(col_count==1){
                        error_time = (int) Allmanege.now;
                        update_time = 0;
                        GetComponent<AudioSource>().PlayOneShot(errse);
                        col_count = 2;
                    }    
                    if(col_count==2){
                        update_time = (int)Allmanege.now;
                    }
                    if(update_time-error_time>=2.0f){
                        Allmanege.point_wall=true;
                        Allmanege.wall_point=2; 
                        if(Allmanege.wall_point==2){
                            GetComponent<AudioSource>().PlayOneShot(hitse);
                            hit_screen.Hitsee(1);
                            Allmanege.addhitcnt(1);
                            Allmanege.hitflgchange(1);
                            allmanege.addscore(100);
                            Allmanege.ballrp=true;
                            Allmanege.p_wall=true;
                            hit_screen.Invoke("Hithide",3.0f);
                            main_cam.GetComponent<Camera>().enabled=true;
                            imp_cam.GetComponent<Camera>().enabled=false;
                            canvas.GetComponent<Canvas>().enabled=true;
                            col_count=0;
                            error_time = 0;
                            update_time = 0;
                            
                        }
                    }  
                }
            }
        }

    }
    
    void OnCollisionEnter(Collision coll){
        if(coll.gameObject.tag=="Bat"){//バットとの衝突

            imp_cam.GetComponent<Camera>().enabled=true;
            main_cam.GetComponent<Camera>().enabled=false;
            canvas.GetComponent<Canvas>().enabled=false;
            Switch.SWITCH = false;
            SLIDER.slider = false;
            // Physics.gravity is global and keeps this value until it is set again.
            Physics.gravity = new Vector3(0, -9.8f, 0);
            Hit = true;
        }
        if(coll.gameObject.tag=="hidden"){
            rb.velocity = Vector3.zero;
            main_cam.GetComponent<Camera>().enabled=true;
            imp_cam.GetComponent<Camera>().enabled=false;
            canvas.GetComponent<Canvas>().enabled=true;
        }

        if(coll.gameObject.tag=="stopper"){
            rb.velocity = Vector3.zero;
        }

        if(coll.gameObject.tag=="disappear"){
            // Pulls every rigidbody down hard until the next bat contact restores -9.8.
            Physics.gravity = new Vector3(0, -300, 0);
            Gimmick.gimmick_on = true;
        }

        if(coll.gameObject.tag=="slider"){
            Vector3 velo = rb.velocity;
            v_y = velo.y;     v_z = velo.z;
            // Random.Range with int bounds excludes 2, so ramch is 0 or 1; with v_x 5 the sideways
            // speed becomes 5 or -2.5, with y and z kept, and v_x holds whatever was last stored.
            int ramch = Random.Range(0,2);
            if(ramch==0){
                rb.velocity = new Vector3(v_x, v_y, v_z);
            }
            else{
                rb.velocity = new Vector3(-(v_x/2), v_y, v_z);
            }
        }

        // SCL and SCR shift the sideways speed by 6 left or right, so an x of 1 becomes -5 or 7.
        if(coll.gameObject.tag=="SCL"){
            Vector3 ve = rb.velocity;
            v_x = ve.x;     v_y = ve.y;     v_z = ve.z;
            rb.velocity = new Vector3(v_x-6, v_y, v_z);
        }
        if(coll.gameObject.tag=="SCR"){
            Vector3 ve = rb.velocity;
            v_x = ve.x;     v_y = ve.y;     v_z = ve.z;
            rb.velocity = new Vector3(v_x+6, v_y, v_z);
        }
    }

    void OnCollisionStay(Collision coll){
        if(coll.gameObject.tag=="Judge"){
           // Only the first frame of contact records col_time; after two whole seconds col_cnt
           // returns to 0 and the main view comes back, which restarts the timing if contact goes
           // on.
           if(col_cnt==0){
               col_time = (int)road_time;
               col_cnt=1;
           }
           if((int)road_time-col_time>=2){
               col_cnt=0;
               main_cam.GetComponent<Camera>().enabled=true;
                 imp_cam.GetComponent<Camera>().enabled=false;
                 canvas.GetComponent<Canvas>().enabled=true;
           }
        }
    }
}
