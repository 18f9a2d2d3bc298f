/*
 * Reads the keyboard each physics step to turn and move the Rigidbody and to drive the Animator's
 * bool parameters. FixedUpdate handles A/D rotation and W movement through Move, then hands the
 * axis values to Animation, which sets the walking, idle, jumping, sitting and standing-up flags.
 * Start must run before FixedUpdate so the Rigidbody and Animator references exist.
 */
using UnityEngine;

public partial class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Degrees turned per physics step while A or D is held; 2 at a 0.02 s step gives 100 degrees
    /// per second.
    /// </summary>
    public float rotSpeed = 2f;
    public float walkSpeed = 3f;
    private Rigidbody cat;
    private Animator anim;
    private Vector3 movement;

    public PlayerController()
    {
        this.movement = new Vector3(0f, 0f, 0f);
    }

    private void Start()
    {
        this.cat = base.GetComponent<Rigidbody>();
        this.anim = base.GetComponent<Animator>();
    }

    private void FixedUpdate()
    {
        if (Input.GetKey(KeyCode.A))
        {
            this.cat.transform.Rotate(0f, -this.rotSpeed, 0f);
        }
        if (Input.GetKey(KeyCode.D))
        {
            this.cat.transform.Rotate(0f, this.rotSpeed, 0f);
        }
        float horizontal = Input.GetAxis("Horizontal");
        float vertical = Input.GetAxis("Vertical");
        bool canWalk = !this.anim.GetBool("isJumping") || !this.anim.GetBool("isSitting");
        if (canWalk)
        {
            if (Input.GetKey(KeyCode.W))
            {
                this.Move(horizontal, vertical);
            }
        }
        this.Animation(horizontal, vertical);
    }

    private void Move(float t_h, float t_v)
    {
        this.movement.Set(t_h, 0f, t_v);
        // The step always follows the facing direction; with walkSpeed 3 and a 0.02 s step it is
        // 0.06 units.
        this.movement = transform.forward * walkSpeed * Time.deltaTime;
        this.cat.MovePosition(base.transform.position + this.movement);
    }

    private void Animation(float t_h, float t_v)
    {
        bool walking = t_h != 0f || t_v != 0f;
        if (walking)
        {
            this.anim.SetBool("isWalking", true);
            this.anim.SetBool("isIdle", false);
            this.anim.SetBool("isStandingUp", false);
        }
        else
        {
            this.anim.SetBool("isWalking", false);
            this.anim.SetBool("isIdle", true);
        }
        bool jump = Input.GetKey(KeyCode.Space) && !this.anim.GetBool("isJumping");
        if (jump)
        {
            this.anim.SetBool("isJumping", true);
        }
        if (Input.GetKey(KeyCode.S))
        {
            this.anim.SetBool("isSitting", true);
        }
        bool standUp = this.anim.GetBool("isSitting") && Input.GetKeyDown(KeyCode.W);
        if (standUp)
        {
            this.anim.SetBool("isSitting", false);
            this.anim.SetBool("isStandingUp", true);
        }
        // isIdle was just set whenever both axes read zero, so a jump flag stays on until movement
        // input stops.
        if (this.anim.GetBool("isIdle"))
        {
            this.anim.SetBool("isJumping", false);
        }
    }
}
