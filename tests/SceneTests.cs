/*
 * These tests check the scene behaviours by their visible effects: camera field of view, positions
 * and distances, animation state, spawned clones, texture offsets, audio pitch and the enabled
 * flags of components. Time is advanced with wait, and Time.timeScale or SystemInfo are changed
 * directly when a case needs it.
 */
using UnityEngine;
using Xunit;

/// <summary>The scope, the rocket soldier, the menu enemy, rocks, scrolling, shells and the image effect.</summary>
public class SceneTests : EngineTest
{
    [Fact]
    public void ScopeTogglesOnlyAfterReloadTime()
    {
        // The first click comes before the one-second reload has passed, so the field of view
        // stays at 40 and no scope is drawn.
        Run("object Gun; add Gun Camera; add Gun SniperView; set Gun.SniperView.timeReload 1; click 50 80; wait 0.05");
        Assert.Equal(40, Get<Camera>("Gun").fieldOfView);
        Assert.False(Shows("scope"));
        Run("wait 1; click 50 80; wait 0.05");
        // After the reload, the click zooms to 10 and shows the scope. The next click, only 0.05 s
        // later, zooms back to 40.
        Assert.Equal(10, Get<Camera>("Gun").fieldOfView);
        Assert.True(Shows("scope"));
        Run("click 50 80; wait 0.05");
        Assert.Equal(40, Get<Camera>("Gun").fieldOfView);
    }

    /// <summary>
    /// The player stands at z = 20, and a Rocket template exists for cloning. The soldier is its
    /// own model and rocket spawn point.
    /// </summary>
    const string Soldier = "object PlayerMobile; set PlayerMobile.Transform.position 0,0,20; object Marine_Troop_RocketGun/Rocket;" +
        "object Soldier; add Soldier Rigidbody; add Soldier AudioSource; add Soldier Animation; add Soldier RocketSoldierAI;" +
        "set Soldier.RocketSoldierAI.model Soldier; set Soldier.RocketSoldierAI.player PlayerMobile; set Soldier.RocketSoldierAI.rocketPostion Soldier";

    /// <summary>
    /// GameObject.Find returns null for a missing name, so this throws if either object is gone.
    /// </summary>
    static float Distance(string a, string b) => Vector3.Distance(GameObject.Find(a).transform.position, GameObject.Find(b).transform.position);

    [Fact]
    public void SoldierWalksUpFiresARocketAndDies()
    {
        // Starting 20 units away, the soldier has closed to 15–19 units after 0.5 s and is playing
        // its move animation.
        Run("pref SoundOn True;" + Soldier + "; wait 0.5");
        Assert.InRange(Distance("Soldier", "PlayerMobile"), 15, 19);
        Assert.True(Get<Animation>("Soldier").IsPlaying("moveAnim"));
        Run("wait 2.5");
        // By 3 s it stops 4–5 units away and has played one footstep and one rocket sound. Its
        // attack animation runs on layer 2.
        Assert.InRange(Distance("Soldier", "PlayerMobile"), 4, 5);
        Assert.Equal(1, Count("[engine] Sound zombieFootStep"));
        Assert.Equal(1, Count("[engine] Sound HeliRocketFireSound"));
        Assert.True(Get<Animation>("Soldier").IsPlaying("attackAnim"));
        Assert.Equal(2, Get<Animation>("Soldier")["attackAnim"].layer);
        float start = Distance("Soldier", "Rocket(Clone)");
        Run("wait 0.5");
        // The rocket travels more than 20 units in 0.5 s, and by 3 s later it is destroyed.
        Assert.True(Distance("Soldier", "Rocket(Clone)") > start + 20);
        Run("wait 3");
        Assert.Null(GameObject.Find("Rocket(Clone)"));
        Run("wait 7");
        // Seven seconds on, a second rocket has fired.
        Assert.Equal(2, Count("[engine] Sound HeliRocketFireSound"));
        Run("send Soldier DeathCall");
        Assert.Null(GameObject.Find("Soldier"));
    }

    [Fact]
    public void RocketIsSilentUnlessSoundOnIsTrue()
    {
        // Starting at distance 4 fires a rocket at once. A lowercase "true" logs no sound, so the
        // check is case-sensitive.
        Run("pref SoundOn true;" + Soldier + "; set Soldier.Transform.position 0,0,16; wait 0.1");
        Assert.NotNull(GameObject.Find("Rocket(Clone)"));
        Assert.False(Logged("[engine] Sound HeliRocketFireSound"));
    }

