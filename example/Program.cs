// Does the Unity host's part: builds the scene and runs it (see README.md).
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using static Program;

Load();
string line;
// One command per input line, one frame each, until ReadLine returns null at end of input.
while ((line = Console.ReadLine()) != null)
{
    Step(line);
    // Reply: score text, bird's vertical velocity, then each Box and Kiwi in scene order at up to
    // two decimals.
    string text = logic.scoreText.text + " " + bird.GetComponent<Rigidbody2D>().velocity.y;
    foreach (GameObject moving in Engine.scene.FindAll(o => o.tag is "Box" or "Kiwi"))
    {
        text += $" {moving.tag} ({moving.transform.position.x:0.##}, {moving.transform.position.y:0.##})";
    }
    Console.WriteLine(text + (logic.gameOverOverlay.activeSelf ? " game over" : ""));
}

public partial class Program
{
    public static GameObject bird;
    public static Logic logic;

    public static void Load()
    {
        // LoadScene clears Engine.scene before calling build, so the callback must be set first.
        SceneManager.build = Build;
        SceneManager.LoadScene("Game");
    }

    static void Build()
    {
        logic = new GameObject { tag = "LogicScript" }.AddComponent<Logic>();
        logic.scoreText = new() { text = "0" };
        logic.gameOverOverlay = new() { activeSelf = false };
        bird = new() { layer = 3 };
        bird.AddComponent<BirdScript>().birdRigidBody = bird.AddComponent<Rigidbody2D>();
        bird.AddComponent<Collider2D>();
        spawnEngine spawn = new GameObject { transform = new() { position = new(40, 0, 0) } }.AddComponent<spawnEngine>();
        spawn.pipe = new() { tag = "Box" };
        spawn.pipe.AddComponent<MovementPipe>();
        spawn.pipe.AddComponent<triggerScript>();
        spawn.kiwi = new() { tag = "Kiwi" };
        spawn.kiwi.AddComponent<MovementKiwi>();
        spawn.kiwi.AddComponent<triggerScript>();
        // The pipe and kiwi objects stay out of the scene, so Frame never updates them and tag
        // searches never find them.
        Engine.scene.AddRange([logic.gameObject, bird, spawn.gameObject]);
    }

    public static void Step(string word)
    {
        // Other words target the first Box in scene order, which is the oldest surviving pipe
        // because copies are appended, or null before any exists.
        GameObject target = GameObject.FindGameObjectWithTag(word == "kiwi" ? "Kiwi" : "Box");
        if (word is "gap" or "kiwi")
        {
            target?.SendMessage("OnTriggerEnter2D", bird.GetComponent<Collider2D>());
        }
        if (target != null && word == "box")
        {
            bird.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = target });
        }
        if (word == "restart")
        {
            logic.RestartGame();
        }
        // The frame runs after any message; Space is pressed only for the word space, and other
        // words just advance time.
        Engine.Frame(0.1f, word == "space" ? [KeyCode.Space] : []);
    }
}
