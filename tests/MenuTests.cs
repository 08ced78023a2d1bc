/*
 * These tests drive the main menu and the level browser through clicks and Escape presses, then
 * check the stored MusicOn, SoundOn, selectedLevel and loadLevel values, the listener pause state
 * and the logged sounds, links and loads. They also check that winning a timed level changes what
 * the browser shows.
 */
using UnityEngine;
using Xunit;

/// <summary>The main menu and the level browser.</summary>
public class MenuTests : EngineTest
{
    /// <summary>
    /// This shared setup is prefixed or suffixed onto commands. Its closing wait lets the menu read
    /// and normalise its preferences before any click.
    /// </summary>
    const string Menu = "object Menu; add Menu AudioSource; add Menu MenuForStaticImage; wait 0.05";

    [Fact]
    public void SettingsDialogSwitchesMusicAndSound()
    {
        // A stored "yes" comes back as "True", and a missing SoundOn also becomes "True".
        Run("pref MusicOn yes;" + Menu);
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        // The click at 100 650 opens settings, and 500 340 toggles music. Turning music off pauses
        // the AudioListener.
        Run("click 100 650; click 500 340; wait 0.05");
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.True(AudioListener.pause);
        // Music returns to on and the listener resumes, while 670 340 turns sound off. Only one
        // click sound is logged across these clicks.
        Run("click 500 340; click 670 340; wait 0.05");
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Assert.Equal(1, Count("[engine] Sound buttonClick"));
        Assert.False(AudioListener.pause);
        // After the click at 950 160, a click on the music spot no longer changes MusicOn.
        Run("click 670 340; click 950 160; click 500 340");
        Assert.Equal(2, Count("[engine] Sound buttonClick"));
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
    }

    [Fact]
    public void StoredFalseStaysAndAnyOtherValueBecomesTrue()
    {
        // Only the exact string "False" survives. The value "7" becomes "True", and music off
        // pauses the listener at start-up.
        Run("pref MusicOn False; pref SoundOn 7;" + Menu);
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void PlayLinksAndQuit()
    {
        // Play logs the click, the indicator and the browser load, and the menu object is
        // destroyed.
        Run(Menu + "; click 800 350");
        Assert.Equal(new[] { "[engine] Sound buttonClick", "[engine] ActivityIndicator Large", "[engine] LoadLevel LevelsButtonScene" }, Engine.Log);
        Assert.Null(GameObject.Find("Menu"));
        // Of these four clicks, two open the same store link, one opens a site link and one loads
        // the browser, which makes two browser loads in total.
        Run(Menu + "; click 800 450; click 1200 560; click 800 650; click 800 560");
        Assert.Equal(2, Count("[engine] OpenURL https://play.google.com/store/apps/details?id=com.lorlerix.commandoshootingcitywar"));
        Assert.True(Logged("[engine] OpenURL http://www.renvotix.com/"));
        Assert.Equal(2, Count("[engine] LoadLevel LevelsButtonScene"));
        Run(Menu + "; key Escape");
        Assert.True(Shows("texQuit"));
        // After the dialog click, two Escape presses leave the quit texture hidden.
        Run("click 800 420; key Escape; key Escape; wait 0.05");
        Assert.False(Shows("texQuit"));
        // Escape followed by the click at 400 420 confirms the quit. It ends with the "aaaaa"
        // line, the indicator and Quit.
        Run("key Escape; click 400 420");
        Assert.Equal(new[] { "aaaaa", "[engine] ActivityIndicator Large", "[engine] Quit" }, Engine.Log.GetRange(Engine.Log.Count - 3, 3));
    }

    [Fact]
    public void PlayWithSoundOffMakesNoClick()
    {
        Run("pref SoundOn False;" + Menu + "; click 800 350");
        Assert.False(Logged("[engine] Sound buttonClick"));
        Assert.True(Logged("[engine] LoadLevel LevelsButtonScene"));
    }

    [Fact]
    public void BrowserOpensOnHighestUnlockedLevelAndPlaysIt()
    {
        // The browser opens on the highest unlocked level. With music off, no menuAudio object is
        // created.
        Run("pref unlockLevel 2; pref MusicOn False; object Browser; add Browser moveCmeraMenu; wait 0.05");
        Assert.True(Shows("Gamelevel2"));
        Assert.False(GameObject.Find("menuAudio"));
        // After the right and left clicks, the play spot loads level 2, stores it as
        // selectedLevel, and sets loadLevel to 1.
        Run("click 1150 580; click 50 580; click 600 270");
        Assert.Equal(new[] { "[engine] ActivityIndicator Large", "[engine] LoadLevel 2" }, Engine.Log);
        Assert.Equal(2, PlayerPrefs.GetInt("selectedLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("loadLevel"));
        // Both Escape and the click at 50 50 load scene 0.
        Run("object Browser; add Browser moveCmeraMenu; key Escape; object Browser; add Browser moveCmeraMenu; click 50 50");
        Assert.Equal(2, Count("[engine] LoadLevel 0"));
    }

    [Fact]
    public void LockedLevelShowsTheLockAndLoadsNothing()
    {
        // Without an unlock preference, level 2 shows the lock, and clicking play logs nothing.
        Run("object Browser; add Browser moveCmeraMenu; click 1150 580; wait 0.05");
        Assert.True(Shows("Gamelevel2"));
        Assert.True(Shows("LevelLocked"));
        Run("click 600 270; wait 0.05");
        Assert.Empty(Engine.Log);
    }

    [Fact]
    public void WinningLevelOneOpensLevelTwoInTheBrowser()
    {
        // A one-second timer win on the default level raises unlockLevel to 2, which the browser
        // then shows as playable.
        Run("object Timer; add Timer newtimerscript; set Timer.newtimerscript.time 1; wait 1.05");
        Assert.True(Logged("[engine] LoadLevel SuccessScene"));
        Run("object Browser; add Browser moveCmeraMenu; wait 0.05");
        Assert.False(Shows("LevelLocked"));
        Run("click 600 270");
        Assert.Equal(2, PlayerPrefs.GetInt("selectedLevel"));
        Assert.True(Logged("[engine] LoadLevel 2"));
    }
}
