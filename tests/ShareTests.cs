/*
 * These tests read the Java bridge calls recorded in Engine.Log to check the ad, share and wall
 * methods, and they check the lines that the practice script and the next-menu image produce each
 * frame. Ad display depends on earlier initialisation, so the order of calls matters.
 */
using UnityEngine;
using Xunit;

/// <summary>Ads and sharing through the Java bridge, the practice printout, the next-menu image.</summary>
public class ShareTests : EngineTest
{
    const string Plugins = "[engine] Java com.quatanor.mountain.sniper.shooting.Plugins.instance";

    [Fact]
    public void AdsInitialiseDisplayAndHide()
    {
        // Displaying before initialising throws a logged NullReferenceException.
        Run("call Share.DisplayAdmob");
        Assert.Equal("[engine] NullReferenceException: Object reference not set to an instance of an object.", Engine.Log[^1]);
        // Each initialise call constructs a new plugin instance, logged as "()", before calling it
        // with its id. HideAllAds hides both kinds of ad.
        Run("call Share.InitializeAdmob; call Share.DisplayAdmob; call Share.HideAllAds; call Share.InitializeInMobi; call Share.DisplayInmobi");
        Assert.Equal(new[]
        {
            Plugins + "()", Plugins + ".initializeAdMob(YOUR_ADMOB_ID)", Plugins + ".showAdMob()", Plugins + ".hideAdMob()", Plugins + ".hideInMobi()",
            Plugins + "()", Plugins + ".initializeInMobi(YOUR_INMOBI_APP_ID)", Plugins + ".showInMobi()",
        }, Engine.Log.GetRange(1, 8));
    }

    [Fact]
    public void ShareAndLeadBoltUseTheirOwnInstances()
    {
        // Sharing creates its own plugin instance. The wall wraps the current activity in a new
        // wrapper and loads its ad, and neither sets jObject.
        Run("call Share.share; call Share.leadBoltWall");
        Assert.Equal(new[]
        {
            Plugins + "()", Plugins + ".ShareOnClick()", "[engine] Java com.unity3d.player.UnityPlayer.currentActivity",
            "[engine] Java new com.unity.wrapper.LeadBoltUnity(com.unity3d.player.UnityPlayer.currentActivity)",
            "[engine] Java com.unity.wrapper.LeadBoltUnity.loadAd(YOUR_LEADBOLT_WALL_ID)",
        }, Engine.Log);
        Assert.Null(Share.jObject);
    }

    [Fact]
    public void PracticePrintsItsValuesEachFrame()
    {
        Run("object Practice; add Practice basicpractice; wait 0.1");
        // The same eight lines are logged every frame. The first line joins four of the later
        // values.
        var frame = new[] { "12.4444robinTrue33.333", "2.4444", "robin", "True", "33.333", "smallbox", "10", "Game Over--->True" };
        Assert.Equal(frame, Engine.Log.GetRange(0, 8));
        Assert.Equal(frame, Engine.Log.GetRange(8, 8));
    }

    [Fact]
    public void NextMenuImageIsDrawnEveryFrame()
    {
        Run("object Levels; add Levels NextBackMenuLevelss; wait 0.1");
        // Exactly one texture is drawn per frame, at a fixed rectangle.
        var drawn = Assert.Single(Engine.Drawing);
        Assert.Equal("texture (0.9, 0.9, 50, 50) NextMenu", drawn.ToString());
    }
}
