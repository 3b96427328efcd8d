/*
 * Drives the menu scene through the Play helpers and checks what ends up shown, enabled, written,
 * saved or printed. Each test begins with Start, sometimes given saved prefs as key=value strings,
 * and then sends commands to Do such as wait, tap, swipe and back. The test asserts only after the
 * commands have run. Printed wraps a batch of commands so a test can read what the stub
 * Application.OpenURL and Debug.Log wrote to the console.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
    /// <summary>
    /// Swaps Console.Out for a StringWriter while the commands run and puts the previous writer
    /// back afterwards. The result is every line printed during those commands, such as the URL
    /// passed to Application.OpenURL.
    /// </summary>
    static string Printed(params string[] commands)
    {
        var old = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        Do(commands);
        Console.SetOut(old);
        return printed.ToString();
    }

    [Fact]
    public void CreditsOpenAndClose()
    {
        Start();
        Do("wait 9", "tap CreditsB");
        Assert.True(Shown("Credits"));
        Assert.False(Shown("Canvas"));
        Assert.False(Moves);
        Do("tap ExitCredits");
        Assert.False(Shown("Credits"));
        Assert.True(Shown("Canvas"));
        Assert.True(Moves);
    }

    [Fact]
    public void MusicAndMuteSwapAndSetTheVolume()
    {
        Start();
        Do("wait 9", "tap MusicB");
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Shown("MuteB"));
        Assert.False(Shown("MusicB"));
        Do("tap MuteB");
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Shown("MusicB"));
        Assert.False(Shown("MuteB"));
    }

    [Fact]
    public void MutedGameStaysMutedAfterTheRestart()
    {
        Start();
        // Mutes first, then restarts through ResetB. The mute must survive the restart: volume
        // stays 0 and MuteB, not MusicB, is the button shown.
        Do("wait 9", "tap MusicB", "swipe left", "wait 9", "tap ResetB", "wait 1");
        Assert.False(Shown("Pavad"));
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Shown("MuteB"));
        Assert.False(Shown("MusicB"));
    }

    [Fact]
    public void BackClosesCreditsThenMapsThenAsksThenQuits()
    {
        Start();
        Do("wait 9", "tap CreditsB", "back");
        Assert.False(Shown("Credits"));
        Assert.True(Shown("Canvas"));
        Do("tap MapB", "back");
        Assert.False(Shown("MapPanel"));
        Assert.True(Moves);
        Assert.True(Shown("Point"));
        Do("back");
        Assert.True(Shown("ExitP"));
        Assert.False(Shown("Canvas"));
        Assert.False(Moves);
        Do("tap ResumeB");
        Assert.False(Shown("ExitP"));
        Assert.True(Shown("Canvas"));
        Assert.True(Moves);
        // After resuming, a single back does not quit. Only the following back sets
        // Application.quitRequested, matching the earlier back that opened ExitP.
        Do("back");
        Assert.False(Application.quitRequested);
        Do("back");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void FreeGoldPaysThirtyAndRestartsTheCountdown()
    {
        // With 0 minutes and 30 seconds saved, the countdown reads 00 almost at once. The tap then
        // adds 30 to the saved 5, giving 35, and starts a countdown that reads 20. Both values
        // must also come back after Restart.
        Start("minsPref=0", "secPref=30", "goldScorePref=5");
        Do("wait 0.1");
        Assert.Equal("00", Text("laikmatis"));
        Do("tap FreeButton");
        Assert.Equal("35", Text("GoldText"));
        Assert.True(Shown("TrisdesimtTask"));
        Assert.Equal("20", Text("laikmatis"));
        Assert.False(Enabled("FreeButton"));
        Restart();
        Do("wait 0.1");
        Assert.Equal("20", Text("laikmatis"));
        Assert.Equal("35", Text("GoldText"));
    }

    [Fact]
    public void FreeButtonWaitsForTheLastMinute()
    {
        // With 1 minute and 0.5 seconds left, the display still reads 01 after 0.4 seconds. After
        // 0.6 seconds in all it has rolled to 00, and the button becomes enabled.
        Start("minsPref=1", "secPref=0.5");
        Do("wait 0.4");
        Assert.False(Enabled("FreeButton"));
        Assert.Equal("01", Text("laikmatis"));
        Do("wait 0.2");
        Assert.True(Enabled("FreeButton"));
        Assert.Equal("00", Text("laikmatis"));
    }

    [Fact]
    public void FirstStartOffersTheFreeGoldUntilTapped()
    {
        // With no saved prefs, the countdown already reads 00 after two seconds, so the free gold
        // is on offer at once.
        Start();
        Do("wait 2");
        Assert.Equal("00", Text("laikmatis"));
        Do("tap FreeButton", "wait 0.1");
        Assert.Equal("30", Text("GoldText"));
        Assert.Equal("20", Text("laikmatis"));
    }

    [Fact]
    public void FinishedAdPaysTwentyOnceWithTimeFrozenWhileItPlays()
    {
        Start();
        Do("wait 0.1");
        Assert.True(Shown("ADS"));
        // The reward comes only during the later wait, so the output of both Printed batches is
        // joined before it is checked. While the ad runs, timeScale is 0 and the gold still reads
        // 0.
        string printed = Printed("tap ADS");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("0", Text("GoldText"));
        printed += Printed("wait 1.1");
        Assert.Contains("Ad Finished. Rewarding", printed);
        Assert.Contains("Analytics transaction", printed);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("20", Text("GoldText"));
        Assert.False(Shown("ADS"));
        Assert.True(Shown("DesimtTask"));
        // The timer lies between 299 and 300 right after the reward, so that countdown restarted
        // just then.
        Assert.InRange(PagrValdymas.timer, 299, 300);
        // A second tap and wait add nothing, and the saved goldScorePref matches the shown 20.
        Do("tap ADS", "wait 2");
        Assert.Equal("20", Text("GoldText"));
        Assert.Equal("20", Saved("goldScorePref"));
    }

    [Fact]
    public void NoAdReadyShowsNoInternetAndPaysNothing()
    {
        Start();
        Do("wait 0.1");
        // isInitialized is cleared after startup. The later tap then shows NoInternet, leaves ADS
        // visible and pays nothing.
        Advertisement.isInitialized = false;
        Do("tap ADS", "wait 2");
        Assert.True(Shown("NoInternet"));
        Assert.True(Shown("ADS"));
        Assert.Equal("0", Text("GoldText"));
    }

    [Fact]
    public void RateOpensTheStorePage()
    {
        Start();
        Assert.Contains("market://details?id=", Printed("tap RateB"));
    }

    [Fact]
    public void ShareSendsTitleAndMessage()
    {
        Start();
        string printed = Printed("tap ShareB");
        Assert.Contains("Check out this game!", printed);
        Assert.Contains("Can you beat my score?", printed);
    }
}
