/*
 * Plays the map, episode, win-ending, finale and credits scenes with taps at 400,60. It checks
 * texts through Text1's static fields, flags on AnimateScene, AnimateSceneWin, PlayerMovementcopia
 * and elephantMovement, positions of named objects, and which scene loads next. TapAlong builds
 * evenly spaced taps for whole-scene runs, while the other tests give a few taps at fixed times
 * and then step on with Engine.Run and Engine.Touch. The Camera's Pixel component carries the fade
 * state and the level it will load.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class StoryTests
{
    /// <summary>The scene with a tap on the dialogue box every 0.7 s from 2 s on.</summary>
    static Run TapAlong(string scene, float seconds)
    {
        List<string> args = new List<string> { "--seconds", seconds.ToString(), scene };
        // For 20 s this adds 26 taps, at 2, 2.7 and so on up to about 19.5 s. The times are summed
        // as floats, so later ones may drift slightly from exact multiples of 0.7.
        for (float t = 2; t < seconds; t += 0.7f)
            args.Add("tap:" + t + ":400,60");
        return new Run(args.ToArray());
    }

    [Fact]
    public void DialogueBoxShowsTheWholeLineOnATouchThenMovesOnByItsLastCharacter()
    {
        // The tap at 2.5 s shows PABLO's whole first line, and a further tap at 2.8 s sets
        // animateMarhuenda.
        new Run("--seconds", "2.7", "Episode1-LaSexta", "tap:2.5:400,60");
        Assert.Contains("PABLO: Otra noche más con los patanes de laSecta. Necesitan un cursillo de dialéctica barata....", Engine.Shown);
        Assert.False(AnimateScene.animateMarhuenda);
        Engine.Touch(2.8f, -1, new Vector2(400, 60));
        Engine.Run(0.2f);
        Assert.True(AnimateScene.animateMarhuenda);

        // After Text1.Reset(" "), a tap must leave nextText unset.
        Text1.Reset(" ");
        Engine.Touch(3.1f, -1, new Vector2(400, 60));
        Engine.Run(0.2f);
        Assert.False(AnimateScene.nextText);

        // On the map, a tap at 1.5 s shows the prompt and leaves Text1.activate set.
        new Run("--seconds", "2", "Map", "tap:1.5:400,60");
        Assert.Contains(Engine.Shown, t => t.EndsWith("Pulsa aqui para saber que quiere decirte."));
        Assert.True(Text1.activate);
    }

    [Theory]
    [InlineData("Map", "Episode1-LaSexta")]
    [InlineData("Map2", "Episode2-CsMeeting")]
    [InlineData("Map3", "Episode3-Moncloa")]
    [InlineData("Map4", "Episode4-Botswana")]
    [InlineData("Map5", "Episode5-Cripta")]
    [InlineData("Episode1-LaSexta", "Fight")]
    [InlineData("Episode2-CsMeeting", "Fight2")]
    [InlineData("Episode3-Moncloa", "Fight3")]
    [InlineData("Episode4-Botswana", "Fight4")]
    [InlineData("Episode5-Cripta", "Fight5")]
    [InlineData("Episode1-LaSextaBis", "Map2")]
    [InlineData("Episode2-CsMeetingBis", "Map3")]
    [InlineData("Episode3-MoncloaBis", "Map4")]
    [InlineData("Episode4-BotswanaBis", "Map5")]
    [InlineData("Episode6-Fin", "Credits")]
    public void TappingAlongEachSceneReachesTheNext(string scene, string next)
    {
        Run run = TapAlong(scene, 20);
        // The first printed line is skipped, and the first later load or error line decides. An
        // error naming the expected level also passes, and the line itself is the failure message.
        string left = run.Lines.Skip(1).First(l => l.Contains(" load ") || l.Contains(" error "));
        Assert.True(left.EndsWith(" load " + next) || left.Contains("Level '" + next + "'"), left);
    }

    [Fact]
    public void MapsWalkFlyAndCrashAlongTheWaypoints()
    {
        new Run("--seconds", "5.5", "Map2", "tap:2.5:400,60", "tap:3:400,60");
        // Map2 walks pablo onto way10 and sets the Ciudadanos advice. Map4 removes pablo and puts
        // avion on way10. Map5, with no exception, removes avion, shows avionEstrellado and hides
        // way10.
        Assert.Equal(Run.Object("way10").transform.position, Run.Object("pablo").transform.position);
        Assert.True(Run.Object("way1").activeSelf && Run.Object("way10").activeSelf);
        Assert.StartsWith("¡Parece que te has topado con un meeting de Ciudadanos!", Text1.advice);

        new Run("--seconds", "5.5", "Map4", "tap:2.5:400,60", "tap:3:400,60");
        Assert.Null(Run.Object("pablo"));
        Assert.Equal(Run.Object("way10").transform.position, Run.Object("avion").transform.position);

        Run crash = new Run("--seconds", "5.5", "Map5", "tap:2.5:400,60", "tap:3:400,60");
        Assert.False(crash.Has("exception"));
        Assert.Null(Run.Object("avion"));
        Assert.True(Run.Object("avionEstrellado").activeSelf);
        Assert.False(Run.Object("way10").activeSelf);
    }

    [Fact]
    public void EntrancesBringTheirLines()
    {
        Run sexta = new Run("--seconds", "4", "Episode1-LaSexta", "tap:2.5:400,60", "tap:3:400,60");
        // Entrances arrive from the left past x −7, except riveraMic, which must end at or left of
        // −10. LaSexta and Moncloa then show their speaker's line.
        Assert.True(Run.Object("marhuenda").transform.position.x > -7);
        Assert.StartsWith("MARHUENDERS: Lo que", Text1.advice);

        new Run("--seconds", "5", "Episode2-CsMeeting", "tap:2.5:400,60", "tap:3:400,60");
        Assert.True(Run.Object("riveraMic").transform.position.x <= -10);
        Assert.True(Run.Object("marhuenda").transform.position.x > -7);

        Run moncloa = new Run("--seconds", "4", "Episode3-Moncloa", "tap:2.5:400,60", "tap:3:400,60");
        Assert.True(Run.Object("rajoy").transform.position.x > -7);
        Assert.StartsWith("RAJOY: España esh", Text1.advice);
    }

    [Fact]
    public void CryptGhostRisesBeforeFrankonsteinSpeaks()
    {
        Run run = new Run("--seconds", "4.2", "Episode5-Cripta", "tap:2.5:400,60", "tap:3:400,60");
        // By 4.2 s the marquee is at y −8 or below, the text is blank and espiritu is on. 2.5 s
        // later the ghost rests on ghost_11 and FRANKONSTEIN speaks.
        Assert.True(Run.Object("marquee").transform.position.y <= -8);
        Assert.Equal(" ", Text1.advice);
        Assert.True(Run.Object("fantasma").GetComponent<Animator>().GetBool("espiritu"));
        Engine.Run(2.5f);
        Assert.Equal("ghost_11", Run.Object("fantasma").GetComponent<SpriteRenderer>().sprite.name);
        Assert.StartsWith("FRANKONSTEIN: Arrrgghh", Text1.advice);
    }

    [Fact]
    public void FinaleShakesLowersTheBannerPausesTheMusicAndOpensTheCreditsOnATouchWhoseMusicPlaysOn()
    {
        new Run("--seconds", "1", "Episode6-Fin");
        // After only 1 s the camera is already off the origin.
        Assert.NotEqual(Vector3.zero, Run.Object("Camera").transform.position);
        Run run = new Run("--seconds", "9", "Episode6-Fin", "tap:2.5:400,60", "tap:3:400,60");
        // By 9 s derroc is shown, bipartida is at y −1.5 or below and the music is paused. The
        // touch at 9.5 s opens Credits and resumes it, and it still plays at 16.5 s after the
        // loadMap click at 16 s, with sound15 printed.
        Assert.True(Run.Object("derroc").activeSelf);
        Assert.True(Run.Object("bipartida").transform.position.y <= -1.5f);
        AudioSource music = Run.Object("SoundManager").GetComponent<AudioSource>();
        Assert.False(music.isPlaying);
        Engine.Touch(9.5f, -1, new Vector2(100, 400));
        Engine.Run(1);
        Assert.Equal("Credits", Application.loadedLevelName);
        Assert.True(music.isPlaying);
        Engine.Click(16, "mainMenu.loadMap");
        Engine.Run(6.5f);
        Assert.True(run.Has("sound sound15"));
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void WinEndingsBringTheLoserInAndLetPabloWalkIntoRivera()
    {
        new Run("--seconds", "4", "Episode1-LaSextaBis", "tap:2.5:400,60", "tap:3:400,60");
        Assert.StartsWith("MARHUENDA: Tienes toda la razon, Pablo.", Text1.advice);

        Run cs = new Run("--seconds", "5.2", "Episode2-CsMeetingBis", "tap:2.5:400,60", "tap:3:400,60", "tap:4.5:400,60", "tap:5:400,60");
        // The four taps reach RIVERA's line and set LanzarPatadaRivera, after which pablo moves
        // more than 1 to the left in half a second.
        Assert.True(cs.Has("text RIVERA: Paga la coca, Pablo."));
        Assert.True(AnimateSceneWin.LanzarPatadaRivera);
        float x = Run.Object("pablo").transform.position.x;
        Engine.Run(0.5f);
        Assert.True(Run.Object("pablo").transform.position.x < x - 1);
    }

    [Fact]
    public void FinishersKnockTheCpuOutBeforeTheFade()
    {
        new Run("--seconds", "7.5", "Episode2-CsMeetingBis", "tap:2.5:400,60", "tap:3:400,60", "tap:4.5:400,60", "tap:5:400,60");
        Assert.True(PlayerMovementcopia.collision);
        Assert.True(Run.Object("marhuenda").GetComponent<Animator>().GetBool("ko"));

        Run moncloa = new Run("--seconds", "6.2", "Episode3-MoncloaBis", "tap:2.5:400,60", "tap:3:400,60", "tap:4.5:400,60", "tap:5:400,60");
        Assert.True(PlayerMovementcopia.collision);
        Assert.True(PlayerMovementcopia.shotInstance == null);
        Assert.Null(Run.Object("rajoy"));
        // Moncloa's finisher removes rajoy, clears the shot and sets the fade to load Map4.
        Assert.Equal("Map4", Run.Object("Camera").GetComponent<Pixel>().level);

        new Run("--seconds", "8.5", "Episode4-BotswanaBis", "tap:2.5:400,60", "tap:3:400,60", "tap:4.5:400,60", "tap:5:400,60", "tap:5.5:400,60", "tap:6:400,60");
        // Botswana's six taps send the elephant past x −6.5 and turn on rajoy's ko flag.
        Assert.True(elephantMovement.animateElephant);
        Assert.True(Run.Object("elephant").transform.position.x < -6.5f);
        Assert.True(Run.Object("rajoy").GetComponent<Animator>().GetBool("ko"));
    }

    [Fact]
    public void FadeInShowsTheDialogueAndFadeOutLoadsTheLevel()
    {
        new Run("--seconds", "0", "Episode3-Moncloa");
        // The 0-second run lets a second camera be registered before the fade starts. By 2.2 s
        // Pixel is removed, the dialogue is active and that camera spans the full screen width.
        Camera other = new GameObject("Other").AddComponent<Camera>();
        Run.Object("Camera").GetComponent<Pixel>().otherCameras = new[] { other };
        Engine.Run(1);
        Assert.False(Text1.activate);
        Assert.NotNull(Run.Object("Camera").GetComponent<Pixel>());
        Engine.Run(1.2f);
        Assert.True(Text1.activate);
        Assert.Null(Run.Object("Camera").GetComponent<Pixel>());
        Assert.Equal(Screen.width, other.pixelRect.width);

        Run run = new Run("--seconds", "3", "Map", "tap:1.5:400,60", "tap:2:400,60");
        Pixel fade = Run.Object("Camera").GetComponent<Pixel>();
        // The second tap starts a fade-out toward Episode1-LaSexta with the dialogue closed, and
        // the load follows between 3.5 and 4.2 s.
        Assert.True(fade.fadeOut);
        Assert.Equal("Episode1-LaSexta", fade.level);
        Assert.False(Text1.activate);
        Engine.Run(1.5f);
        Assert.InRange(run.At("load Episode1-LaSexta"), 3.5f, 4.2f);
    }

    [Fact]
    public void MusicChangesByLevelAndCarriesOnWhereNoneIsGiven()
    {
        Run run = TapAlong("Episode1-LaSextaBis", 15);
        // A sound line starts with its 7-character time and " sound " (7 characters), so
        // Substring(14, 7) picks the name, for example sound15.
        Assert.Equal(new[] { "sound15", "sound07" }, run.With(" sound ").Select(l => l.Substring(14, 7)).ToArray());
        // sound07 must be printed at the same time as the load of Episode2-CsMeeting.
        Assert.True(run.At("sound sound07") == run.At("load Episode2-CsMeeting"));
        Assert.True(run.Has("load Map2"));
    }

    [Fact]
    public void CreditsScrollIgnoreTouchesAndReturnToTheMenu()
    {
        Run run = new Run("--seconds", "3", "Episode6-Fin", "click:1:finpartida.OnTouch");
        // The click at 1 s opens Credits with sound02, and the text has scrolled past 50 by 3 s.
        // The touch at 3.2 s keeps Credits loaded, and the menu loads between 6 and 6.5 s.
        Assert.True(run.Has("load Credits"));
        Assert.True(run.Has("sound sound02"));
        Assert.True(Text1.textScrollY > 50);
        Assert.StartsWith("creado por EVDENIA", Text1.currentAdviceSubset);
        Engine.Touch(3.2f, -1, new Vector2(400, 60));
        Engine.Run(2);
        Assert.Equal("Credits", Application.loadedLevelName);
        Engine.Run(1.5f);
        Assert.InRange(run.At("load MainMenu"), 6, 6.5f);
    }
}
