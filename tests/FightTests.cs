/*
 * Drives the Fight scenes through Run. Run replays a command line of seed, run length, scene and
 * timed hold, tap and click inputs, then the tests step further with Engine.Run and inspect scene
 * objects looked up by name. Health bars are read as the x scale of liveL and liveR, and some
 * tests shrink that scale directly to force an ending. Sprite names and Animator parameters stand
 * for fighter states. Printed lines, timed with Run.At, show when texts, loads and sounds happen.
 */
using UnityEngine;
using Xunit;

public class FightTests
{
    /// <summary>
    /// A full bar has scale 1, and the scale can fall below 0, as the first test expects.
    /// </summary>
    static float Width(string bar) { return Run.Object(bar).transform.localScale.x; }
    static string Sprite(string name) { return Run.Object(name).GetComponent<SpriteRenderer>().sprite.name; }
    static Animator Cpu { get { return Run.Object("cpu").GetComponent<Animator>(); } }

    [Fact]
    public void PlayerWalksUpPunchesTheCpusBarDownTakesItsPunchesAndLosingShowsTheSharePanel()
    {
        // The run stops at 7 s, with the first hold just over and the second one, lasting to 30 s,
        // just begun.
        new Run("--seed", "1", "--seconds", "7", "Fight", "hold:0.5-7:140,100", "hold:7-30:600,140");
        Assert.Equal(0f, Run.Object("player").transform.position.x, 2);
        Engine.Run(1);
        // One second later the CPU's bar should read 1 − 57 × 0.004 = 0.772: 57 steps of the 0.004
        // drain that the next test gives for Fight.
        Assert.Equal(1 - 57 * 0.004f, Width("liveL"), 3);
        Assert.Equal(1f, Width("liveR"));
        Engine.Run(0.5f);
        Assert.StartsWith("damageRight", Sprite("player"));
        float health = Width("liveR");
        Engine.Run(Engine.FrameTime);
        // A single frame lowers the player's own bar by 0.0016.
        Assert.Equal(0.0016f, health - Width("liveR"), 5);
        // With the bar shrunk to 0.01, one more second of draining must take it below zero and
        // leave the share panel active.
        Run.Object("liveR").transform.localScale = new Vector3(0.01f, 1, 1);
        Engine.Run(1);
        Assert.True(Width("liveR") < 0);
        Assert.True(Run.Object("share").activeSelf);
    }

    [Fact]
    public void EachStageDecidesDrainsAndWinsToItsOwnScene()
    {
        string[] stages = { "Fight", "Fight2", "Fight3", "Fight4", "Fight5" };
        string[] next = { "Episode1-LaSextaBis", "Episode2-CsMeetingBis", "Episode3-MoncloaBis", "Episode4-BotswanaBis", "Episode6-Fin" };
        // The three arrays line up by index: stage i must drain liveL by drain[i] per frame and
        // then load next[i].
        float[] drain = { 0.004f, 0.003f, 0.002f, 0.002f, 0.001f };
        int[] dodges = new int[5];
        for (int i = 0; i < 5; i++)
        {
            Run run = new Run("--seed", "1", "--seconds", "5.9", stages[i]);
            // The CPU's Animator is put in Status 1, and 0.3 s later the left bar's drop over a
            // single frame is compared with that stage's rate.
            Cpu.SetInteger("Status", 1);
            Engine.Run(0.3f);
            float before = Width("liveL");
            Engine.Run(Engine.FrameTime);
            Assert.Equal(drain[i], before - Width("liveL"), 5);
            Run.Object("liveL").transform.localScale = new Vector3(0.0001f, 1, 1);
            Engine.Run(Engine.FrameTime);
            Assert.True(Run.Object("win").renderer.enabled);
            CpuMovement ai = Run.Object("cpu").GetComponent<CpuMovement>();
            // Twelve samples a quarter second apart. The for-increment runs Engine.Run after each
            // count, so the first sample comes before any advance and the loop covers 3 s.
            for (int k = 0; k < 12; k++, Engine.Run(0.25f))
                dodges[i] += ai.eludirPlayer ? 1 : 0;
            Engine.Run(1.5f);
            // The clock is now about 5.9 + 0.3 + 2 frames + 3 + 1.5 ≈ 10.7 s, and the next scene's
            // load must have been printed between 9.5 and 10.5 s.
            Assert.InRange(run.At(next[i]), 9.5f, 10.5f);
            Assert.False(run.Has("exception"));
        }
        // The first stage never sets eludirPlayer in its samples; the last one does so at least
        // once.
        Assert.Equal(0, dodges[0]);
        Assert.True(dodges[4] > 0);
    }

