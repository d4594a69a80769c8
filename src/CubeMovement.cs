/*
 * Moves a 2D body with A and D and jumps with Space. Collision callbacks count the Ground-tagged
 * contacts, and a jump is allowed only while that count is above zero.
 */
using UnityEngine;

public class CubeMovement : MonoBehaviour
{
    public GameObject cube;
    public Rigidbody2D cubeRigidbody;

    public float jumpForce;
    public float moveSpeed;
    public float maxSpeed;

    /// <summary>
    /// This is a count rather than a flag, so leaving one of two touching ground pieces still
    /// leaves the body grounded.
    /// </summary>
    private int groundContacts;

    void Start()
    {
        cubeRigidbody = cube.GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && groundContacts > 0)
        {
            cubeRigidbody.AddForce(Vector2.up * jumpForce, ForceMode2D.Impulse);
        }

        // Input force is applied only while the x velocity is within ±maxSpeed. With maxSpeed 5, a
        // velocity of 5.2 blocks both keys until the body slows down.
        if (cubeRigidbody.velocity.x >= -maxSpeed && cubeRigidbody.velocity.x <= maxSpeed)
        {
            if (Input.GetKey(KeyCode.D))
            {
                cubeRigidbody.AddForce(Vector2.right * moveSpeed * Time.deltaTime, ForceMode2D.Impulse);
            }

            if (Input.GetKey(KeyCode.A))
            {
                cubeRigidbody.AddForce(Vector2.left * moveSpeed * Time.deltaTime, ForceMode2D.Impulse);
            }
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Ground")
        {
            groundContacts++;
        }
    }

    void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Ground")
        {
            groundContacts--;
        }
    }
}
