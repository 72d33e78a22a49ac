// The example's scene builder: builds each scene in code with the objects, names and tags that
// the scripts look up, and wires their inspector fields. Clips are named blank placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>Buttons whose click calls a method on another object.</summary>
    public static readonly Dictionary<string, string> ClickTargets = new Dictionary<string, string>
    {
        ["Contrast_Button"] = "Contrast_Text",
        ["type-Ⅰ"] = "Contrast_Text",
    };

    public static string Current { get; private set; }

    public static void Build(string name)
    {
        Current = name;
        Console.WriteLine("scene " + name);
        switch (name)
        {
            case "Title":
                Title();
                break;
            case "1PMode":
            case "HRstadium":
            case "kyuzyo":
            case "PracticeScene":
                Play(name == "PracticeScene");
                break;
            case "End":
                var end = Make("End").AddComponent<End_behave>();
                var endCanvas = Canvas();
                end.scoretext = Label(endCanvas, "Score_Text");
                end.Uchiwake = Label(endCanvas, "Uchiwake");
                break;
            case "HR_End":
                Make("HR_End").AddComponent<HR_result>().point = Label(Canvas(), "Point");
                break;
            case "Battle_End":
                var result = Make("Battle_End").AddComponent<Result>();
                var resultCanvas = Canvas();
                result.B_Result = Label(resultCanvas, "B_Result");
                result.A_Result = Label(resultCanvas, "A_Result");
                result.Judge = Label(resultCanvas, "Judge_Text");
                break;
        }
    }

    static void Title()
    {
        Make("Title").AddComponent<Title_mane>();
        var music = Make("Title_BGM");
        music.AddComponent<AudioSource>().clip = Clip("Title_BGM");
        music.AddComponent<Play_Titlesd>().decide_sound = Clip("decide_sound");
        var canvas = Canvas();
        Make("1P_Button", canvas).AddComponent<Easyscene>().decide_sound = Clip("decide_sound");
        Make("HR_Button", canvas).AddComponent<HRScene>().decide_sound = Clip("decide_sound");
        Make("Battle_Button", canvas).AddComponent<Stadium_Scene>();
        Make("Practice_Button", canvas).AddComponent<Stadium_Scene>();
        var contrastButton = Make("Contrast_Button", canvas);
        contrastButton.AddComponent<Image>();
        var contrastText = Label(canvas, "Contrast_Text", "Hi-Contrast OFF");
        contrastText.AddComponent<Contrast>().button = contrastButton;
        Make("type-Ⅰ", canvas).AddComponent<Image>();
    }

    /// <summary>1PMode, HRstadium, kyuzyo and PracticeScene: Allmanege.mode decides the play.</summary>
    static void Play(bool practice)
    {
        var manager = Make("Gamemaneger");
        manager.AddComponent<AudioSource>();
        var allmanege = manager.AddComponent<Allmanege>();
        allmanege.outse = Clip("outse");
        allmanege.changese = Clip("changese");
        allmanege.Hit_se = Clip("Hit_se");
        Camera("Main Camera", true);
        Camera("Impact_Camera", false);

        var canvas = Canvas();
        canvas.AddComponent<Ball_Text_Enabled>();
        var hit = Label(canvas, "Hit_Text").AddComponent<Hit_screen>();
        var strike = Label(canvas, "Strike_Text", "Strike!").AddComponent<Strike_screen>();
        var ball = Label(canvas, "Ball_Text", "Ball").AddComponent<Ball_screen>();
        var outs = Label(canvas, "Out_Text", "Out!").AddComponent<Out_screen>();
        var foul = Label(canvas, "Faul_Text", "Foul!").AddComponent<Faul_screen>();
        allmanege.change_screen = Label(canvas, "Change_Text", "Change!").AddComponent<Change_screen>();
        allmanege.fast_ball_text = Label(canvas, "Fastball_Text", "Fast Ball").AddComponent<Fast_Ball>();
        allmanege.sff_text = Label(canvas, "SFF_Text", "SFF").AddComponent<Breaking_Ball_SFF>();
        allmanege.slider_text = Label(canvas, "Slider_Text", "Slider").AddComponent<Breaking_Ball_Slider>();
        allmanege.ballcntText = Label(canvas, "Ball_Count");
        allmanege.stkcntText = Label(canvas, "Strike_Count");
        allmanege.outcntText = Label(canvas, "Out_Count");
        allmanege.scoreText = Label(canvas, "Score");
        allmanege.beforeText = Label(canvas, "Bat_F");
        allmanege.afterText = Label(canvas, "Field_F");
        Label(canvas, "Speed_Arrow").AddComponent<Spd_arwsee>();
        Gauge(canvas, "Swing_Gage").AddComponent<Swing_Cool_Time>();
        Gauge(canvas, "ballspdvis").AddComponent<Throwspdshow>();
        Gauge(canvas, "Pitch_time").AddComponent<Throwtimevis>();
        var visualizer = Make("Switch_Visualizer", canvas);
        visualizer.AddComponent<Switch_visualizer>().visualizer = visualizer.AddComponent<Image>();
        var throwButton = Make("Throw_Button", canvas);
        throwButton.AddComponent<Image>();
        throwButton.AddComponent<Button>();

        Ball();
        Make("Create_Ball").AddComponent<Create_Ball>().Ball = Host.Prefab(Ball());

        var ziku = Make("ziku");
        ziku.AddComponent<Rigidbody>();
        ziku.transform.eulerAngles = new Vector3(0, 130, 0);
        var bat = Make("bat", "Bat");
        bat.AddComponent<Rigidbody>();
        bat.AddComponent<CapsuleCollider>();
        bat.AddComponent<AudioSource>();
        if (practice)
        {
            var swing = bat.AddComponent<cylintack>();
            swing.ziku = ziku;
            swing.swing = Clip("swing");
            bat.AddComponent<Bat_Led>();
        }
        else
        {
            var swing = bat.AddComponent<Bat_Swing_New>();
            swing.ziku = ziku;
            swing.swing = Clip("swing");
        }
        bat.AddComponent<bat_sound>().se = Clip("bat_se");
        Make("miyasuku").AddComponent<MiyasukuSwitchBox>();

        var sff = Zone("SFF").AddComponent<SFF>();
        sff.strike_screen = strike;
        sff.ball_screen = ball;
        sff.out_screen = outs;
        sff.stkse = Clip("stkse");
        sff.balse = Clip("balse");
        sff.Base_on_Balls = Clip("Base_on_Balls");
        var catcher = Zone("Catcher").AddComponent<Catcher_hantei>();
        catcher.strike_screen = strike;
        catcher.out_screen = outs;
        catcher.stkse = Clip("stkse");
        Zone("Baller").AddComponent<Baller_hantei>().ball_screen = ball;
        var foulZone = Zone("Foul").AddComponent<Destroybase>();
        foulZone.faul_screen = foul;
        foulZone.Faulse = Clip("Faulse");
        var outZone = Zone("Out").AddComponent<Out_hantei>();
        outZone.out_screen = outs;
        outZone.Outsound = Clip("Outsound");
        var hole = Zone("Out_hole");
        hole.GetComponent<Collider>().isTrigger = true;
        hole.AddComponent<Out_hole_hantei>().out_screen = outs;
        var single = Zone("1BH").AddComponent<OneBH_hantei>();
        (single.hit_screen, single.allmanege, single.Hitsound, single.Hitvoice, single.Hitenter) = (hit, allmanege, Clip("Hitsound"), Clip("Hitvoice"), Clip("Hitenter"));
        var twoBase = Zone("2BH").AddComponent<TwoBH_hantei>();
        (twoBase.hit_screen, twoBase.allmanege, twoBase.Twobhsound, twoBase.Twobhvoice, twoBase.Hitenter) = (hit, allmanege, Clip("Twobhsound"), Clip("Twobhvoice"), Clip("Hitenter"));
        var threeBase = Zone("3BH").AddComponent<ThreeBH_hantei>();
        (threeBase.hit_screen, threeBase.allmanege, threeBase.Threebhsound, threeBase.Threebhvoice, threeBase.Hitenter) = (hit, allmanege, Clip("Threebhsound"), Clip("Threebhvoice"), Clip("Hitenter"));
        var homeRun = Zone("HR").AddComponent<HR_hantei>();
        (homeRun.hit_screen, homeRun.allmanege, homeRun.HRsound, homeRun.HRvoice, homeRun.Hitenter) = (hit, allmanege, Clip("HRsound"), Clip("HRvoice"), Clip("Hitenter"));
        foreach (var tag in new[] { "Judge", "hidden", "stopper", "SCL", "SCR" })
        {
            Zone(tag, tag);
        }
        Zone("disappear", "disappear").AddComponent<Switch>();
        Zone("slider", "slider").AddComponent<SLIDER>();

        var gimmick = Make("Gimmick");
        gimmick.AddComponent<AudioSource>();
        gimmick.AddComponent<Gimmick>().gimick_open = Clip("gimick_open");
        Make("Pitcher_wall").AddComponent<Pitcher_wall>();
        var music = Make("BGM");
        music.AddComponent<AudioSource>().clip = Clip("BGM");
        music.AddComponent<BGM_Change>().Special_BGM = Clip("Special_BGM");
        Make("Directional Light").AddComponent<Light_pos>();
        Make("Gizmo").AddComponent<Gizmo>();
    }

    static GameObject Ball()
    {
        var ball = Make("Ball", "Player");
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>();
        ball.AddComponent<AudioSource>();
        var pitcher = ball.AddComponent<picher>();
        (pitcher.nage, pitcher.hitse, pitcher.errse, pitcher.errvoice, pitcher.Hit_Voice) = (Clip("nage"), Clip("hitse"), Clip("errse"), Clip("errvoice"), Clip("Hit_Voice"));
        return ball;
    }

    static GameObject Make(string name, string tag = "Untagged") => new GameObject(name) { tag = tag };

    static GameObject Make(string name, GameObject parent)
    {
        var go = Make(name);
        go.transform.parent = parent.transform;
        return go;
    }

    static GameObject Canvas()
    {
        var canvas = Make("Canvas");
        canvas.AddComponent<Canvas>();
        return canvas;
    }

    static GameObject Label(GameObject canvas, string name, string text = "")
    {
        var go = Make(name, canvas);
        go.AddComponent<Text>().text = text;
        return go;
    }

    static GameObject Gauge(GameObject canvas, string name)
    {
        var go = Make(name, canvas);
        go.AddComponent<Slider>();
        return go;
    }

    static void Camera(string name, bool on)
    {
        var go = Make(name);
        go.AddComponent<Camera>().enabled = on;
        go.AddComponent<UnityStandardAssets.ImageEffects.ContrastEnhance>();
        go.AddComponent<jp.valnovan.ColorBlind.ColorBlindnessSimulator>();
    }

    /// <summary>A collider (with a sound source) that the ball can touch.</summary>
    static GameObject Zone(string name, string tag = "Untagged")
    {
        var go = Make(name, tag);
        go.AddComponent<Collider>();
        go.AddComponent<AudioSource>();
        return go;
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };
}
