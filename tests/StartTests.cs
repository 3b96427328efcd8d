/*
 * Covers the first seconds of a run and swipe input. The intro keeps movement and sound off, then
 * the title animation, sound and ButtonB come around 3 s, and control around 8 s. Swipes hop one
 * cell and turn the model, while short, slow and off-floor swipes don't move it. The camera and
 * hint keep their own timing.
 */
using UnityEngine;
using Xunit;
using static Play;

public class StartTests
{
    [Fact]
    public void IntroHoldsControlAndSoundThenHandsThemOver()
    {
        Start();
        Do("wait 1");
        Assert.False(Moves);
        Assert.Equal(0, AudioListener.volume);
        Assert.False(Find("Pavad").GetComponent<Animator>().enabled);
        Do("wait 2.1");
        Assert.True(Find("Pavad").GetComponent<Animator>().enabled);
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Shown("ButtonB"));
        Assert.False(Moves);
        Do("wait 5");
        Assert.True(Moves);
        Assert.False(Shown("ButtonB"));
    }

    [Fact]
    public void SwipeDuringIntroDoesNothing()
    {
        Start();
        Do("wait 2", "swipe left", "wait 1");
        // A swipe at 2 s, inside the intro, leaves the player at the origin and the round
        // unstarted, so MapB still shows.
        Assert.Equal(new Vector3(0, 0, 0), Player);
        Assert.True(Shown("MapB"));
    }

    [Fact]
    public void SwipeHopsOneCellAndTurnsTheModel()
    {
        Start();
        Do("wait 9", "swipe left");
        var model = Find("Žaidėjas");
        Assert.True(model.GetComponent<Animator>().GetBool("Jump"));
        // Swipe left turns the model to 90 in y and sets Jump until the 0.3 s hop ends; swipe up
        // turns it to 180.
        Assert.Equal(90, model.transform.rotation.eulerAngles.y);
        Assert.Equal("bump", Find("Player").GetComponent<AudioSource>().played.name);
        Do("wait 0.3");
        Assert.Equal(new Vector3(0, 0, 1), Player);
        Assert.False(model.GetComponent<Animator>().GetBool("Jump"));
        Do("swipe up", "wait 0.3");
        Assert.Equal(new Vector3(1, 0, 1), Player);
        Assert.Equal(180, model.transform.rotation.eulerAngles.y);
        Do("swipe right", "wait 0.3", "swipe down", "wait 0.3");
        Assert.Equal(new Vector3(0, 0, 0), Player);
    }

    [Fact]
    public void SwipesTooShortOrTooSlowAreIgnored()
    {
        Start();
        Do("wait 9");
        // 40 pixels is too short and 0.6 s too slow, while 200 pixels in 0.1 s counts as a swipe.
        Example.Swipe(-40, 0, 0.1f);
        Example.Swipe(-200, 0, 0.6f);
        Do("wait 0.3");
        Assert.Equal(new Vector3(0, 0, 0), Player);
        Assert.True(Shown("MapB"));
    }

    [Fact]
    public void EdgeSwipeStaysButStartsTheRound()
    {
        Start();
        // The model starts at (-2, -2), on the corner of the 5 by 5 floor that spans -2.5 to 2.5.
        // Right (z - 1) and down (x - 1) would leave it, so the player stays, yet the first swipe
        // still starts the round.
        Do("wait 9", "swipe right", "wait 0.3", "swipe down", "wait 0.3");
        Assert.Equal(new Vector3(0, 0, 0), Player);
        Assert.True(Find("Vidinis").GetComponent<KrentantysAkmenys>().enabled);
        Assert.True(Find("Count").GetComponent<Animator>().enabled);
        Assert.True(Find("scoreText").GetComponent<Animator>().enabled);
        foreach (string hidden in new[] { "MapB", "CreditsB", "Mus", "Point" })
        {
            Assert.False(Shown(hidden), hidden);
        }
    }

    [Fact]
    public void CameraEasesTowardThePlayerAtFixedHeight()
    {
        Start();
        Do("wait 1");
        float x = Find("Main Camera").transform.position.x;
        Do("wait 2");
        var camera = Find("Main Camera").transform.position;
        // Between 1 s and 3 s, x rises toward the player's 0 without passing it, while y stays
        // exactly 6.49.
        Assert.InRange(camera.x, x, 0);
        Assert.True(camera.x > x);
        Assert.Equal(6.49f, camera.y);
    }

    [Fact]
    public void HintShowsAfterSixSeconds()
    {
        Start();
        // Point's Image and its Linija and Swipe children appear between 5.9 s and 6.1 s.
        Do("wait 5.9");
        Assert.False(Find("Point").GetComponent<UnityEngine.UI.Image>().enabled);
        Assert.False(Shown("Linija"));
        Do("wait 0.2");
        Assert.True(Find("Point").GetComponent<UnityEngine.UI.Image>().enabled);
        Assert.True(Shown("Linija"));
        Assert.True(Shown("Swipe"));
    }
}
