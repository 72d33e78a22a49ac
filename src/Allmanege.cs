/*
 * Runs the pitching and count side of a batting game each frame. Game state lives in static
 * fields, so other scripts and later scenes read and change it through the static getters and add
 * methods. Start must run first in each scene to zero that state, because statics keep their
 * values across scene loads. Update ramps the ball speed and fires pitches by mode: 1 and 3 use
 * random timing, 2 has button-chosen pitch types over two halves, and 4 uses manual speed. It also
 * turns balls, strikes and outs into UI dots, sounds and score, and loads the ending scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using jp.valnovan;

public class Allmanege : MonoBehaviour {

    bool change = false;
    /// <summary>
    /// When set, the next Update restores the speed ramp and the pitch type cycle to their starting
    /// values and clears the flag.
    /// </summary>
    static public bool reset = false, ballrp = false;
    bool debug;
    /// <summary>
    /// type true asks modes 1 and 3 to draw a new random pitch delay and pitch kind on the next
    /// counting frame; Start sets it and the draw clears it.
    /// </summary>
    static public bool p_wall = false, type = true, Throw_Flag = false;
    public GameObject main_camera;
    public GameObject impact_camera;

    /// <summary>
    /// count is true while the speed is ramping and no pitch has been started; every pitch trigger
    /// in Update clears it.
    /// </summary>
    static public bool count = false,point_wall=false;
    [SerializeField] static public float balspd;
    static public float now,changetime, GameTime;
    /// <summary>
    /// max is the speed at the start of the current one-second leg, spd_time the time into that
    /// leg, and calc its direction, +1 up or -1 down.
    /// </summary>
    float max = 10.0f, spd_time, calc = 1, load_time;
    /// <summary>
    /// flag counts ramp legs and its parity chooses calc; ball_type counts mode-2 pitch presses,
    /// and its value mod 3 picks the pitch.
    /// </summary>
    int flag = 1, ball_type;
    int rand_ch;
    float rand;
    /// <summary>
    /// attack is the mode-2 half: 0 first, 1 second, 2 after both, and 3 once the second side's
    /// score passes the first.
    /// </summary>
    static public int attack = 0,wall_point,wait;
    public Breaking_Ball_SFF sff_text;
    public Breaking_Ball_Slider slider_text;
    public Fast_Ball fast_ball_text;
    public Change_screen change_screen;
    static public int hit_cnt, strike_cnt, ball_cnt, out_cnt;
    static public int mode;
    static public int single_cnt,double_cnt,triple_cnt,hr_cnt;
    /// <summary>
    /// Bs to Bh get the single, double, triple and home run tallies copied when the first mode-2
    /// half ends; As to Ah get those at the end of play.
    /// </summary>
    static public int Bs,Bd,Bt,Bh;
    static public int As,Ad,At,Ah;
    public int push_cnt;
    static public int hitflg;
    public GameObject ballcntText, stkcntText, outcntText;
    /// <summary>
    /// out_c records which out's one-time effects have already run, so sounds and clears happen
    /// once even though out_cnt is checked every frame.
    /// </summary>
    public int ball_c, stk_c, out_c;
    /// <summary>
    /// flagment becomes 1 when the first mode-2 half ends, which starts the one-second delay before
    /// the change sound.
    /// </summary>
    int flagment;
    public AudioClip outse, changese,Hit_se;
    /// <summary>
    /// before and after hold the first and second side scores in mode 2; judge is their difference,
    /// recomputed every frame.
    /// </summary>
    static public int score, before, after,judge;
    public GameObject scoreText,beforeText,afterText;

    static public int gethitcnt()
    {
        return hit_cnt;
    }

    static public int getstrikecnt()
    {
        return strike_cnt;
    }

    static public int getballcnt()
    {
        return ball_cnt;
    }

    static public int getoutcnt()
    {
        return out_cnt;
    }

    static public int getscore()
    {
        return score;
    }

    static public int getsingle(){
        return single_cnt;
    }

    static public int getdouble(){
        return double_cnt;
    }

    static public int gettriple(){
        return triple_cnt;
    }

    static public int gethr(){
        return hr_cnt;
    }
    static public int getbefore(){
        return before;
    }
    static public int getafter(){
        return after;
    }

    static public int getBs(){
        return Bs;
    }
    static public int getBd(){
        return Bd;
    }
    static public int getBt(){
        return Bt;
    }
    static public int getBh(){
        return Bh;
    }

    static public int getAs(){
        return As;
    }
    static public int getAd(){
        return Ad;
    }
    static public int getAt(){
        return At;
    }
    static public int getAh(){
        return Ah;
    }

    /// <summary>
    /// Adds n to the hit total and bumps the tally for that hit kind: 1 single, 2 double, 3 triple,
    /// 4 home run; any other n only changes hit_cnt. Example: addhitcnt(2) raises hit_cnt by 2 and
    /// double_cnt by 1.
    /// </summary>
    static public void addhitcnt(int n)
    {
        hit_cnt += n;
        if (n == 1)
        {
            single_cnt++;
        }else if(n==2){
            double_cnt++;
        }else if(n==3){
            triple_cnt++;
        }else if(n==4){
            hr_cnt++;
        }
    }

    static public void addstrikecnt(int n)
    {
        strike_cnt += n;
    }

    static public void addballcnt(int n)
    {
        ball_cnt += n;
    }

    static public void addoutcnt(int n)
    {
        out_cnt += n;
    }

    static public void hitflgchange(int n)
    {
        hitflg = n;
    }

    static public void Modeflag(int n)
    {
        mode = n;
    }

    /// <summary>
    /// Unlike the static adders this needs an instance because it refreshes the score text at once;
    /// Update also rewrites that text every frame.
    /// </summary>
    public void addscore(int n)
    {
        score += n;
        scoreText.GetComponent<Text>().text = "Score: " + score.ToString();
    }

    /// <summary>
    /// Every static counter is zeroed here because statics keep their values across scene loads.
    /// mode and the Bs and As snapshots are left alone, so a mode set before this scene loaded
    /// carries in.
    /// </summary>
    void Start () {
        now = 0;
        changetime = 0.0f;
        flagment = 0;
        wait = 0;
        ballrp = false;
        p_wall = false;
        count = true;
        reset = false;
        change = false;
        type = true;
        point_wall = false;
        Throw_Flag = false;
        debug = ballrp;
        GameTime = 0.0f;
        balspd = 10.0f;
        hit_cnt = 0;
        out_cnt = 0;
        ball_cnt = 0;
        strike_cnt = 0;
        score = 0;
        before = 0;
        after = 0;
        judge = 0;
        single_cnt = 0;
        double_cnt = 0;
        triple_cnt = 0;
        hr_cnt = 0;
        attack = 0;
        push_cnt = 0;
        ballcntText.GetComponent<Text>().text = string.Empty;
        stkcntText.GetComponent<Text>().text = string.Empty;
        outcntText.GetComponent<Text>().text = string.Empty;
        scoreText.GetComponent<Text>().text = "Score: " + score.ToString();
        ball_c = 0;
        stk_c = 0;
        out_c = 0;
        hitflg = 0;
        main_camera = GameObject.Find("Main Camera");
        impact_camera = GameObject.Find("Impact_Camera");
        // Contrast settings 0 and 1 switch each effect off or on for both cameras; any other value
        // leaves the components as they are.
        if(Contrast.cont_enhance == 0){
            main_camera.GetComponent<UnityStandardAssets.ImageEffects.ContrastEnhance>().enabled = false;
            impact_camera.GetComponent<UnityStandardAssets.ImageEffects.ContrastEnhance>().enabled = false;
        }else if(Contrast.cont_enhance == 1 ){
            main_camera.GetComponent<UnityStandardAssets.ImageEffects.ContrastEnhance>().enabled = true;
            impact_camera.GetComponent<UnityStandardAssets.ImageEffects.ContrastEnhance>().enabled = true;
        }
        if(Contrast.Color_Bilndness == 0){
            main_camera.GetComponent<jp.valnovan.ColorBlind.ColorBlindnessSimulator>().enabled = false;
            impact_camera.GetComponent<jp.valnovan.ColorBlind.ColorBlindnessSimulator>().enabled = false;
        }else if(Contrast.Color_Bilndness == 1){
            main_camera.GetComponent<jp.valnovan.ColorBlind.ColorBlindnessSimulator>().enabled = true;
            impact_camera.GetComponent<jp.valnovan.ColorBlind.ColorBlindnessSimulator>().enabled = true;
        }
    }

    void Update () {
        now = Time.time;
        GameTime += Time.deltaTime;
        spd_time += Time.deltaTime;
        // judge goes negative only when after exceeds before, that is when the second mode-2 side
        // outscores the first. Attack 3 then blocks further pitch buttons, and after 1.5 seconds
        // the tallies are saved and Battle_End loads. Outside mode 2, Update leaves both at their
        // Start value of 0.
        judge = before - after;
        if(judge < 0){
            attack = 3;
            load_time += Time.deltaTime;
            if(load_time >= 1.5){
                As = single_cnt;
                Ad = double_cnt;
                At = triple_cnt;
                Ah = hr_cnt;
                SceneManager.LoadScene("Battle_End");
            }
        }
        if (mode == 2)
        {
            // The first side pitches with GamePad2. Each press starts a pitch and steps ball_type;
            // after a reset, presses give 1 (fast ball, both flags false), 2 (Switch.SWITCH true,
            // SFF text), 3 (SLIDER.slider true, slider text), then repeat.
            if (attack == 0 && Input.GetButtonDown("GamePad2"))
            {
                count = false;
                picher.start = true;
                ball_type++;
                if (ball_type % 3 == 2)
                {
                    Switch.SWITCH = true;
                    SLIDER.slider = false;
                    // When Ball_Text_Enabled.count is odd the pitch name is not shown. The return
                    // ends Update for this frame, so the count, out and Escape checks below wait
                    // for the next frame.
                    if (Ball_Text_Enabled.count % 2 == 1)
                    {
                        return;
                    }
                    if (Ball_Text_Enabled.count % 2 != 1)
                    {
                        fast_ball_text.Fasthide();
                        slider_text.Sliderhide();
                        sff_text.SFFsee();
                        // The name shows now and Invoke hides it again after one second.
                        sff_text.Invoke("SFFhide", 1.0f);
                    }
                }
                else if (ball_type % 3 == 0)
                {
                    Switch.SWITCH = false;
                    SLIDER.slider = true;
                    if (Ball_Text_Enabled.count % 2 == 1)
                    {
                        return;
                    }
                    if (Ball_Text_Enabled.count % 2 != 1)
                    {
                        sff_text.SFFhide();
                        fast_ball_text.Fasthide();
                        slider_text.Slidersee();
                        slider_text.Invoke("Sliderhide", 1.0f);
                    }
                }
                else
                {
                    Switch.SWITCH = false;
                    SLIDER.slider = false;
                    if (Ball_Text_Enabled.count % 2 == 1)
                    {
                        return;
                    }
                    if (Ball_Text_Enabled.count % 2 != 1)
                    {
                        sff_text.SFFhide();
                        slider_text.Sliderhide();
                        fast_ball_text.Fastsee();
                        fast_ball_text.Invoke("Fasthide", 1.0f);
                    }
                }
            }
            // Same cycle as above for the second side, read from the Switch button.
            if (attack == 1 && Input.GetButtonDown("Switch"))
            {
                count = false;
                picher.start = true;
                ball_type++;
                if (ball_type % 3 == 2)
                {
                    Switch.SWITCH = true;
                    SLIDER.slider = false;
                    if (Ball_Text_Enabled.count % 2 == 1)
                    {
                        return;
                    }
                    if (Ball_Text_Enabled.count % 2 != 1)
                    {
                        fast_ball_text.Fasthide();
                        slider_text.Sliderhide();
                        sff_text.SFFsee();
                        sff_text.Invoke("SFFhide", 1.0f);
                    }
                }
                else if (ball_type % 3 == 0)
                {
                    Switch.SWITCH = false;
                    SLIDER.slider = true;
                    if (Ball_Text_Enabled.count % 2 == 1)
                    {
                        return;
                    }
                    if (Ball_Text_Enabled.count % 2 != 1)
                    {
                        sff_text.SFFhide();
                        fast_ball_text.Fasthide();
                        slider_text.Slidersee();
                        slider_text.Invoke("Sliderhide", 1.0f);
                    }
                }
                else
                {
                    Switch.SWITCH = false;
                    SLIDER.slider = false;
                    if (Ball_Text_Enabled.count % 2 == 1)
                    {
                        return;
                    }
                    if (Ball_Text_Enabled.count % 2 != 1)
                    {
                        sff_text.SFFhide();
                        slider_text.Sliderhide();
                        fast_ball_text.Fastsee();
                        fast_ball_text.Invoke("Fasthide", 1.0f);
                    }
                }
            }
            // before follows the score only in the first half and after only in the second, so
            // each keeps its last value when halves change. At the first half's third out this
            // block has already run this frame, so before keeps that half's final score before
            // score is zeroed below.
            if(attack == 0){
            before = score;
            }
            beforeText.GetComponent<Text>().text = "Bat F: " + before.ToString();
            if(attack == 1){
            after = score;
            }
            afterText.GetComponent<Text>().text = "Field F: " + after.ToString();
        }
        // Clearing reset here makes the restore a one-frame event; ball_type 0 makes the next
        // mode-2 press a fast ball.
        if (reset)
        {
            max = 10.0f;
            spd_time = 0.0f;
            calc = 1;
            ball_type = 0;
            flag = 1;
            reset = false;
        }
        if (count && mode != 4)
        {
            // Triangle wave: with max 10, calc 1 and spd_time 0, the speed climbs by 36 per second
            // to about 46 at one second. max then takes that value, calc flips to -1, and the next
            // second brings it back to about 10.
            balspd = max + spd_time * 36 * calc;
            // The check comes after the frame's speed is set, so a leg can end one step past its
            // target; spd_time 1.02 gives 10 + 36.72 = 46.72.
            if (spd_time >= 1.0f)
            {
                max = balspd;
                spd_time = 0.0f;
                flag++;
                if (flag % 2 == 0)
                {
                    calc = -1;
                }
                else
                {
                    calc = 1;
                }

            }
            if (mode == 1 || mode == 3)
            {
                // One draw per pitch. rand, between 0.1 and 0.9, is the delay into the ramp leg.
                // rand_ch is an integer 0 to 8, so SWITCH and slider each get a one in nine
                // chance, and other values leave both flags as they are.
                if (type)
                {
                    rand = Random.Range(0.1f, 0.9f);
                    rand_ch = Random.Range(0, 9);
                    type = false;
                }
                if (rand_ch == 0)
                {
                    Switch.SWITCH = true;
                }
                if(rand_ch == 1){
                    SLIDER.slider = true;
                }

                // The pitch fires when the leg timer passes rand. If the ramp started from reset,
                // the speed is then about 10 + 36 × rand; rand 0.5 gives about 28.
                if (rand <= spd_time)
                {
                    count = false;
                    picher.start = true;
                }
            }
        }
        scoreText.GetComponent<Text>().text = "Score: " + score.ToString();

        // Mode 4 skips the ramp: the arrows step the speed by 2 within the same 10 to 46 range,
        // and Up pitches at that speed.
        if (mode == 4)
        {
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                balspd -= 2.0f;
                if(balspd<=10.0f){
                    balspd = 10.0f;
                }
            }
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                balspd += 2.0f;
                if(balspd>=46.0f){
                    balspd = 46.0f;
                }
            }
            if (Input.GetKeyDown(KeyCode.UpArrow))
            {
                count = false;
                picher.start = true;
            }
        }

        // Counts are shown as dots. A fourth ball is a walk worth 100 points and a hit, but no
        // hit-kind tally grows because addhitcnt is not used.
        if (ball_cnt == 1)
        {
            ballcntText.GetComponent<Text>().text = "●";
        }
        if (ball_cnt == 2)
        {
            ballcntText.GetComponent<Text>().text = "● ●";
        }
        if (ball_cnt == 3)
        {
            ballcntText.GetComponent<Text>().text = "● ● ●";
        }
        if (ball_cnt == 4)
        {
            ballcntText.GetComponent<Text>().text = string.Empty;
            stkcntText.GetComponent<Text>().text = string.Empty;
            GetComponent<AudioSource>().PlayOneShot(Hit_se);
            addscore(100);
            hit_cnt++;
            ball_cnt = 0;
            strike_cnt = 0;
        }
        if (strike_cnt == 1)
        {
            stkcntText.GetComponent<Text>().text = "●";
        }
        if (strike_cnt == 2)
        {
            stkcntText.GetComponent<Text>().text = "● ●";
        }
        // A third strike becomes an out here, and the out handling below runs in the same frame.
        if (strike_cnt == 3)
        {
            stkcntText.GetComponent<Text>().text = string.Empty;
            ballcntText.GetComponent<Text>().text = string.Empty;
            out_cnt++;
            strike_cnt = 0;
            ball_cnt = 0;
        }
        if (out_cnt == 1)
        {
            outcntText.GetComponent<Text>().text = "●";
            // out_c 0 lets the first out's sound and clears run once; out_c then moves to 1 and
            // guards the second out the same way.
            if (out_c == 0)
            {
                strike_cnt = 0;
                ball_cnt = 0;
                GetComponent<AudioSource>().PlayOneShot(outse);
                stkcntText.GetComponent<Text>().text = string.Empty;
                ballcntText.GetComponent<Text>().text = string.Empty;
                out_c = 1;
            }
        }
        if (out_cnt == 2)
        {
            if (out_c == 1)
            {
                strike_cnt = 0;
                ball_cnt = 0;
                GetComponent<AudioSource>().PlayOneShot(outse);
                stkcntText.GetComponent<Text>().text = string.Empty;
                ballcntText.GetComponent<Text>().text = string.Empty;
                out_c = 2;
                wait++;
            }
            outcntText.GetComponent<Text>().text = "● ●";
            // Outside mode 2, two outs end play: modes 1 and 4 fade to End and mode 3 fades to
            // HR_End. Mode 2 continues to a third out.
            if(mode == 1 || mode == 4){
                CameraFade.StartAlphaFade(Color.black, false, 1.5f, 0.5f, () => { SceneManager.LoadScene("End"); });
            }
            if(mode == 3){
                CameraFade.StartAlphaFade(Color.black, false, 1.5f, 0.5f, () => { SceneManager.LoadScene("HR_End"); });
            }
        }
        if (out_cnt == 3)
        {
            // At the third out, out_c goes back to 0 so the next half's first out plays its
            // effects again.
            if (out_c == 2)
            {
                strike_cnt = 0;
                ball_cnt = 0;
                stkcntText.GetComponent<Text>().text = string.Empty;
                ballcntText.GetComponent<Text>().text = string.Empty;
                out_c = 0;
            }
            if (mode == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(outse);
                outcntText.GetComponent<Text>().text = string.Empty;
                // In mode 2 the third out switches sides: attack steps up and the outs clear.
                change = true;
                if (change)
                {
                    attack++;
                    out_c = 0;
                    out_cnt = 0;
                    flagment++;
                    // Ending the first half zeroes score so the second side starts fresh. It also
                    // saves the first side's tallies into Bs to Bh, clears them, and shows the
                    // change screen 1.0 seconds later, hiding it at 2.5.
                    if (attack == 1)
                    {
                        score = 0;
                        Bs = single_cnt;
                        Bd = double_cnt;
                        Bt = triple_cnt;
                        Bh = hr_cnt;
                        int t = 0;
                        hr_cnt = t;
                        triple_cnt = t;
                        double_cnt = t;
                        single_cnt = t;
                        change_screen.Invoke("Changesee", 1.0f);
                        change_screen.Invoke("Changehide", 2.5f);
                    }
                    // After the second half, the second side's tallies go to As to Ah and the fade
                    // loads Battle_End.
                    if(attack == 2){
                        As = single_cnt;
                        Ad = double_cnt;
                        At = triple_cnt;
                        Ah = hr_cnt;
                        CameraFade.StartAlphaFade(Color.black, false, 1.5f, 0.5f, () => { SceneManager.LoadScene("Battle_End"); });
                    }
                    change = false;
                }
            }
        }
        // changetime counts only while flagment is 1, so the change sound plays once, one second
        // after the first half ends. flagment 2 stops it, and the second half's end takes flagment
        // to 3.
        if (flagment == 1)
        {
            changetime += Time.deltaTime;
            if (changetime >= 1.0f)
            {
                GetComponent<AudioSource>().PlayOneShot(changese);
                flagment = 2;
            }
        }
        // hitflg 1 is a one-frame request, set through hitflgchange, to clear the ball and strike
        // count.
        if (hitflg == 1)
        {
            strike_cnt = 0;
            ball_cnt = 0;
            stkcntText.GetComponent<Text>().text = string.Empty;
            ballcntText.GetComponent<Text>().text = string.Empty;
            hitflg = 0;
        }
        if(Input.GetKeyDown(KeyCode.Escape)){
            SceneManager.LoadScene("Title");
        }
        // push_cnt counts every Switch press in any mode.
        if (Input.GetButtonDown("Switch"))
        {
            push_cnt++;
        }
    }
}
