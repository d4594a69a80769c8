/*
 * Drives a Scene through text frames and checks the summary line that Frame returns after the last
 * one. Each test feeds contact and key words, then matches velocities, sprite names, health values
 * or the destroyed list, and some tests also read components directly.
 */
using UnityEngine;
using Xunit;

// One class: the engine's Input and Time are static.
public class JobTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets a fresh Scene, whose constructor
    /// also clears the static held keys.
    /// </summary>
    Scene scene = new Scene();

    // The state printed after the last frame.
    string Frames(params string[] lines)
    {
        // With no lines the result stays empty.
        string state = "";
        foreach (string line in lines)
        {
            state = scene.Frame(line);
        }
        return state;
    }

    [Fact]
    public void BossPatrolsAndAnyContactTurnsIt()
    {
        Assert.Contains("boss (1, 0)", Frames("", "+Boss:Wall", "+Boss:Wall"));
        Assert.Contains("boss (0, 0)", Frames("+Player:Boss"));
    }

    [Fact]
    public void FasterPlayerWinsAndThe30thWinDestroysTheBoss()
    {
        string state = Frames("+Player:Ground Space");
        for (int i = 0; i < 30; i++)
        {
            Assert.DoesNotContain("destroyed: Boss", state);
            state = Frames("+Player:Boss");
        }
        // Thirty contacts leave bossHealth at 30, and only the 30th destroys the boss.
        Assert.EndsWith("bossHealth 30 playerHealth 0 | destroyed: Boss", state);
    }

    [Fact]
    public void TieGoesToTheBossAndThe5thBossWinDestroysThePlayer()
    {
        string state = "";
        for (int i = 0; i < 5; i++)
        {
            Assert.DoesNotContain("destroyed: Player", state);
            state = Frames("+Player:Boss");
        }
        Assert.EndsWith("bossHealth 0 playerHealth 5 | destroyed: Player", state);
    }

    [Fact]
    public void JumpsOnlyOnGroundAndOncePerPress()
    {
        // Space is pressed off the ground, and the ground is touched and then left before the last
        // press, so none of these presses jumps.
        Assert.Contains("player (0, 0)",
            Frames("Space", "+Player:Boss", "Space", "+Player:Ground", "-Player:Ground", "Space"));
        // Space held over two frames is one press, so y is the jump force of 10 once.
        Assert.Contains("player (0, 10)", Frames("+Player:Ground", "Space", "Space"));
        // Leaving Ground while still on Ground2 keeps the player grounded, and the stub has no
        // gravity, so a second jump adds 10 to give 20.
        Assert.Contains("player (0, 20)", Frames("+Player:Ground2", "-Player:Ground", "Space"));
    }

    [Fact]
    public void RunsOnlyWithinMaxSpeed()
    {
        Assert.Contains("player (6, 0)", Frames("D", "D", "D", "D", "D", "D"));
        Assert.Contains("player (6, 0)", Frames("A"));
        // A new scene starts the left run from rest.
        scene = new Scene();
        Assert.Contains("player (-6, 0)", Frames("A", "A", "A", "A", "A", "A"));
        Assert.Contains("player (-6, 0)", Frames("D"));
    }

    [Fact]
    public void NumberKeysChangeShapeAndTheLaterShapeWins()
    {
        // Keys go into a set, so the word order in the line has no effect.
        Assert.Contains("circle", Frames("Alpha2 Alpha1"));
        // GetComponent returns the first component of the type or a subtype, which is the plain
        // Collider2D added first.
        Assert.False(scene.player.GetComponent<Collider2D>().enabled);
        Assert.True(scene.player.GetComponent<CircleCollider2D>().enabled);
        Assert.False(scene.player.GetComponent<PolygonCollider2D>().enabled);
        Assert.True(scene.player.GetComponent<ShapeChanger>().circleParticles.isPlaying);
        Assert.Contains("triangle", Frames("Alpha3"));
    }
}
