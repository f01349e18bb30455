/*
 * Moves a CharacterController once per physics step from input axes, with jumping and gravity, and
 * reads ground contact from the collision flags of the previous Move.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class FPSWalker : MonoBehaviour
{
    public float speed;
    public float jumpSpeed;
    public float gravity;

    private Vector3 moveDirection;
    private bool grounded;

    public FPSWalker()
    {
        speed = 6.0f;
        jumpSpeed = 8.0f;
        gravity = 20.0f;
        moveDirection = Vector3.zero;
    }

    public virtual void FixedUpdate()
    {
        // Steering and jumping apply only after the last Move reported a hit below; in the air the
        // previous horizontal velocity carries over.
        if (grounded)
        {
            moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
            if (Input.GetButton("Jump"))
                moveDirection.y = jumpSpeed;
        }

        // Gravity builds up every step; at a 0.02 s step, 20 * 0.02 takes 0.4 off the vertical
        // speed each time.
        moveDirection.y -= gravity * Time.deltaTime;
        
        CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
        CollisionFlags flags = controller.Move(moveDirection * Time.deltaTime);

        // This result drives the next FixedUpdate; grounded starts false, so the first step only
        // falls.
        grounded = (flags & CollisionFlags.CollidedBelow) != 0;
    }
}
