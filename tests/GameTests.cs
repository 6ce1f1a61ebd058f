/*
 * xUnit tests drive the game through Program's Step; the constructor calls Load, so every test
 * starts from a freshly built copy of the shared static scene. Frames runs empty steps, which are
 * plain 0.1-second frames, then returns the first object with the tag.
 */
using UnityEngine;
using Xunit;
using static Program;

public class GameTests
{
    public GameTests() => Load();

    static Rigidbody2D Body => bird.GetComponent<Rigidbody2D>();
    static string Score => logic.scoreText.text;

    static GameObject Frames(int count, string tag = "Box")
    {
        for (int i = 0; i < count; i++) Step("");
        return GameObject.FindGameObjectWithTag(tag);
    }

    [Fact]
    public void FlapAndCrash()
    {
        Step("space");
        Assert.Equal(12f, Body.velocity.y);
        bird.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = Frames(11, "Kiwi") });
        Assert.False(logic.gameOverOverlay.activeSelf);
        Step("box");
        Assert.True(logic.gameOverOverlay.activeSelf);
        Assert.Equal("Dead", bird.tag);
        // Reset because this stub's body never changes velocity by itself; a zero after space then
        // shows the dead bird no longer flaps.
        Body.velocity = default;
        Step("space");
        Assert.Equal(0f, Body.velocity.y);
    }

    [Fact]
    public void Scoring()
    {
        GameObject kiwi = Frames(12, "Kiwi");
        Step("gap");
        Assert.Equal("1", Score);
        Step("kiwi");
        Assert.Equal("3", Score);
        Assert.DoesNotContain(kiwi, Engine.scene);
        // After the crash, passing a gap no longer scores.
        Step("box");
        Step("gap");
        Assert.Equal("3", Score);
    }

    [Fact]
    public void SpawningAndScrolling()
    {
        GameObject pipe = Frames(1);
        Assert.InRange(pipe.transform.position.y, -8, 8);
        GameObject kiwi = Frames(10, "Kiwi");
        Assert.InRange(kiwi.transform.position.y, -17, 17);
        Frames(1);
        // Frame iterates a snapshot, so a copy made during a frame first moves in the next; the
        // expected values are 40 - 11 × 1.5 and 40 - 1.5.
        Assert.Equal(23.5, pipe.transform.position.x, 3);
        Assert.Equal(38.5, kiwi.transform.position.x, 3);
        Frames(10);
        Assert.Equal("Box", Engine.scene[^1].tag);
        Frames(45);
        Assert.DoesNotContain(pipe, Engine.scene);
    }

    [Fact]
    public void Restart()
    {
        Frames(2);
        Step("gap");
        Step("box");
        Step("restart");
        Assert.Equal("0", Score);
        Assert.False(logic.gameOverOverlay.activeSelf);
        Step("space");
        Assert.Equal(12f, Body.velocity.y);
    }
}
