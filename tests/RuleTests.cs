/*
 * Checks the rules that the jobs rest on by playing command lists through Game as the jobs do:
 * count calls, which zone claims a ball, error hits, how each mode ends, the practice speed
 * limits, the countdown after a new ball, the fallback when image effects are unsupported and the
 * serial sends in practice. Values are read from the Allmanege getters, the screen texts and the
 * printed sound and scene lines.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests
{
    [Fact]
    public void Count_rules_third_strike_is_an_out_fourth_ball_a_walk_and_a_foul_at_two_strikes_adds_none()
    {
        // One strike and then two fouls: the count stays at 2.
        Game.Play("click 1P_Button SceneLoad", "touch Catcher", "wait 0.1", "touch Foul", "wait 0.1", "touch Foul", "wait 0.1");
        Assert.Equal(2, Allmanege.strike_cnt);
        Assert.True(Game.Shown("Faul_Text"));
        // A swing and SFF at two strikes make an out and clear the strike dots; three called
        // strikes make the second out.
        Game.Run(Game.Pitch, "tap Switch", "touch SFF", "wait 0.1");
        Assert.True(Game.Shown("Out_Text"));
        Assert.Equal("●", Game.Text("Out_Count"));
        Assert.Equal(string.Empty, Game.Text("Strike_Count"));
        Game.Run("touch Catcher", "wait 0.1", "touch Catcher", "wait 0.1", "touch Catcher", "wait 0.1");
        Assert.Equal("● ●", Game.Text("Out_Count"));

        // One strike and three balls; then an unswung SFF is the fourth ball, a walk that scores
        // 100, counts one hit and clears both counts.
        Game.Play("click 1P_Button SceneLoad", "touch Catcher", "wait 0.1", "touch Baller", "wait 0.1", "touch Baller", "wait 0.1", "touch Baller", "wait 0.1");
        Assert.Equal("● ● ●", Game.Text("Ball_Count"));
        var output = Game.Run(Game.Pitch, "touch SFF", "wait 0.1");
        Assert.Contains("sound Base_on_Balls", output);
        Assert.Contains("sound Hit_se", output);
        Assert.Equal("Score: 100", Game.Text("Score"));
        Assert.Equal(1, Allmanege.gethitcnt());
        Assert.Equal(string.Empty, Game.Text("Ball_Count") + Game.Text("Strike_Count"));
    }

    [Fact]
    public void Hit_zones_score_their_hit_and_the_first_zone_touched_claims_the_ball()
    {
        // 1BH is touched first, so HR on the same ball adds nothing.
        Game.Play("click 1P_Button SceneLoad", "touch 1BH", "touch HR", "wait 3.5");
        Assert.Equal("Single Hit!\n+100", Game.Text("Hit_Text"));
        Assert.Equal((1, 0, 100), (Allmanege.getsingle(), Allmanege.gethr(), Allmanege.getscore()));
        Game.Run("wait 0.1", "touch 3BH", "wait 3.5");
        Assert.Equal("3 Base Hit!!\n+400", Game.Text("Hit_Text"));
        Game.Run("wait 0.1", "touch HR", "wait 3.5");
        Assert.Equal("Home Run!!!!\n+1000", Game.Text("Hit_Text"));
        // 1500 is 100 + 400 + 1000, and the hit count of 8 equals 1 + 3 + 4 for the single, triple
        // and home run.
        Assert.Equal((1, 1, 1, 1500), (Allmanege.getsingle(), Allmanege.gettriple(), Allmanege.gethr(), Allmanege.getscore()));
        Assert.Equal(8, Allmanege.gethitcnt());
    }

    [Fact]
    public void Judge_zone_gives_an_error_then_a_single()
    {
        // Judge is held for 1 s; at 2.5 s the text is Error!! with no score, and 1.5 s later it
        // turns into a single.
        Game.Play("click 1P_Button SceneLoad", Game.Pitch, "touch Judge", "wait 1", "leave Judge", "wait 1.5");
        Assert.True(Game.Shown("Hit_Text"));
        Assert.Equal("Error!!", Game.Text("Hit_Text"));
        Assert.Equal(0, Allmanege.getscore());
        Game.Run("wait 1.5");
        Assert.Equal("Single Hit!\n+100", Game.Text("Hit_Text"));
        Assert.Equal(1, Allmanege.getsingle());
    }

    [Fact]
    public void A_hit_that_no_zone_claims_becomes_a_single()
    {
        // Contact with no zone touched plays the error sound by 6 s; 3 s later 100 is scored, the
        // main camera is back and a new ball exists.
        var output = Game.Play("click 1P_Button SceneLoad", Game.Pitch, "tap Switch", "touch bat", "leave bat", "wait 6");
        Assert.Contains("sound errse", output);
        Assert.Equal(0, Allmanege.getscore());
        Game.Run("wait 3");
        Assert.Equal(100, Allmanege.getscore());
        Assert.True(Game.Get<Camera>("Main Camera").enabled);
        Assert.NotNull(GameObject.Find("Ball(Clone)"));
    }

    [Fact]
    public void Battle_ends_when_the_second_side_passes_the_first_or_at_its_third_out()
    {
        // The first side scores a single and then makes three outs, so attack becomes 1.
        Game.Play("click Battle_Button SceneLoad", "touch 1BH", "wait 3.5", "touch Out", "wait 3", "touch Out", "wait 3", "touch Out", "wait 3");
        Assert.Equal(1, Allmanege.attack);
        Game.Run("touch 2BH", "wait 2");
        // Polls in 0.05 s steps, at most 30 times, until the second side's double shows as 200.
        for (int i = 0; i < 30 && Game.Text("Field_F") != "Field F: 200"; i++) Game.Run("wait 0.05");
        // The end scene must not load within 1.4 s of that and must load within 0.2 s more.
        Assert.DoesNotContain("scene Battle_End", Game.Run("wait 1.4"));
        Assert.Contains("scene Battle_End", Game.Run("wait 0.2"));
        Assert.Equal("1\n0\n0\n0\n\n100", Game.Text("B_Result"));
        Assert.Equal("0\n1\n0\n0\n\n200", Game.Text("A_Result"));
        Assert.Equal("Field first Win!", Game.Text("Judge_Text"));

        // The first side hits a home run and the second side makes three outs without scoring, so
        // the first side wins.
        Game.Play("click Battle_Button SceneLoad", "touch HR", "wait 3.5", "touch Out", "wait 3", "touch Out", "wait 3", "touch Out", "wait 3");
        Assert.Contains("scene Battle_End", Game.Run("touch Out", "wait 3", "touch Out", "wait 3", "touch Out", "wait 3", "wait 2"));
        Assert.Equal("Bat first Win!", Game.Text("Judge_Text"));
    }

    [Fact]
    public void One_P_and_practice_end_on_End_at_two_outs()
    {
        foreach (var start in new[] { "click 1P_Button SceneLoad", "click Practice_Button PracticeScene" })
        {
            Assert.Contains("scene End", Game.Play(start, "touch Out", "wait 3", "touch Out", "wait 3", "wait 2"));
        }
    }

    [Fact]
    public void Practice_speed_stays_within_10_and_46()
    {
        // Left from the start speed stops at 10, and twenty Rights stop at 46.
        Game.Play("click Practice_Button PracticeScene", "wait 0.1", "tap LeftArrow");
        Assert.Equal(10, Game.Get<Slider>("ballspdvis").value);
        Game.Run(Enumerable.Repeat("tap RightArrow", 20).ToArray());
        Assert.Equal(46, Game.Get<Slider>("ballspdvis").value);
    }

    [Fact]
    public void Countdown_follows_the_next_ball_after_the_old_one_is_destroyed()
    {
        Game.Play("click 1P_Button SceneLoad", "touch Baller", "wait 0.1");
        // A called ball resets the countdown to 4.
        Assert.Equal(4, Game.Get<Slider>("Pitch_time").value);
        Game.Run("wait 2");
        var next = GameObject.Find("Ball(Clone)").GetComponent<picher>();
        Assert.True(next.road_time > 0);
        // After 2 s the countdown follows the new clone's road_time as 4 − road_time, within 0.02.
        Assert.Equal(4 - next.road_time, Game.Get<Slider>("Pitch_time").value, 0.02);
    }

    [Fact]
    public void Type_I_effect_turns_itself_off_where_image_effects_are_unsupported()
    {
        try
        {
            // Reported as unsupported only for this test; the finally block turns support back on
            // for the tests that follow.
            Host.ImageEffectsSupported = false;
            var output = Game.Play("click type-Ⅰ Type_I", "click 1P_Button SceneLoad", "wait 0.1");
            Assert.False(Game.Get<jp.valnovan.ColorBlind.ColorBlindnessSimulator>("Main Camera").enabled);
            Assert.Contains("warning The image effect Main Camera (jp.valnovan.ColorBlind.ColorBlindnessSimulator) has been disabled", output);
        }
        finally
        {
            Host.ImageEffectsSupported = true;
        }
    }

    [Fact]
    public void Practice_bat_sends_9_on_every_hit_from_both_scripts()
    {
        using var board = new Board();
        board.Play("click Practice_Button PracticeScene", "wait 1", "touch bat", "leave bat", "tap Switch", "wait 2.5", "touch bat", "wait 1");
        // Two bat touches in practice give four 9s, where Job12 expects one in 1P.
        Assert.Equal("9999", board.Received());
    }
}
