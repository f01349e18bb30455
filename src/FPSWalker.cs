using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class FPSWalker : UnityEngine.MonoBehaviour
{
    public float speed;
    public float jumpSpeed;
    public float gravity;

    private UnityEngine.Vector3 moveDirection;
    private bool grounded;

    public FPSWalker()
    {
        speed = 6.0f;
        jumpSpeed = 8.0f;
        gravity = 20.0f;
        moveDirection = UnityEngine.Vector3.zero;
    }

    public virtual void FixedUpdate()
    {
        // Input is read only on the ground, so a jump keeps its takeoff velocity until landing.
        if (grounded)
        {
            moveDirection = new UnityEngine.Vector3((float) UnityEngine.Input.GetAxis("Horizontal"), (float) 0, (float) UnityEngine.Input.GetAxis("Vertical"));
            moveDirection = ((MonoBehaviour)this).transform.TransformDirection(moveDirection);
            // Axes run from -1 to 1, so the top speed per axis is 6. A diagonal reaches about 8.49
            // because the vector is not normalized.
            moveDirection *= (float) speed;
            if (UnityEngine.Input.GetButton("Jump"))
                moveDirection.y = (float) jumpSpeed;
        }

        // Gravity also applies while grounded, which keeps CollidedBelow set. At 8 up and 20 down,
        // the rise stops after 0.4 seconds.
        moveDirection.y -= (float) gravity * UnityEngine.Time.deltaTime;
        
        UnityEngine.CharacterController controller = (UnityEngine.CharacterController) ((MonoBehaviour)this).GetComponent(typeof(UnityEngine.CharacterController));
        UnityEngine.CollisionFlags flags = (UnityEngine.CollisionFlags) controller.Move(moveDirection * UnityEngine.Time.deltaTime);

        grounded = (((int) flags & (int) UnityEngine.CollisionFlags.CollidedBelow)) != 0;
    }
}
