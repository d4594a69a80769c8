// The engine's part: builds the scene in code, sends Start, then runs one frame for each line.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    public GameObject player = new GameObject("Player") { tag = "Player" };
    public GameObject boss = new GameObject("Boss");
    public Slider bossHealth = new Slider();
    public Slider playerHealth = new Slider();
    /// <summary>
    /// Holds every object in the order Start and Update reach them, and is the only place contact
    /// words look names up, so the ground and wall objects exist only here.
    /// </summary>
    List<GameObject> objects;

    public Scene()
    {
        // Two objects share the tag "Ground" so a test can touch one ground and leave the other;
        // Find returns the first object with a matching name, so names here should stay distinct.
        objects = new List<GameObject> { player, boss, new GameObject("Ground") { tag = "Ground" },
            new GameObject("Ground2") { tag = "Ground" }, new GameObject("Wall") };

        player.AddComponent<Rigidbody2D>();
        var cube = new Sprite { name = "cube" };
        player.AddComponent<SpriteRenderer>().sprite = cube;
        player.AddComponent<Collider2D>();
        // The player starts with only the plain Collider2D enabled.
        player.AddComponent<CircleCollider2D>().enabled = false;
        player.AddComponent<PolygonCollider2D>().enabled = false;
        var movement = player.AddComponent<CubeMovement>();
        movement.cube = player;
        movement.jumpForce = 10;
        movement.moveSpeed = 50;
        movement.maxSpeed = 5;
        var shapes = player.AddComponent<ShapeChanger>();
        shapes.player = player;
        shapes.cube = cube;
        shapes.circle = new Sprite { name = "circle" };
        shapes.triangle = new Sprite { name = "triangle" };
        shapes.cubeParticles = new ParticleSystem();
        shapes.circleParticles = new ParticleSystem();
        shapes.triangleParticles = new ParticleSystem();

        boss.AddComponent<Rigidbody2D>();
        var fight = boss.AddComponent<CircleBossMovement>();
        fight.boss = boss;
        fight.player = player;
        fight.bossHealth = bossHealth;
        fight.playerHealth = playerHealth;

        // A new scene starts with no key held.
        Input.Hold(new KeyCode[0]);
        // Every frame counts as 0.02 seconds, so results repeat from run to run.
        Time.deltaTime = 0.02f;
        // Start reaches each object once, after all fields above are set and before any frame.
        objects.ForEach(o => o.SendMessage("Start"));
    }

    // A line holds the frame's keys and its contacts, +A:B beginning and -A:B ending.
    public string Frame(string line)
    {
        var keys = new List<KeyCode>();
        // A blank line has no words, so it gives no keys and releases every held key.
        foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            if (word[0] == '+' || word[0] == '-')
            {
                string[] names = word.Substring(1).Split(':');
                // A name not in the list gives null, which reads false below, so that contact is
                // skipped.
                var a = objects.Find(o => o.name == names[0]);
                var b = objects.Find(o => o.name == names[1]);
                string message = word[0] == '+' ? "OnCollisionEnter2D" : "OnCollisionExit2D";
                // Objects that are gone no longer touch anything.
                if (a && b)
                {
                    // Each side gets the message with the other side as its gameObject, so both
                    // scripts see the contact.
                    a.SendMessage(message, new Collision2D { gameObject = b });
                    b.SendMessage(message, new Collision2D { gameObject = a });
                }
            }
            else if (Enum.TryParse(word, out KeyCode key))
            {
                keys.Add(key);
            }
        }
        // Contacts are sent before this, so any collision handler that reads Input still sees the
        // last frame's keys; the new keys are in place for Update, and GetKeyDown compares them
        // with the last frame's.
        Input.Hold(keys);
        objects.ForEach(o => o.SendMessage("Update"));
        var p = player.GetComponent<Rigidbody2D>().velocity;
        var q = boss.GetComponent<Rigidbody2D>().velocity;
        // Objects destroyed during the frame read as false and are listed by name, in list order.
        string gone = string.Join(" ", objects.FindAll(o => !o).ConvertAll(o => o.name));
        // For example "player (0, 0) cube | boss (1, 0) | bossHealth 0 playerHealth 0 | destroyed:
        // ".
        return $"player ({p.x}, {p.y}) {player.GetComponent<SpriteRenderer>().sprite.name}"
            + $" | boss ({q.x}, {q.y}) | bossHealth {bossHealth.value} playerHealth {playerHealth.value}"
            + $" | destroyed: {gone}";
    }

    static void Main()
    {
        var scene = new Scene();
        // One frame runs per input line until input ends.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine(scene.Frame(line));
        }
    }
}
