/*
 * Each test here builds a scene with object, add and set commands, moves time forward with wait,
 * clicks at screen points, and then reads Engine.Log, the drawn textures or PlayerPrefs to see
 * what the level scripts did. Preferences written by one Run call, such as unlockLevel and
 * selectedLevel, carry into later calls in the same test, so the order of steps in a test matters.
 * Most checks read the last log line, because a scene load is the final entry a script writes.
 */
using UnityEngine;
using Xunit;

/// <summary>The level screens, the mission timer, and the success, game over, pause and cleared panels.</summary>
public class LevelTests : EngineTest
{
    /// <summary>
    /// Each row gives the script, its title texture, the level loaded by the next button and the
    /// level loaded by the previous button. A null next means that screen logs "no" instead of
    /// loading a level.
    /// </summary>
    [Theory]
    [InlineData("LoadGameLevels", "Level-1", "2", "0")]
    [InlineData("Loadmenu12", "Level-2", "3", "1")]
    [InlineData("Loadmenu13", "Level-3", null, "2")]
    [InlineData("Loadmenu14", "Level-4", "6", "4")]
    [InlineData("Loadmenu15", "Level-5", "6", "5")]
    public void LevelScreenLoadsTwoSecondsAfterAClick(string script, string title, string next, string back)
    {
        Run($"object Screen; add Screen {script}; wait 0.05");
        Assert.True(Shows(title) && Shows("next") && Shows("previous"));
        // A wait of 1.9 s stops just short of the two-second delay, so no load may be logged yet.
        // The following 0.1 s crosses it.
        Run("click 1150 530; wait 1.9");
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("[engine] LoadLevel"));
        Run("wait 0.1");
        Assert.True(next == null ? Logged("no") : Logged("[engine] LoadLevel " + next));
        // A fresh screen receives the back click. After the full two seconds, the last two lines
        // must be the activity indicator and then the back load, in that order.
        Run($"object Screen; add Screen {script}; click 100 530; wait 2");
        Assert.Equal("[engine] ActivityIndicator Large", Engine.Log[^2]);
        Assert.Equal("[engine] LoadLevel " + back, Engine.Log[^1]);
    }

    [Fact]
    public void TimerCountsDownThenWins()
    {
        // The label lags elapsed time. At 1.05 s it shows 3 and at 2.05 s it shows 2. The win
        // fires between 3.0 s and 3.05 s.
        Run("object Timer; add Timer newtimerscript; set Timer.newtimerscript.time 3; wait 1.05");
        Assert.Equal("3", Get<GUIText>("timer").text);
        Run("wait 1");
        Assert.Equal("2", Get<GUIText>("timer").text);
        Run("wait 0.95");
        // At 3.0 s the unlock has not happened yet, so the stored value is still the default of 1.
        Assert.Equal(1, PlayerPrefs.GetInt("unlockLevel", 1));
        Run("wait 0.05");
        Assert.Equal("[engine] LoadLevel SuccessScene", Engine.Log[^1]);
        Assert.Equal(2, PlayerPrefs.GetInt("unlockLevel"));
    }

    [Fact]
    public void TimerFailsWithAStagLeftAndUnlocksOnlyTheNewestLevel()
    {
        // No time is set here, and the run ends within 0.05 s. Because an object tagged stag still
        // exists, the timer loads the game over scene.
        Run("object Deer; set Deer.tag stag; object Timer; add Timer newtimerscript; wait 0.05");
        Assert.Equal("[engine] LoadLevel GameOverScene", Engine.Log[^1]);
        // Playing level 1 while level 3 is already unlocked still wins, but unlockLevel stays at
        // 3. Only a win on the newest unlocked level raises it.
        Run("pref selectedLevel 1; pref unlockLevel 3; object Timer; add Timer newtimerscript; wait 0.05");
        Assert.Equal("[engine] LoadLevel SuccessScene", Engine.Log[^1]);
        Assert.Equal(3, PlayerPrefs.GetInt("unlockLevel"));
    }

    [Fact]
    public void SuccessOffersNextLevelAndMainMenu()
    {
        // The next button shows the indicator, loads the following level's deer scene, and
        // advances selectedLevel from 2 to 3.
        Run("pref selectedLevel 2; object Won; add Won Congrats; click 550 390");
        Assert.Equal(new[] { "[engine] ActivityIndicator Large", "[engine] LoadLevel Gamelevel3Deer" }, Engine.Log);
        Assert.Equal(3, PlayerPrefs.GetInt("selectedLevel"));
        Run("object Won; add Won Congrats; click 700 390");
        Assert.Equal("[engine] LoadLevel livemenu", Engine.Log[^1]);
    }

    [Fact]
    public void SuccessHasNoNextButtonAfterLevelThree()
    {
        // At level 3 only one texture is drawn and the click at the next-button spot logs nothing,
        // so no next button exists there.
        Run("pref selectedLevel 3; object Won; add Won Congrats; click 550 390");
        Assert.Single(Engine.Drawing);
        Assert.Empty(Engine.Log);
    }

    [Theory]
    [InlineData("GameOverScript")]
    [InlineData("PauseDialogScript")]
    public void RestartReloadsTheSelectedLevelAndMenuGoesToLiveMenu(string script)
    {
        // Both dialogs share this layout. The click at 750 390 reloads the deer scene for
        // selectedLevel, and the click at 600 390 returns to livemenu.
        Run($"pref selectedLevel 2; object Dialog; add Dialog {script}; click 750 390");
        Assert.Equal("[engine] LoadLevel Gamelevel2Deer", Engine.Log[^1]);
        Run($"object Dialog; add Dialog {script}; click 600 390");
        Assert.Equal("[engine] LoadLevel livemenu", Engine.Log[^1]);
        // With selectedLevel 4 the restart only shows the indicator, loads no scene, and leaves
        // the dialog in place.
        Run($"pref selectedLevel 4; object Dialog; add Dialog {script}; click 750 390");
        Assert.Equal("[engine] ActivityIndicator Large", Engine.Log[^1]);
        Assert.NotNull(GameObject.Find("Dialog"));
    }

    [Fact]
    public void ClearedPanelsOfLevelsOneAndThreeLoadTheNextLevel()
    {
        // The panel watches the Enemies collection and stays hidden while an enemy with an active
        // collider remains.
        Run("object Enemies/Stag; add Enemies/Stag CapsuleCollider; object Panel; add Panel PlayerFire; set Panel.PlayerFire.zombieCollection Enemies; wait 0.05");
        Assert.False(Shows("nextLevel"));
        // Once the stag is inactive, the click at 900 400 loads level 2 and stores level1cleared
        // as "true".
        Run("set Enemies/Stag.active false; click 900 400");
        Assert.Equal("[engine] LoadLevel 2", Engine.Log[^1]);
        Assert.Equal("true", PlayerPrefs.GetString("level1cleared"));
        // On the second panel, 600 400 loads level 2 again, 380 400 loads level 0, and 900 400
        // loads level 3 and marks level 3 cleared.
        Run("object Panel; add Panel PlayerFire2; click 600 400");
        Assert.Equal(2, Count("[engine] LoadLevel 2"));
        Run("object Panel; add Panel PlayerFire2; click 380 400");
        Assert.Equal("[engine] LoadLevel 0", Engine.Log[^1]);
        Run("object Panel; add Panel PlayerFire2; click 900 400");
        Assert.Equal("[engine] LoadLevel 3", Engine.Log[^1]);
        Assert.Equal("true", PlayerPrefs.GetString("level3cleared"));
    }

    [Fact]
    public void PanelsShowOnceNoActiveEnemyColliderIsLeft()
    {
        Run("object Enemies/Stag; add Enemies/Stag CapsuleCollider; object Panel; add Panel PlayerFire1; set Panel.PlayerFire1.zombieCollection Enemies;" +
            "object Panel4; add Panel4 PlayerFire3; set Panel4.PlayerFire3.zombieCollection Enemies; wait 0.05");
        Assert.False(Shows("nextLevel"));
        // The volume is forced to 0 beforehand so the check can show that the panel sets it back
        // to 1.
        AudioListener.volume = 0;
        Run("set Enemies/Stag.active false; click 380 400");
        Assert.True(Shows("nextLevel"));
        Assert.Equal(1, AudioListener.volume);
        Assert.True(PlayerFire1.isLevel2 && PlayerFire3.isLevel4Cleared);
        // Each panel draws its nextLevel texture once. The count stays at two a frame later, so
        // the draws do not pile up.
        Assert.Equal(2, Engine.Drawing.FindAll(d => d.texture && d.texture.name == "nextLevel").Count);
        Run("wait 0.05");
        Assert.Equal(2, Engine.Drawing.FindAll(d => d.texture && d.texture.name == "nextLevel").Count);
    }
}