    [Fact]
    public void MenuEnemyReloadsThenLooksAround()
    {
        // The reload animation plays at 2 s and has switched to lookingAround by 2.05 s.
        Run("object Enemy; add Enemy Animation; add Enemy LiveMenuEnemyAniamtions; wait 2");
        Assert.True(Get<Animation>("Enemy").IsPlaying("reload"));
        Run("wait 0.05");
        Assert.False(Get<Animation>("Enemy").IsPlaying("reload"));
        Assert.True(Get<Animation>("Enemy").IsPlaying("lookingAround"));
    }

    [Fact]
    public void RocksFallFromTwoSecondsEveryThreeTenths()
    {
        // No clone exists at 2 s. The first rock appears just after that and the second 0.3 s
        // later, giving one rock at 2.3 s and two at 2.35 s.
        Run("object rocks; add rocks Rigidbody; add rocks Obstacle; object Spawner; add Spawner Generate; wait 2");
        Assert.Null(GameObject.Find("rocks(Clone)"));
        Run("wait 0.05; wait 0.25");
        var rock = Assert.Single(FindAll("rocks(Clone)")).transform.position;
        var template = GameObject.Find("rocks").transform.position;
        // Each clone spawns 2 units left of the template at the same height.
        Assert.Equal(template.x - 2, rock.x, 3);
        Assert.Equal(template.y, rock.y, 3);
        Run("wait 0.05");
        Assert.Equal(2, FindAll("rocks(Clone)").Length);
    }

    /// <summary>
    /// Only active objects are counted, which lets the test count several clones that share one
    /// name.
    /// </summary>
    static GameObject[] FindAll(string name) => Engine.Objects.FindAll(o => o.name == name && o.activeInHierarchy).ToArray();

    [Fact]
    public void TextureScrollsWithTime()
    {
        // A Y speed of 0.25 over 2 s gives 0.5. An x of 1 implies a default X speed of 0.5 per
        // second.
        Run("object Sky; add Sky Renderer; add Sky ScrollUV; set Sky.ScrollUV.scrollSpeed_Y 0.25; wait 2");
        var offset = Get<Renderer>("Sky").material.mainTextureOffset;
        Assert.Equal(1, offset.x, 3);
        Assert.Equal(0.5f, offset.y, 3);
    }

    [Fact]
    public void ShellPlaysASoundAndLeavesAHitForThreeSeconds()
    {
        // The collision picks one of the listed sounds and leaves a hit particle that lasts
        // exactly 3 s.
        Run("object Shell; add Shell ShellDrop; set Shell.ShellDrop.Sounds clink,clank; wait 0.05; send Shell OnCollisionEnter");
        Assert.Contains(Engine.Log[^1], new[] { "[engine] Sound clink", "[engine] Sound clank" });
        Assert.NotNull(GameObject.Find("ParticleHit(Clone)"));
        Run("wait 2.95");
        Assert.NotNull(GameObject.Find("ParticleHit(Clone)"));
        Run("wait 0.05");
        Assert.Null(GameObject.Find("ParticleHit(Clone)"));
    }

    [Fact]
    public void ShellPitchFollowsTimeScaleDownToHalf()
    {
        // Pitch follows timeScale but never drops below 0.5: a timeScale of 0.2 gives 0.5.
        Run("object Shell; add Shell ShellDrop; set Shell.ShellDrop.Sounds clink; wait 0.05");
        Assert.Equal(1, Get<AudioSource>("Shell").pitch);
        Time.timeScale = 0.2f;
        Run("wait 0.05");
        Assert.Equal(0.5f, Get<AudioSource>("Shell").pitch);
    }

    [Fact]
    public void ShellWithoutSoundsIsSilent()
    {
        // An empty sound list skips the sound but still spawns the particle.
        Run("object Shell; add Shell ShellDrop; wait 0.05; send Shell OnCollisionEnter");
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("[engine] Sound"));
        Assert.NotNull(GameObject.Find("ParticleHit(Clone)"));
    }

    [Fact]
    public void ImageEffectStaysOnlyWithASupportedShader()
    {
        // With its default shader, Cam stays enabled and has a Camera. A null shader disables
        // Bare.
        Run("object Cam; add Cam ImageEffectBase; object Bare; add Bare ImageEffectBase; set Bare.ImageEffectBase.shader null; wait 0.05");
        Assert.True(Get<ImageEffectBase>("Cam").enabled);
        Assert.NotNull(Get<Camera>("Cam"));
        Assert.False(Get<ImageEffectBase>("Bare").enabled);
        // When the system reports no image effect support, a newly added component is disabled
        // whatever its shader is.
        SystemInfo.supportsImageEffects = false;
        Run("object Old; add Old ImageEffectBase; wait 0.05");
        Assert.False(Get<ImageEffectBase>("Old").enabled);
    }
}
