/*
 * Exercises the costume wardrobe end to end through the static Play helpers. Each test starts a
 * session, sometimes with seeded saved values, lets the player die, then taps UI objects and
 * checks visibility, enabled state, on-screen text and saved values. The tests cover buying with
 * gold, paging through previews, wearing a chosen costume after the reset delay, and restarting
 * with gold kept. Calling Restart then Die checks that state survives into a new session.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class WardrobeTests
{
    [Fact]
    public void BuyingACostumeTakesFiftyGoldAndUnlocksIt()
    {
        Start("goldScorePref=120");
        Die();
        Do("tap SkinB", "tap DesineS");
        Assert.False(Enabled("BeachB"));
        Do("tap BeachB");
        Assert.False(Shown("ResetI"));
        Do("tap Beach50");
        // Starting from 120 gold, the 50 price leaves 70, and that value must still show after the
        // restart below.
        Assert.Equal("70", Text("GoldText"));
        Assert.True(Enabled("BeachB"));
        Assert.False(Find("Beach50").GetComponent<Image>().enabled);
        Assert.Equal("1", Saved("beachIsjungtiPref"));
        Restart();
        Die();
        Do("tap SkinB", "tap DesineS");
        Assert.True(Enabled("BeachB"));
        Assert.Equal("70", Text("GoldText"));
    }

    [Fact]
    public void TooLittleGoldBuysNoCostume()
    {
        // 49 is one below the 50 price, so tapping Astronaut50 must leave gold, the button and the
        // saved flag unchanged.
        Start("goldScorePref=49");
        Die();
        Do("tap SkinB", "tap DesineS", "tap DesineS", "tap Astronaut50");
        Assert.Equal("49", Text("GoldText"));
        Assert.False(Enabled("AstronautB"));
        Assert.Equal("0", Saved("astronautIsjungtiPref"));
    }

    [Fact]
    public void WardrobeStepsThroughCostumesAndStopsAtTheEnds()
    {
        Start();
        Die();
        Assert.True(Shown("NewS"));
        Do("tap SkinB");
        Assert.True(Shown("Wardrobe"));
        Assert.False(Shown("Dead"));
        Assert.Equal("1", Saved("skinsOff"));
        Assert.True(Shown("defaults"));
        Assert.True(Shown("DefaultB"));
        // Six forward taps pass five previews; spookys appears twice because paging stops at the
        // last costume instead of wrapping.
        string[] previews = { "beachs", "astronauts", "angels", "rockers", "spookys", "spookys" };
        foreach (string preview in previews)
        {
            Do("tap DesineS");
            Assert.True(Shown(preview), preview);
        }
        Assert.True(Shown("SpookyB"));
        Assert.False(Shown("rockers"));
        // Six back taps overshoot the start, checking that the lower end also stops at the default
        // costume.
        for (int i = 0; i < 6; i++)
        {
            Do("tap KaireS");
        }
        Assert.True(Shown("defaults"));
        Assert.True(Shown("DefaultB"));
        Assert.False(Shown("beachs"));
        Do("tap ExitSkins");
        Assert.True(Shown("Dead"));
        Assert.False(Shown("Wardrobe"));
        Assert.False(Shown("NewS"));
        Restart();
        Die();
        Assert.False(Shown("NewS"));
    }

    [Fact]
    public void ChosenCostumeIsWornAfterTheRestart()
    {
        Start("beachIsjungtiPref=1");
        Die();
        Do("tap SkinB", "tap DesineS", "tap BeachB");
        Assert.True(Shown("ResetI"));
        Do("wait 0.5");
        Assert.True(Shown("ResetIcon"));
        Assert.False(Shown("Pavad"));
        Assert.True(Shown("beachss"));
        Assert.False(Shown("defaultss"));
        // Movement stays off through the first 0.5 s and resumes only after the further 0.8 s
        // wait.
        Assert.False(Moves);
        Do("wait 0.8");
        Assert.True(Moves);
        Assert.False(Shown("ResetIcon"));
        Assert.Equal("2", Saved("skinPref"));
    }

    [Fact]
    public void RestartKeepsGoldAndStartsTheScoreAtZero()
    {
        Start("goldScorePref=7");
        Die();
        // A nonzero end score makes the later zero on Count show a real reset.
        Assert.NotEqual("0", Text("CountEnd"));
        Do("tap ResetB");
        Assert.True(Shown("ResetI"));
        Assert.False(Shown("Canvas"));
        Do("wait 0.5");
        Assert.True(Shown("ResetIcon"));
        Assert.True(Shown("Canvas"));
        Assert.Equal("0", Text("Count"));
        Assert.Equal("7", Text("GoldText"));
        Assert.True(Shown("defaultss"));
    }
}
