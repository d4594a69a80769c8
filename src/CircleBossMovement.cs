/*
 * Pushes the boss sideways every frame and reverses its direction on each collision. A collision
 * with the object tagged "Player" is scored by comparing the two bodies' speeds: the faster side
 * wins, and the loser's slider goes up by one. The boss is destroyed when its slider reaches 30,
 * and the player when theirs reaches 5. Start fills both rigidbody fields from the assigned
 * objects, replacing anything set in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class CircleBossMovement : MonoBehaviour
{
    public GameObject boss;
    public GameObject player;

    public Rigidbody2D bossRigidbody;
    public Rigidbody2D playerRigidbody;

    public Slider bossHealth;
    public Slider playerHealth;

    private int direction = 1;

    void Start()
    {
        bossRigidbody = boss.GetComponent<Rigidbody2D>();
        playerRigidbody = player.GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        // direction is always 1 or -1, so exactly one of these pushes runs each frame; scaling
        // by deltaTime keeps the push near 50 per second whatever the frame rate.
        if (direction == 1)
        {
            bossRigidbody.AddForce(Vector2.right * 50 * Time.deltaTime, ForceMode2D.Impulse);
        }
        if (direction == -1)
        {
            bossRigidbody.AddForce(Vector2.left * 50 * Time.deltaTime, ForceMode2D.Impulse);
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {   
        // Every collision flips the direction, including ones with walls or the ground, and this
        // happens before the tag check.
        direction *= -1;

        if (collision.gameObject.tag == "Player")
        {
            // The player wins if it is faster on either axis by absolute value, and a tie on both
            // axes goes to the boss. For example, player (3, 2) against boss (5, 0) is a player
            // win, because 2 > 0 on the y axis.
            if (System.Math.Abs(playerRigidbody.velocity.x) > System.Math.Abs(bossRigidbody.velocity.x)
                || System.Math.Abs(playerRigidbody.velocity.y) > System.Math.Abs(bossRigidbody.velocity.y))
            {
                Debug.Log("Player Wins");
                bossHealth.value += 1;
                
                if (bossHealth.value == 30)
                {
                    Destroy(boss);
                }
            }
            else
            {
                Debug.Log("Boss Wins");
                playerHealth.value += 1;

                if (playerHealth.value == 5)
                {
                    Destroy(player);
                }
            }
        }
    }
}