    [Fact]
    public void TheAttackComboKnocksTheCpuDownDrainingItsBarAndAKnockdownBelowZeroLaysItDownAndWins()
    {
        // Index 3 is the run length. After the approach hold come a tap at 7 s and a drag from
        // 7.05 to 7.3 s.
        string[] attack = { "--seed", "1", "--seconds", "7.4", "Fight", "hold:0.5-7:140,100", "tap:7:600,140", "hold:7.05-7.3:100,60>200,95" };
        new Run(attack);
        Assert.StartsWith("koLeft", Sprite("cpu"));
        float before = Width("liveL");
        Engine.Run(Engine.FrameTime);
        Assert.Equal(0.01f, before - Width("liveL"), 4);
        // Half a second after the knockdown the CPU is standing again.
        Engine.Run(0.5f);
        Assert.StartsWith("standLeft", Sprite("cpu"));

        // The same inputs, stopped at 7.2 s instead, let the bar be set to 0.1 before the combo
        // lands. The run then ends on koLeft_5 with the win sign shown, and the first episode's
        // win scene is loaded by about 12.7 s.
        attack[3] = "7.2";
        Run run = new Run(attack);
        Run.Object("liveL").transform.localScale = new Vector3(0.1f, 1, 1);
        Engine.Run(1.5f);
        Assert.True(Run.Object("win").renderer.enabled);
        Assert.Equal("koLeft_5", Sprite("cpu"));
        Engine.Run(4);
        Assert.True(run.Has("load Episode1-LaSextaBis"));
    }

    [Fact]
    public void CountdownShowsThreeTwoOneLuchaHoldingTheCpuThenLetsItGo()
    {
        Run run = new Run("--seed", "1", "--seconds", "5.9", "Fight");
        // Each number must be printed within 0.05 s after its whole second. At returns −1 for a
        // missing line, which fails the range.
        Assert.InRange(run.At("text 3"), 3f, 3.05f);
        Assert.InRange(run.At("text 2"), 4f, 4.05f);
        Assert.InRange(run.At("text 1"), 5f, 5.05f);
        Assert.False(Run.Object("cpu").GetComponent<CpuMovement>().enabled);
        Assert.Equal(1f, Run.Object("cpu").transform.position.x);
        Engine.Run(1.1f);
        // LUCHA appears at 6 s, and from then on the CPU's movement is enabled and it has left x =
        // 1.
        Assert.InRange(run.At("text LUCHA"), 6f, 6.05f);
        Assert.True(Run.Object("cpu").GetComponent<CpuMovement>().enabled);
        Assert.True(Run.Object("cpu").transform.position.x < 1);
        Engine.Run(0.1f);
        Assert.DoesNotContain(Engine.Shown, s => s.Contains("LUCHA"));
    }

    [Fact]
    public void ShotsGoWhenTheyMeetTheirTargetUnlessItJumps()
    {
        // Run to 2.1 s, the player's shot exists, and 0.1 s later it has been removed.
        string combo = "hold:1-1.5:100,60>200,95";
        new Run("--seed", "1", "--seconds", "2.1", "Fight", combo);
        Assert.NotNull(Run.Object("Shot(Clone)"));
        Engine.Run(0.1f);
        Assert.Null(Run.Object("Shot(Clone)"));

        new Run("--seed", "1", "--seconds", "1.8", "Fight", combo);
        // With the CPU's Animator at Status 11, the shot must instead travel on past x = 1.5.
        Cpu.SetInteger("Status", 11);
        Engine.Run(0.7f);
        Assert.True(Run.Object("Shot(Clone)").transform.position.x > 1.5f);

        new Run("--seed", "1", "--seconds", "8.1", "Fight");
        Assert.NotNull(Run.Object("ShotCPU(Clone)"));
        Engine.Run(0.1f);
        Assert.Null(Run.Object("ShotCPU(Clone)"));

        // After a short hold at 7.8 s, the CPU's shot must fly on past x = −1.2 instead of being
        // removed.
        new Run("--seed", "1", "--seconds", "8.4", "Fight", "hold:7.8-7.85:140,140");
        Assert.True(Run.Object("ShotCPU(Clone)").transform.position.x < -1.2f);
    }

