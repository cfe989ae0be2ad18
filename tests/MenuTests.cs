/*
 * Checks the Start, MainMenu and tutorial scenes: the logo and disclaimer intro, menu buttons
 * clicked by name, touches on the on-screen sticks and buttons, music carried across a load, and
 * the menu's decorations. Timings come from printed lines read with Run.At, while Engine.Touch and
 * Engine.Run add input and time to a run already under way.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void LogosShowAfterTwoSecondsScaleAndLeaveForTheMenu()
    {
        // At 1.5 s the logo is hidden. At 3 s Logo is scaled above 1 and Logo2 below 1, and at 4.5
        // s Logo2 is near 0.5. The logo text must be timed at 2–2.1 s and the menu load at 4.9–5.2
        // s.
        Run run = new Run("--seconds", "1.5", "Start");
        Assert.False(Run.Object("Logo").activeSelf);
        Engine.Run(1.5f);
        Assert.True(Run.Object("Logo").activeSelf);
        Assert.True(Run.Object("Logo").GetComponent<Canvas>().scaleFactor > 1);
        Assert.True(Run.Object("Logo2").GetComponent<Canvas>().scaleFactor < 1);
        Engine.Run(1.5f);
        Assert.InRange(Run.Object("Logo2").GetComponent<Canvas>().scaleFactor, 0.4f, 0.6f);
        Engine.Run(1.5f);
        Assert.InRange(run.At("text [logo]"), 2, 2.1f);
        Assert.InRange(run.At("load MainMenu"), 4.9f, 5.2f);
        Assert.False(run.Has("exception"));
    }

    [Fact]
    public void DisclaimerTypesWithACursorAndGoesAfterTwoSeconds()
    {
        Run run = new Run("--seconds", "2.1", "Start");
        // A partial line with a trailing block cursor is printed, then the full one, and by 2.1 s
        // InitialText no longer exists.
        Assert.True(run.Has("text LO█"));
        Assert.True(run.Has("text LOS CARACTERES DE ESTE VIDEOJUEGO SON TOTALMENTE FICTICIOS Y CUALQUIER PARECIDO CON LA REALIDAD ES MERA COINCIDENCIA █"));
        Assert.Null(Run.Object("InitialText"));
    }

    [Fact]
    public void MenuButtonsLoadTheMapAndTheTutorialQuitAndTheAdKeyIsHandedOn()
    {
        Assert.True(new Run("--seconds", "2", "MainMenu", "click:1:mainMenu.loadMap").Has("load Map"));
        // The placeholder key must reach the binding unchanged.
        Assert.Equal("YOUR_ADBUDDIZ_PUBLISHER_KEY", AdBuddizBinding.publisherKey);
        Assert.True(new Run("--seconds", "2", "MainMenu", "click:1:mainMenu.tutorial").Has("load tutorial"));
        Run quit = new Run("--seconds", "5", "MainMenu", "click:1:mainMenu.quit");
        Assert.True(quit.Has("quit"));
        // Five seconds were asked for, but the clock stays under 2 s, so quitting ends the run.
        Assert.True(Engine.Clock < 2);
    }

    [Fact]
    public void RightStickUpLoadsTheMapAndLeftStickMovesTheSelectorWrappingAtTheEnds()
    {
        Run up = new Run("--seconds", "2", "MainMenu", "hold:1-1.5:600,130");
        // The hold at 600,130 is logged as a right-stick reading with y 0.75 and loads Map.
        Assert.True(up.Has("RIGHT_INFO / x: 0,y: 0.75"));
        Assert.True(up.Has("load Map"));

        Run left = new Run("--seconds", "1.4", "MainMenu", "hold:0.5-0.8:140,100");
        // The selector's x is 1 after the first left hold and still 1 0.1 s later. A second hold
        // at 140,100 moves it to −2, and a hold further left at 60,100 brings it back to 1, all
        // without loading Map.
        Assert.Equal(1f, Run.Object("selector").transform.localPosition.x);
        Engine.Run(0.1f);
        Assert.Equal(1f, Run.Object("selector").transform.localPosition.x);
        Engine.Touch(1.6f, 1.8f, new Vector2(140, 100));
        Engine.Run(0.5f);
        Assert.Equal(-2f, Run.Object("selector").transform.localPosition.x);
        Engine.Touch(2.1f, 2.3f, new Vector2(60, 100));
        Engine.Run(0.5f);
        Assert.Equal(1f, Run.Object("selector").transform.localPosition.x);
        Assert.False(left.Has("load Map"));
    }

    [Fact]
    public void BButtonShowsItsLabelWhileHeld()
    {
        Run run = new Run("--seconds", "1.5", "MainMenu", "hold:1-1.2:740,50");
        // The label appears within 0.05 s of the press and is no longer shown at 1.5 s.
        Assert.InRange(run.At("B PRESSED"), 1f, 1.05f);
        Assert.DoesNotContain("B PRESSED", Engine.Shown);
    }

    [Fact]
    public void TutorialReturnsToTheMenu()
    {
        Run run = new Run("--seconds", "2", "tutorial", "click:1:TUTOUT.regresar");
        Assert.True(run.Has("load MainMenu"));
        Assert.NotNull(Run.Object("mainMenu"));
    }

    [Fact]
    public void StartMusicKeepsPlayingIntoTheMenu()
    {
        Run run = new Run("--seconds", "6", "Start");
        // In 6 s exactly one sound line is printed, sound07 on the first SoundManager, and it is
        // still playing after the menu has loaded.
        Assert.Single(run.With("sound"));
        Assert.True(run.Has("sound sound07 on SoundManager#0"));
        Assert.True(run.Has("load MainMenu"));
        Assert.True(Run.Object("SoundManager").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void CloudsWrapSignsCycleAndFacebookSitsAtTheLeftEdge()
    {
        new Run("--seconds", "6", "MainMenu");
        // FB sits at x −400. Between 6 and 11 s Cloud moves past 10, and the active sign changes
        // from cartel2 to cartel3.
        Assert.Equal(-400f, Run.Object("FB").transform.position.x);
        Assert.True(Run.Object("Cloud2").transform.position.x > 0);
        Assert.False(Run.Object("cartel1").activeSelf);
        Assert.True(Run.Object("cartel2").activeSelf);
        Engine.Run(1);
        Assert.True(Run.Object("Cloud").transform.position.x > 10);
        Engine.Run(4);
        Assert.False(Run.Object("cartel2").activeSelf);
        Assert.True(Run.Object("cartel3").activeSelf);
    }
}
