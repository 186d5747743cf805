/*
 * Moves the player sideways through its child Rigidbody when the left and right controls call it,
 * and every frame clamps x to the range -6 to 4 and freezes rotation.
 */
using UnityEngine;
public class PlayerMovement : MonoBehaviour
{
    private Vector2 position;
    public float PlayerSpeed;

    Rigidbody rb;

    private void Awake() {
        rb = GetComponentInChildren<Rigidbody>();
    }
    private void Start() {
        position = transform.position;
    }

    private void Update() {
        // A Vector2 has no z, so writing this back sets z to 0.
        position = transform.position;
        position.x = Mathf.Clamp(position.x, -6f, 4f);
        transform.position = position;
        rb.constraints = RigidbodyConstraints.FreezeRotation;
    }

    public void MoveLeft()
    {
        rb.velocity = new Vector2(-PlayerSpeed, 0);
    }

    public void MoveRight()
    {
        rb.velocity = new Vector2(PlayerSpeed, 0);
    }

    public void SetVelocityZero()
    {
        rb.velocity = Vector2.zero;
    }
}
