/*
 * Drives the map panel through the example's commands. Opening the panel stops the player and
 * hides the hint, and the arrows step one map at a time and stop at both ends. Maps cost 100 gold
 * and stay unlocked after a restart, and the theme and light follow MapPasirinkimas.map. Each test
 * first waits 9 s, past the intro, before tapping MapB.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MapTests
{
    /// <summary>
    /// The maps in the order the right arrow reaches them. Adding M gives the theme objects, so
    /// index i is map number i + 1.
    /// </summary>
    static readonly string[] maps = { "Default", "Desert", "Space", "Winter", "Island", "Swamp", "Heaven", "Spooky" };

    [Fact]
    public void MapPanelStepsThroughMapsAndStopsAtTheEnds()
    {
        Start();
        Do("wait 9", "tap MapB");
        Assert.True(Shown("MapPanel"));
        Assert.False(Moves);
        Assert.False(Shown("Point"));
        Assert.False(Shown("NewM"));
        // mapsOff is saved as 1 once the panel opens; after the restart at the end, NewM stays
        // hidden.
        Assert.Equal("1", Saved("mapsOff"));
        Assert.True(Shown("Default"));
        for (int i = 1; i < 8; i++)
        {
            Do("tap DesineM");
            Assert.True(Shown(maps[i]));
            Assert.False(Shown(maps[i - 1]));
        }
        // A ninth right tap leaves Spooky showing, and eight left taps from there end on Default.
        Do("tap DesineM");
        Assert.True(Shown("Spooky"));
        for (int i = 0; i < 8; i++)
        {
            Do("tap KaireM");
        }
        Assert.True(Shown("Default"));
        Assert.False(Shown("Desert"));
        Do("tap ExitMaps");
        Assert.False(Shown("MapPanel"));
        Assert.True(Moves);
        Restart();
        Do("wait 0.1");
        Assert.False(Shown("NewM"));
    }

    [Fact]
    public void BuyingAMapTakesHundredGoldAndUnlocksIt()
    {
        // 150 gold buys Desert at 100 and leaves 50; the saved dip keeps it enabled after Restart.
        Start("goldScorePref=150");
        Do("wait 9", "tap MapB", "tap DesineM");
        Assert.False(Enabled("Desert"));
        Do("tap Desert100");
        Assert.Equal("50", Text("GoldText"));
        Assert.True(Enabled("Desert"));
        Assert.False(Find("Desert100").GetComponent<Image>().enabled);
        Assert.Equal("1", Saved("dip"));
        Restart();
        Do("wait 9", "tap MapB", "tap DesineM");
        Assert.True(Enabled("Desert"));
    }

    [Fact]
    public void TooLittleGoldBuysNoMap()
    {
        // 99 is one short of the price, so the gold, the button and sip all stay as they were.
        Start("goldScorePref=99");
        Do("wait 9", "tap MapB", "tap DesineM", "tap DesineM", "tap Space100");
        Assert.Equal("99", Text("GoldText"));
        Assert.False(Enabled("Space"));
        Assert.Equal("0", Saved("sip"));
    }

    [Fact]
    public void SwampUnlocksThroughSwampPirkti()
    {
        Start("goldScorePref=100");
        Do("wait 9", "tap MapB", "tap DesineM", "tap DesineM", "tap DesineM", "tap DesineM", "tap DesineM");
        Assert.False(Enabled("Swamp"));
        // The tap on the still-disabled Swamp button is refused, so map stays 0; only the price
        // tag acts, taking all 100 gold.
        Do("tap Swamp", "tap Swamp100", "wait 0.1");
        Assert.Equal(0, MapPasirinkimas.map);
        Assert.True(Enabled("Swamp"));
        Assert.Equal("0", Text("GoldText"));
        Assert.Equal("1", Saved("swip"));
    }

    [Fact]
    public void ChosenMapShowsUnderTheOverlayAndIsKept()
    {
        Start("dip=1");
        Do("wait 9", "tap MapB", "tap DesineM", "tap Desert");
        Assert.True(Shown("Mapchanger"));
        Assert.True(Shown("DefaultM"));
        // The Mapchanger overlay lasts about 0.8 s. The theme swaps under it between 0.4 and 0.8
        // s, and mapPref 2, Desert's number, carries to the next run.
        Do("wait 0.4");
        Assert.True(Shown("DesertM"));
        Assert.False(Shown("DefaultM"));
        Assert.True(Shown("Mapchanger"));
        Do("wait 0.4");
        Assert.False(Shown("Mapchanger"));
        Assert.Equal("2", Saved("mapPref"));
        Restart();
        Do("wait 0.1");
        Assert.True(Shown("DesertM"));
        Assert.False(Shown("DefaultM"));
    }

    [Fact]
    public void OnlyTheChosenThemeShowsAndTheLightFollowsIt()
    {
        Start();
        for (int map = 1; map <= 8; map++)
        {
            MapPasirinkimas.map = map;
            Do("wait 0.1");
            for (int i = 0; i < 8; i++)
            {
                Assert.Equal(i == map - 1, Shown(maps[i] + "M"));
            }
            // Maps 3, 5 and 7 (Space, Island, Heaven) switch the directional light off; every
            // other map leaves it on.
            Assert.Equal(map != 3 && map != 5 && map != 7, Shown("DirectionalLight"));
        }
    }
}