    [Fact]
    public void PauseSlowsTheGameAndASecondPressRestoresIt()
    {
        new Run("--seed", "1", "--seconds", "1.5", "Fight", "tap:1:770,395", "tap:2:770,395");
        // The tap at 1 s sets the scale to 0.05. Then 0.4 s of stepping adds 0.4 × 0.05 = 0.02 to
        // Time.time, and passing the tap at 2 s (1.5 + 0.4 + 0.2 = 2.1) restores 1.
        Assert.Equal(0.05f, Time.timeScale);
        float time = Time.time;
        Engine.Run(0.4f);
        Assert.Equal(0.02f, Time.time - time, 3);
        Engine.Run(0.2f);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void ContinueCountsTenToZeroThenTheMenuAndSharingGoesAtOnce()
    {
        Run run = new Run("--seed", "1", "--seconds", "31", "Fight");
        // Times are taken from when 9 appears: 5 comes about 4 s later, 0 about 9 s later and the
        // menu load about 10 s later.
        float shown = run.At("text 9");
        Assert.InRange(run.At("text 5") - shown, 3.9f, 4.1f);
        Assert.InRange(run.At("text 0") - shown, 8.9f, 9.1f);
        Assert.InRange(run.At("load MainMenu") - shown, 9.9f, 10.1f);

        Run shared = new Run("--seed", "1", "--seconds", "23", "Fight", "click:22:continue.shared");
        Assert.InRange(shared.At("load MainMenu"), 22f, 22.05f);
    }

    [Fact]
    public void TouchpadDragWalksTheSelectedFighterAndAnUpwardDragJumpsIt()
    {
        // At 2.1 s the sideways drag is over, the fighter stands between x 2 and 3, and no
        // horizontal input is left. At 2.7 s, mid upward drag, it is above the ground line y = −3,
        // and a second later it is back exactly on it.
        new Run("--seed", "1", "--seconds", "2.1", "Fight", "hold:1-2:250,70>350,70", "hold:2.5-2.8:300,70>300,120");
        PlayerFightMovement fighter = Run.Object("characterSelected").GetComponent<PlayerFightMovement>();
        Assert.InRange(fighter.transform.position.x, 2, 3);
        Assert.Equal(0f, fighter.moveHorizontal);
        Engine.Run(0.6f);
        Assert.False(fighter.grounded);
        Assert.True(fighter.transform.position.y > -3);
        Engine.Run(1);
        Assert.True(fighter.grounded);
        Assert.Equal(-3f, fighter.transform.position.y);

        // A 0-second run lets touchPad be switched off before any input, so the diagonal drag must
        // both move the fighter and lift it.
        new Run("--seed", "1", "--seconds", "0", "Fight", "hold:1-2:300,70>350,170");
        Run.Object("PadStick").GetComponent<Joystick>().touchPad = false;
        fighter = Run.Object("characterSelected").GetComponent<PlayerFightMovement>();
        Engine.Run(1.5f);
        Assert.True(fighter.moveHorizontal > 0);
        Assert.False(fighter.grounded);

        // The menu must load Fight without an exception while a drag is held during the press at
        // 690,130.
        Run fromMenu = new Run("--seconds", "3", "MainMenu", "hold:1-3:100,100>300,70", "hold:1.2-1.3:690,130");
        Assert.True(fromMenu.Has("load Fight"));
        Assert.False(fromMenu.Has("exception"));
    }

    [Fact]
    public void AOnTheMenuLoadsTheFight()
    {
        Run run = new Run("--seconds", "1.5", "MainMenu", "hold:1-1.2:690,130");
        Assert.InRange(run.At("load Fight"), 1f, 1.05f);
        Assert.NotNull(Run.Object("cpu"));
    }

    [Fact]
    public void FightersFaceTheWayTheyLastMovedStartingRight()
    {
        // After the hold at 60,100 the player is left of −1.2 but still shows standRight. The
        // punch at 1.5 s plays facing left, and it then rests facing left.
        new Run("--seed", "1", "--seconds", "1", "Fight", "hold:0.5-1:60,100", "hold:1.5-1.6:600,140");
        Assert.StartsWith("standRight", Sprite("player"));
        Assert.True(Run.Object("player").transform.position.x < -1.2f);
        Engine.Run(0.8f);
        Assert.StartsWith("punchLeft", Sprite("player"));
        Engine.Run(0.6f);
        Assert.StartsWith("standLeft", Sprite("player"));
    }

    [Fact]
    public void AGuardHeldTowardsTheCpuTakesNoDamageFromItsPunches()
    {
        // Guarding with 600,60 from 7.5 s keeps the player's bar full while the CPU is seen
        // punching.
        new Run("--seed", "1", "--seconds", "9.5", "Fight", "hold:0.5-7:140,100", "hold:7.5-9.5:600,60");
        Assert.Equal("guardRight_3", Sprite("player"));
        Assert.Equal(1f, Width("liveR"));
        Assert.StartsWith("punchLeft", Sprite("cpu"));
    }

    [Fact]
    public void EveryFightStartedFirstPlaysItsMusic()
    {
        // Fight to Fight4 must print sound06 within 0.1 s, and Fight5 sound28, both on the first
        // SoundManager.
        foreach (string stage in new[] { "Fight", "Fight2", "Fight3", "Fight4" })
            Assert.True(new Run("--seconds", "0.1", stage).Has("sound sound06 on SoundManager#0"));
        Assert.True(new Run("--seconds", "0.1", "Fight5").Has("sound sound28 on SoundManager#0"));
    }
}
