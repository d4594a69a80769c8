/*
 * Number keys 1, 2 and 3 swap the player's sprite. Each key enables its matching collider,
 * disables the other two and plays its own particle system. Start must cache the colliders before
 * any key is handled.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShapeChanger : MonoBehaviour
{
    public GameObject player;
    public Sprite cube;
    public Sprite circle;
    public Sprite triangle;

    private Collider2D cubeCollider;
    private Collider2D circleCollider;
    private Collider2D triangleCollider;

    public ParticleSystem cubeParticles;
    public ParticleSystem circleParticles;
    public ParticleSystem triangleParticles;

    void Start()
    { 
        // Any Collider2D type matches here, so this field holds the first collider found on the
        // player, whatever its shape.
        cubeCollider = player.GetComponent<Collider2D>();
        circleCollider = player.GetComponent<CircleCollider2D>();
        triangleCollider = player.GetComponent<PolygonCollider2D>();
    }

    void Update()
    {
        // The three checks are independent. If several keys go down in the same frame, the last
        // block wins the sprite and collider state, 3 over 2 over 1, and each pressed key's
        // particles still play.
        if(Input.GetKeyDown(KeyCode.Alpha1)) 
        {
            player.GetComponent<SpriteRenderer>().sprite = cube;
            cubeCollider.enabled = true;
            circleCollider.enabled = false;
            triangleCollider.enabled = false;
            cubeParticles.Play();
        }

        if(Input.GetKeyDown(KeyCode.Alpha2))
        {
            player.GetComponent<SpriteRenderer>().sprite = circle;
            cubeCollider.enabled = false;
            circleCollider.enabled = true;
            triangleCollider.enabled = false;
            circleParticles.Play();
        }

        if(Input.GetKeyDown(KeyCode.Alpha3))
        {
            player.GetComponent<SpriteRenderer>().sprite = triangle;
            cubeCollider.enabled = false;
            circleCollider.enabled = false;
            triangleCollider.enabled = true;
            triangleParticles.Play();
        }
    }
}
