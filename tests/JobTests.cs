/*
 * Plays each job of the game through the Game helper as typed commands, then checks the screen
 * texts, statics and printed output. Game.Play starts again from the title while Game.Run goes on
 * in the scene already loaded, so a test chains them and reads state between steps. Times are
 * given to "wait" in seconds, and the "sound", "scene" and "switchbox" lines come from what the
 * run printed. Job12 runs the game as a separate process through Board so the serial bytes can be
 * read from the other end of the pty pair.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of the game, played from the title as a player would.</summary>
public class JobTests
{
    /// <summary>
    /// Colors are compared by their printed F3 form, so a failing assertion shows readable RGBA
    /// values.
    /// </summary>
    static string White => Color.white.ToString();
    static string Red => Color.red.ToString();

    [Fact]
    public void Job01_Title_records_the_start_once_resets_contrast_and_quits_on_escape()
    {
        Game.Play("click Contrast_Button Contrast_Control", "click 1P_Button SceneLoad");
        // The start mark is read after the first load and must be exactly fourteen digits.
        string started = Title_mane.gamestarttime;
        Assert.Matches(new Regex("^[0-9]{14}$"), started);
        // Escape in play goes back to the title; the mark must stay the same there, and the
        // contrast flag and label must be back to off.
        Game.Run("tap Escape");
        Assert.Equal(started, Title_mane.gamestarttime);
        Assert.Equal(0, Contrast.cont_enhance);
        Assert.Equal("Hi-Contrast OFF", Game.Text("Contrast_Text"));
        // A second Escape, now on the title, ends the run: the output closes on a quit line.
        Assert.EndsWith("quit\n", Game.Run("tap Escape"));
        Assert.True(Host.Quitting);
    }

    [Fact]
    public void Job02_Mode_buttons_set_the_mode_and_load_its_scene()
    {
        // Each tuple holds the click command, the value Allmanege.mode must take and the scene
        // named in the printed load line; every pass calls Game.Play, so no mode carries over.
        var modes = new[] { ("1P_Button SceneLoad", 1, "1PMode"), ("HR_Button SceneLoad", 3, "HRstadium"), ("Battle_Button SceneLoad", 2, "kyuzyo"), ("Practice_Button PracticeScene", 4, "PracticeScene") };
        foreach (var (click, mode, scene) in modes)
        {
            Assert.Contains("scene " + scene, Game.Play("click " + click));
            Assert.Equal(mode, Allmanege.mode);
        }
    }

    [Fact]
    public void Job03_Hi_contrast_toggles_and_turns_on_both_cameras_effect()
    {
        Game.Play("click Contrast_Button Contrast_Control");
        Assert.Equal(Red, Game.Get<Image>("Contrast_Button").color.ToString());
        Assert.Equal("Hi-Contrast ON", Game.Text("Contrast_Text"));
        // A second click brings back white and OFF; a third turns it on again before 1P loads, and
        // the 0.1 s wait lets the scene start.
        Game.Run("click Contrast_Button Contrast_Control");
        Assert.Equal(White, Game.Get<Image>("Contrast_Button").color.ToString());
        Assert.Equal("Hi-Contrast OFF", Game.Text("Contrast_Text"));
        Game.Run("click Contrast_Button Contrast_Control", "click 1P_Button SceneLoad", "wait 0.1");
        Assert.True(Game.Get<UnityStandardAssets.ImageEffects.ContrastEnhance>("Main Camera").enabled);
        Assert.True(Game.Get<UnityStandardAssets.ImageEffects.ContrastEnhance>("Impact_Camera").enabled);
    }

    [Fact]
    public void Job04_Type_I_turns_its_button_red_and_both_cameras_simulator_on()
    {
        Game.Play("click type-Ⅰ Type_I");
        Assert.Equal(Red, Game.Get<Image>("type-Ⅰ").color.ToString());
        Game.Run("click 1P_Button SceneLoad", "wait 1");
        Assert.True(Game.Get<jp.valnovan.ColorBlind.ColorBlindnessSimulator>("Main Camera").enabled);
        Assert.True(Game.Get<jp.valnovan.ColorBlind.ColorBlindnessSimulator>("Impact_Camera").enabled);
    }

    [Fact]
    public void Job05_Automatic_pitch_is_thrown_at_4_s_at_the_frozen_speed()
    {
        // Samples the speed gauge at 0.05 s, while it still rises, and at 1.05 s, when it must
        // have frozen.
        Game.Play("seed 9", "click 1P_Button SceneLoad", "wait 0.05");
        float rising = Game.Get<Slider>("ballspdvis").value;
        Game.Run("wait 1");
        float speed = Game.Get<Slider>("ballspdvis").value;
        // Requires 10.1 ≤ rising ≤ speed, so the gauge climbs toward the final speed, which must
        // lie in 10 to 46.
        Assert.InRange(rising, 10.1f, speed);
        Assert.InRange(speed, 10, 46);
        // At 3.05 s nothing is thrown, the speed is unchanged and the countdown is between 0.1 and
        // 3.9; by 5.05 s the throw sound has played.
        Assert.DoesNotContain("sound nage", Game.Run("wait 2"));
        Assert.Equal(speed, Game.Get<Slider>("ballspdvis").value);
        Assert.InRange(Game.Get<Slider>("Pitch_time").value, 0.1f, 3.9f);
        Assert.Contains("sound nage", Game.Run("wait 2"));
        // The ball moves along negative z at exactly the frozen speed.
        Assert.Equal(-speed, Game.Get<Rigidbody>("Ball").velocity.z);
        Assert.NotEqual(new Vector3(100, 100, 100), GameObject.Find("disappear").transform.position);
        Assert.Equal(new Vector3(100, 100, 100), GameObject.Find("slider").transform.position);
    }

    [Fact]
    public void Job06_Switch_swings_holds_returns_and_readies_the_bat()
    {
        // Holding Switch from 0.5 s swings at once: gauge 2 and a red visualizer.
        Assert.Contains("sound swing", Game.Play("click 1P_Button SceneLoad", "wait 0.5", "press Switch"));
        Assert.Equal(2, Game.Get<Slider>("Swing_Gage").value);
        Assert.Equal(Red, Game.Get<Image>("Switch_Visualizer").color.ToString());
        Game.Run("wait 0.3");
        var ziku = GameObject.Find("ziku").transform;
        Assert.Equal(230, ziku.eulerAngles.y);
        Game.Run("release Switch");
        Assert.Equal(0, Game.Get<Slider>("Swing_Gage").value);
        Assert.Equal(White, Game.Get<Image>("Switch_Visualizer").color.ToString());
        // The 24 steps of 0.02 s (0.48 s in all) check that the yaw stays within 130 to 230 on its
        // way back and ends at 130.
        for (int frame = 0; frame < 24; frame++)
        {
            Game.Run("wait 0.02");
            Assert.InRange(ziku.eulerAngles.y, 130, 230);
        }
        Assert.Equal(130, ziku.eulerAngles.y);
        // A tap right after the return gives no swing; 0.3 s later the bat is ready again.
        Assert.DoesNotContain("sound swing", Game.Run("tap Switch"));
        Assert.Contains("sound swing", Game.Run("wait 0.3", "tap Switch"));

        Assert.Contains("sound swing", Game.Play("click Practice_Button PracticeScene", "wait 0.5", "tap Switch"));
        // The pivot is looked up again because Game.Play loaded a new scene; in practice it is
        // back at 130 by 1.2 s and stays there.
        ziku = GameObject.Find("ziku").transform;
        Game.Run("wait 1.2");
        Assert.Equal(130, ziku.eulerAngles.y);
        Game.Run("wait 1");
        Assert.Equal(130, ziku.eulerAngles.y);
        Assert.Contains("sound swing", Game.Run("wait 0.3", "tap Switch"));
    }

    [Fact]
    public void Job07_Strike_zone_calls_a_strike_after_a_swing_and_a_ball_without()
    {
        // Game.Pitch waits until the ball is thrown; a swing and then SFF make a strike, while the
        // next pitch without a swing makes SFF a ball.
        var output = Game.Play("click 1P_Button SceneLoad", Game.Pitch, "tap Switch", "touch SFF");
        Assert.Contains("sound stkse", output);
        Assert.True(Game.Shown("Strike_Text"));
        Assert.Equal("●", Game.Text("Strike_Count"));
        Assert.Contains("sound balse", Game.Run(Game.Pitch, "touch SFF"));
        Assert.True(Game.Shown("Ball_Text"));
        Assert.Equal("●", Game.Text("Ball_Count"));
    }

    [Fact]
    public void Job08_Other_zones_call_strikes_balls_fouls_and_outs()
    {
        // Each touch gets 0.1 s so its call shows: Catcher a strike, Baller a ball, Foul a foul
        // that lifts the strikes from one dot to two.
        Game.Play("click 1P_Button SceneLoad", "touch Catcher", "wait 0.1");
        Assert.Equal("●", Game.Text("Strike_Count"));
        Game.Run("touch Baller", "wait 0.1");
        Assert.Equal("●", Game.Text("Ball_Count"));
        Game.Run("touch Foul", "wait 0.1");
        Assert.True(Game.Shown("Faul_Text"));
        Assert.Equal("● ●", Game.Text("Strike_Count"));
        // After Out the count is still 0 at 2.3 s and the dot shows by 2.6 s; after Out_hole it
        // reads 1 at 1.5 s and 2 a second later.
        Game.Run("touch Out", "wait 2.3");
        Assert.Equal(0, Allmanege.out_cnt);
        Game.Run("wait 0.3");
        Assert.Equal("●", Game.Text("Out_Count"));
        Game.Run("wait 0.1", "touch Out_hole", "wait 1.5");
        Assert.Equal(1, Allmanege.out_cnt);
        Game.Run("wait 1");
        Assert.Equal(2, Allmanege.out_cnt);
    }

    [Fact]
    public void Job09_Bat_contact_shows_the_impact_camera_and_a_double_scores_200()
    {
        Game.Play("click 1P_Button SceneLoad", Game.Pitch, "tap Switch", "touch bat", "leave bat");
        Assert.True(Game.Get<Camera>("Impact_Camera").enabled);
        Assert.False(Game.Get<Camera>("Main Camera").enabled);
        // A ball landing in 2BH shows after 3.5 s and adds 200 points and one double.
        Game.Run("touch hidden", "leave hidden", "touch 2BH", "wait 3.5");
        Assert.Equal("2 Base Hit!\n+200", Game.Text("Hit_Text"));
        Assert.True(Game.Shown("Hit_Text"));
        Assert.Equal("Score: 200", Game.Text("Score"));
        Assert.Equal(1, Allmanege.getdouble());
    }

    [Fact]
    public void Job10_Dots_count_and_two_outs_fade_to_the_result_scene()
    {
        // Two balls and one strike in HR mode, then two outs 3 s apart; 2 s later HR_End loads.
        Game.Play("click HR_Button SceneLoad", "touch Baller", "wait 0.1", "touch Baller", "wait 0.1", "touch Catcher", "wait 0.1");
        Assert.Equal("● ●", Game.Text("Ball_Count"));
        Assert.Equal("●", Game.Text("Strike_Count"));
        Game.Run("touch Out", "wait 3", "touch Out", "wait 3");
        Assert.Equal("● ●", Game.Text("Out_Count"));
        Assert.Contains("scene HR_End", Game.Run("wait 2"));
    }

    [Fact]
    public void Job11_Next_ball_comes_with_the_wall_back_and_the_gimmick_closed()
    {
        // Touching disappear during a pitch opens the gimmick to x 315 and sets gravity to -300.
        var output = Game.Play("click 1P_Button SceneLoad", Game.Pitch, "touch disappear");
        Assert.Contains("sound gimick_open", output);
        Assert.Equal(315, GameObject.Find("Gimmick").transform.eulerAngles.x);
        Assert.Equal(-300, Physics.gravity.y);
        // A called ball brings the next ball as a clone, removes the first one, sets the wall at
        // (0, -2, 14.5) and closes the gimmick.
        Game.Run("touch Baller", "wait 0.1");
        Assert.NotNull(GameObject.Find("Ball(Clone)"));
        Assert.Null(GameObject.Find("Ball"));
        Assert.Equal(new Vector3(0, -2, 14.5f), GameObject.Find("Pitcher_wall").transform.position);
        Assert.Equal(0, GameObject.Find("Gimmick").transform.eulerAngles.x);
    }

    [Fact]
    public void Job12_Hit_sends_9_once_per_ball_to_the_board_and_pulses_the_switch_box()
    {
        using var board = new Board();
        var output = board.Play("click 1P_Button SceneLoad", "wait 1", "touch bat", "leave bat", "tap Switch", "wait 1.5", "touch bat", "wait 1");
        // Two bat touches on one ball send a single 9.
        Assert.Equal("9", board.Received());
        var pulses = output.Split('\n').Where(line => line.StartsWith("switchbox"));
        // The switchbox lines must be exactly four on-off pairs in order: the pair is repeated
        // four times and flattened into eight lines.
        Assert.Equal(Enumerable.Repeat(new[] { "switchbox on", "switchbox off" }, 4).SelectMany(pair => pair), pulses);
        Assert.Contains("sound bat_se", output);
    }

    [Fact]
    public void Job13_Battle_pitch_names_side_change_and_scores()
    {
        // Each tap of GamePad2 shows the next pitch name, Fastball, then SFF, then Slider, and
        // hides the one before it.
        Game.Play("click Battle_Button SceneLoad", "wait 0.1", "tap GamePad2");
        Assert.True(Game.Shown("Fastball_Text"));
        Game.Run("tap GamePad2");
        Assert.True(Game.Shown("SFF_Text"));
        Assert.False(Game.Shown("Fastball_Text"));
        Game.Run("tap GamePad2");
        Assert.True(Game.Shown("Slider_Text"));
        Game.Run("wait 1");
        Assert.False(Game.Shown("Slider_Text"));
        Game.Run("touch bat", "touch 1BH", "wait 3.5");
        Assert.Equal("Bat F: 100", Game.Text("Bat_F"));
        // At 8.6 s after the third out, attack is already 1 but the change text is not yet up; it
        // shows within the next second and is gone 1.5 s later.
        Game.Run("touch Out", "wait 3", "touch Out", "wait 3", "touch Out", "wait 2.6");
        Assert.Equal(1, Allmanege.attack);
        Assert.False(Game.Shown("Change_Text"));
        Assert.Contains("sound changese", Game.Run("wait 1"));
        Assert.True(Game.Shown("Change_Text"));
        Game.Run("wait 1.5");
        Assert.False(Game.Shown("Change_Text"));
        Assert.Equal("Field F: 0", Game.Text("Field_F"));
        // In the second side GamePad2 drives the swing gauge.
        Game.Run("press GamePad2");
        Assert.Equal(2, Game.Get<Slider>("Swing_Gage").value);
        Game.Run("release GamePad2");
        Assert.Equal(0, Game.Get<Slider>("Swing_Gage").value);
    }

    [Fact]
    public void Job14_B_hides_and_shows_the_pitch_names()
    {
        // "b" is parsed without regard to case as KeyCode.B; the names drop out of Find and come
        // back on the next tap.
        Game.Play("click Battle_Button SceneLoad", "wait 0.1", "tap b");
        Assert.Null(GameObject.Find("Canvas/SFF_Text"));
        Assert.Null(GameObject.Find("Canvas/Fastball_Text"));
        Game.Run("tap b");
        Assert.NotNull(GameObject.Find("Canvas/SFF_Text"));
        Assert.NotNull(GameObject.Find("Canvas/Slider_Text"));
    }

    [Fact]
    public void Job15_Practice_arrows_set_the_speed_and_up_throws()
    {
        Game.Play("click Practice_Button PracticeScene", "wait 0.1", "tap RightArrow", "tap RightArrow", "tap LeftArrow", "tap RightArrow");
        Assert.Equal(14, Game.Get<Slider>("ballspdvis").value);
        Assert.Equal("1", Game.Text("Speed_Arrow"));
        // Up sets the arrow to 2 and throws within 4 s at the chosen 14; two Downs bring it back
        // to 1.
        Game.Run("tap UpArrow");
        Assert.Equal("2", Game.Text("Speed_Arrow"));
        Assert.Contains("sound nage", Game.Run("wait 4"));
        Assert.Equal(-14, Game.Get<Rigidbody>("Ball").velocity.z);
        Game.Run("tap DownArrow", "tap DownArrow");
        Assert.Equal("1", Game.Text("Speed_Arrow"));
    }

    [Fact]
    public void Job16_Result_screens_show_the_game_and_return_to_the_title()
    {
        Game.Play("click 1P_Button SceneLoad", "touch 1BH", "wait 3.5", "touch Out", "wait 3", "touch Out", "wait 3", "wait 2");
        // The colons in the expected result strings are full-width characters and must match
        // exactly.
        Assert.Equal("Score： 100", Game.Text("Score_Text"));
        Assert.Equal("Single Hit： 1  Double： 0\nTriple： 0  Home Run： 0", Game.Text("Uchiwake"));
        Assert.Contains("scene Title", Game.Run("tap Switch"));

        Game.Play("click HR_Button SceneLoad", "touch HR", "wait 3.5", "touch Out", "wait 3", "touch Out", "wait 3", "wait 2");
        Assert.Equal("1！", Game.Text("Point"));
        // In HR mode Switch is ignored right after the result and accepted a second later.
        Assert.DoesNotContain("scene Title", Game.Run("tap Switch"));
        Assert.Contains("scene Title", Game.Run("wait 1", "tap Switch"));
    }

    [Fact]
    public void Job17_Title_music_survives_loads_and_a_5_s_hold_swaps_the_music()
    {
        Game.Play("click 1P_Button SceneLoad", "press Switch");
        Assert.NotNull(GameObject.Find("Title_BGM"));
        // The special music starts between 4.8 s and 5.1 s of holding Switch.
        Assert.DoesNotContain("sound Special_BGM", Game.Run("wait 4.8"));
        Assert.Contains("sound Special_BGM", Game.Run("wait 0.3"));
        Assert.Equal("Special_BGM", Game.Get<AudioSource>("BGM").clip.name);
    }

    [Fact]
    public void Job18_Light_turns_by_the_local_hour()
    {
        Game.Play("click 1P_Button SceneLoad", "wait 0.1");
        Assert.NotEqual(Vector3.zero, GameObject.Find("Directional Light").transform.eulerAngles);
        // A zone whose local hour is 15 turns the light back, as the hours around it do.
        var zone = Environment.GetEnvironmentVariable("TZ");
        // With H the UTC hour, the offset is (15 − H + 36) % 24 − 12, and the +36 keeps the
        // remainder positive: at H = 10 it is 41 % 24 − 12 = 5. Etc/GMT names carry the opposite
        // sign, so "+0;-0" prints Etc/GMT-5, which is UTC+5, or local hour 15.
        Environment.SetEnvironmentVariable("TZ", $"Etc/GMT{-((15 - DateTime.UtcNow.Hour + 36) % 24 - 12):+0;-0}");
        // Clears the cached zone so the new TZ is read; the finally block restores TZ and clears
        // the cache again for later tests.
        TimeZoneInfo.ClearCachedData();
        try
        {
            Game.Play("click 1P_Button SceneLoad", "wait 0.1");
            Assert.Equal(360 - 74.208f, GameObject.Find("Directional Light").transform.eulerAngles.y, 0.01f);
        }
        finally
        {
            Environment.SetEnvironmentVariable("TZ", zone);
            TimeZoneInfo.ClearCachedData();
        }
    }

    [Fact]
    public void Job19_Escape_in_play_returns_to_the_title()
    {
        Assert.Contains("scene Title", Game.Play("click Battle_Button SceneLoad", "wait 0.5", "tap Escape"));
        Assert.NotNull(GameObject.Find("Title"));
    }

    [Fact]
    public void Job20_Throw_button_click_sets_the_throw_flag()
    {
        // Clicking the throw button in 1P sets Allmanege.Throw_Flag.
        Game.Play("click 1P_Button SceneLoad", "wait 0.1", "click Throw_Button Throw_Button");
        Assert.True(Allmanege.Throw_Flag);
    }
}
