/*
 * Plays whole rounds: after the 9 s intro, one swipe starts the spawner. The tests count stones,
 * follow one stone from fall to break-up, end a round on a hit, and check the saved best score and
 * gold. StonesCantHit keeps the player alive where a test needs time to pass, and Spawner lets a
 * test spawn directly without waiting.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class RoundTests
{
    static KrentantysAkmenys Spawner => Find("Vidinis").GetComponent<KrentantysAkmenys>();

    [Fact]
    public void AimedStoneEachIntervalAddsToTheScore()
    {
        Start();
        StonesCantHit();
        // Swipe left moves the Player from z 0 to 1. The model, 2 behind in x and z, is then at
        // (-2, -1), where the aimed targetAntras stone is found 3.4 s later.
        Do("wait 9", "swipe left", "wait 3.4");
        Assert.Equal("1", Text("Count"));
        Assert.Equal("1", Text("CountEnd"));
        Assert.Contains(Engine.objects, o => o.name == "targetAntras(Clone)" && o.transform.position.x == -2 && o.transform.position.z == -1);
        // About 3.7 s on, a second stone has raised Count to 2.
        Do("wait 3.7");
        Assert.Equal("2", Text("Count"));
    }

    [Fact]
    public void IntervalShortensAtFiveAndNotAtSix()
    {
        Start();
        Do("wait 9", "swipe left", "wait 0.1");
        for (int i = 0; i < 4; i++)
        {
            Spawner.SpawnObjectSekti();
        }
        // After 0.1 s no stone has come, so these four direct calls give Count 4 with the interval
        // at 3.690701. The fifth takes 0.5 off, to 3.190701, and the sixth leaves it; the float
        // checks are exact.
        Assert.Equal(3.690701f, Spawner.greitis);
        Spawner.SpawnObjectSekti();
        Assert.Equal(3.190701f, Spawner.greitis);
        Spawner.SpawnObjectSekti();
        Assert.Equal(3.190701f, Spawner.greitis);
        Assert.Equal("6", Text("Count"));
    }

    [Fact]
    public void StoneLandingBreaksItUp()
    {
        Start();
        // The first stone of this prefab falls at x 0, off the player's column.
        Do("wait 9", "swipe left", "wait 2.2");
        var stone = Find("targetPirmas(Clone)");
        var collide = Engine.objects.First(o => o.name == "Akmuo" && o.transform.parent == stone.transform).GetComponent<CollideAkmenys>();
        var marker = collide.plane.GetComponent<Renderer>();
        // The marker's green is read while the stone falls. A second later it is lower, and the
        // particles are still off.
        float green = marker.material.color.g;
        Do("wait 1");
        Assert.True(marker.material.color.g < green);
        Assert.False(collide.particles.activeSelf);
        Do("wait 1");
        Assert.True(collide.particles.activeInHierarchy);
        Assert.True(collide.plane == null);
        Assert.False(collide.GetComponent<BoxCollider>().enabled);
        // The rubble has begun shrinking in y, but the prefab clone still exists until the next
        // half second.
        Assert.True(collide.particles.transform.localScale.y < 1);
        Assert.True(stone != null);
        Do("wait 0.5");
        Assert.True(stone == null);
    }

    [Fact]
    public void HitStopsTheRoundAndShowsDeadScreen()
    {
        Start();
        Do("wait 9", "swipe left");
        var model = Find("Žaidėjas");
        // Polls in 0.1 s steps until the hit disables the model's Animator, which marks the hit.
        while (model.GetComponent<Animator>().enabled)
        {
            Do("wait 0.1");
        }
        Assert.False(Moves);
        Assert.False(model.GetComponent<AnimatorControl>().enabled);
        // The spawner component is removed, not only disabled, so GetComponent gives null.
        Assert.Null(Find("Vidinis").GetComponent<KrentantysAkmenys>());
        Assert.False(Shown("Dead"));
        Do("wait 1.2");
        Assert.True(Shown("Dead"));
        Assert.True(Find("Timer").GetComponent<AudioSource>().enabled);
        string score = Text("CountEnd");
        // Eight more seconds leave CountEnd unchanged, so nothing is scored after the hit.
        Do("wait 8");
        Assert.Equal(score, Text("CountEnd"));
    }

    [Fact]
    public void HigherScoreIsSavedAsBest()
    {
        Start();
        Die();
        string score = Text("CountEnd");
        Assert.Equal("TOP " + score, Text("scoreTextEnd"));
        Assert.Equal(score, Saved("scorePref"));
    }

    [Fact]
    public void LowerScoreLeavesSavedBest()
    {
        Start("scorePref=50");
        Do("wait 1");
        // The saved 50 already shows as TOP 50 before any round; a round ended within 9 s leaves
        // it.
        Assert.Equal("TOP 50", Text("scoreText"));
        Die();
        Assert.Equal("TOP 50", Text("scoreTextEnd"));
        Assert.Equal("50", Saved("scorePref"));
    }

    [Fact]
    public void GoldPickedUpIsCountedAndSaved()
    {
        Start("goldScorePref=4");
        StonesCantHit();
        Do("wait 9", "swipe left", "wait 10.1");
        // Gold that came on the player's own cell is picked up at once.
        var gold = Find("Gold(Clone)")?.transform.position ?? Player - new Vector3(2, 0, 2);
        // The player stands on the gold when Player.x = gold.x + 2 and Player.z = gold.z + 2. Up
        // raises x, down lowers it, left raises z and right lowers it, one cell per swipe and 0.3
        // s wait.
        while (Player.x != gold.x + 2 || Player.z != gold.z + 2)
        {
            Do(Player.x < gold.x + 2 ? "swipe up" : Player.x > gold.x + 2 ? "swipe down" : Player.z < gold.z + 2 ? "swipe left" : "swipe right", "wait 0.3");
        }
        // 4 saved plus 1 picked up gives 5, on both labels and again after Restart.
        Assert.Equal("5", Text("GoldText"));
        Assert.Equal("5", Text("GoldTextEnd"));
        Assert.Equal("ding", Find("Žaidėjas").GetComponent<AudioSource>().played.name);
        Assert.True(Shown("VienasT"));
        Assert.False(Shown("Gold(Clone)"));
        Do("wait 2.1");
        Assert.False(Shown("VienasT"));
        Restart();
        Do("wait 0.1");
        Assert.Equal("5", Text("GoldText"));
    }

    [Fact]
    public void GoldGoesAgainFiveSecondsAfterItCame()
    {
        Start();
        StonesCantHit();
        Do("wait 9", "swipe left", "wait 10.1");
        // By 10.1 s gold has come: it is either still there, or it fell on the player's cell and
        // was taken at once.
        Assert.True(Shown("Gold(Clone)") || Text("GoldText") == "1");
        Do("wait 5");
        Assert.False(Shown("Gold(Clone)"));
    }
}
