/*
 * Drives a character through a CharacterController and turns keyboard and mouse input into
 * Animator booleans. Horizontal velocity is rebuilt only while the character is grounded, so it
 * keeps its momentum in the air, and gravity pulls the vertical part down on every frame. The
 * animation flags are set again each frame from the keys held, and later blocks can override
 * earlier ones. Triggers tagged "Sea" and "hump" switch the swim and hump states and change the
 * jump height. Three parameterless methods set the speed or gravity along with related flags.
 */
using UnityEngine;
public class playerMovement : MonoBehaviour
{
	public float speed = 2;
	public float gravity = 20;
	public float jump = 5;
	/// <summary>
	/// Kept between frames, so airborne motion reuses the last grounded horizontal velocity while
	/// gravity builds up in y.
	/// </summary>
	Vector3 moveDirection = Vector3.zero;
	private CharacterStats stats;
	private Animator anim;
	private CharacterController controller;

	// Start is called before the first frame update
	void Start()
	{
		// The components are looked up once here; Update uses controller and anim every frame, so
		// both must be on this object.
		anim = GetComponent<Animator>();
		controller = GetComponent<CharacterController>();
		stats = GetComponent<CharacterStats>();
	}
	// Update is called once per frame
	void Update()
	{
		if (controller.isGrounded)
		{
			// Each axis gives a value in -1..1; with speed 2, full forward input becomes (0,0,2)
			// in local space before it is turned into world space.
			moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
			moveDirection *= speed;
			moveDirection = transform.TransformDirection(moveDirection);
			if (Input.GetButton("Jump"))
			{
				moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
				moveDirection *= speed;
				moveDirection = transform.TransformDirection(moveDirection);
				// Jump replaces y with the jump speed; with jump 5 and gravity 20, the upward
				// speed reaches zero after 0.25 seconds.
				moveDirection.y = jump;
			}
		}
		// Applied grounded or not, so even on the ground y is about -gravity*deltaTime, which
		// keeps the controller pressed against the floor.
		moveDirection.y -= gravity * Time.deltaTime;
		// The velocity is multiplied by deltaTime again here to turn it into this frame's
		// displacement.
		controller.Move(moveDirection * Time.deltaTime);
		// The non-Z walk flags need a mouse button held as well as the key; without one, only the
		// Z-suffixed flags further down respond.
		if (Input.GetKey(KeyCode.W) && (Input.GetMouseButton(0) || Input.GetMouseButton(1)))
		{
			anim.SetBool("Walk", true);
		}
		else
		{
			anim.SetBool("Walk", false);
		}
		if (controller.isGrounded)
		{
			// jumpz follows the airborne state each frame, but jumpW is only set true here and is
			// cleared only by the trigger handlers.
			anim.SetBool("jumpW", true);
			anim.SetBool("jumpz", false);
		}
		else
		{
			anim.SetBool("jumpz", true);
		}
		//   walk Strafe
		if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A) && (Input.GetMouseButton(0) || Input.GetMouseButton(1)))
		{
			// Blocks that run later can set flags again: holding W, A and a mouse button ends the
			// frame with both WalkWA and WalkA true, because the A block runs afterwards.
			anim.SetBool("WalkWA", true);
			anim.SetBool("Walk", false);
			anim.SetBool("WalkA", false);
			anim.SetBool("WalkWD", false);
			anim.SetBool("WalkD", false);
			anim.SetBool("WalkS", false);
			anim.SetBool("WalkSA", false);
			anim.SetBool("WalkDS", false);
		}
		else
		{
			anim.SetBool("WalkWA", false);
		}
		if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D) && (Input.GetMouseButton(0) || Input.GetMouseButton(1)))
		{
			// Likewise, the D block below sets WalkD true again, so WalkWD and WalkD end up true
			// together.
			anim.SetBool("WalkWD", true);
			anim.SetBool("Walk", false);
			anim.SetBool("WalkD", false);
		}
		else
		{
			anim.SetBool("WalkWD", false);
		}
		// walk Right
		if (Input.GetKey(KeyCode.D) && (Input.GetMouseButton(0) || Input.GetMouseButton(1)))
		{
			anim.SetBool("WalkD", true);
		}
		else
		{
			anim.SetBool("WalkD", false);
		}
		if (Input.GetKey(KeyCode.D) && Input.GetKey(KeyCode.S) && (Input.GetMouseButton(0) || Input.GetMouseButton(1)))
		{
			// WalkD stays cleared because its block has already run, but the S block below sets
			// WalkS true again.
			anim.SetBool("WalkDS", true);
			anim.SetBool("WalkD", false);
			anim.SetBool("WalkS", false);
		}
		else
		{
			anim.SetBool("WalkDS", false);
		}
		if (Input.GetKey(KeyCode.A) && Input.GetKey(KeyCode.S) && (Input.GetMouseButton(0) || Input.GetMouseButton(1)))
		{
			// Both WalkS and WalkA are set true again by their blocks below.
			anim.SetBool("WalkSA", true);
			anim.SetBool("WalkS", false);
			anim.SetBool("WalkA", false);
		}
		else
		{
			anim.SetBool("WalkSA", false);
		}
		if (Input.GetKey(KeyCode.A) && (Input.GetMouseButton(0) || Input.GetMouseButton(1)))
		{
			anim.SetBool("WalkA", true);
		}
		else
		{
			anim.SetBool("WalkA", false);
		}
		if (Input.GetKey(KeyCode.S) && (Input.GetMouseButton(0) || Input.GetMouseButton(1)))
		{
			anim.SetBool("WalkS", true);
		}
		else
		{
			anim.SetBool("WalkS", false);
		}
		// Run forward
		if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.LeftShift))
		{
			// Running needs no mouse button, and WalkD and WalkA stay cleared because their blocks
			// run before this one.
			anim.SetBool("WalkSH", true);
			anim.SetBool("WalkD", false);
			anim.SetBool("WalkA", false);
		}
		else
		{
			anim.SetBool("WalkSH", false);
		}
		if (Input.GetKey(KeyCode.Z))
		{
			anim.SetBool("ak", true);
		}
		else
		{
			anim.SetBool("ak", false);
		}
		//zoom walk
		if (Input.GetKey(KeyCode.W))
		{
			// The Z-suffixed set repeats the walk logic above with the same override order, but it
			// responds to the keys alone.
			anim.SetBool("WalkZ", true);
		}
		else
		{
			anim.SetBool("WalkZ", false);
		}
		// Walk Strafe
		if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A))
		{
			anim.SetBool("WalkWAZ", true);
			anim.SetBool("WalkZ", false);
			anim.SetBool("WalkAZ", false);
			anim.SetBool("WalkWDZ", false);
			anim.SetBool("WalkDZ", false);
			anim.SetBool("WalkSZ", false);
			anim.SetBool("WalkSAZ", false);
			anim.SetBool("WalkDSZ", false);
		}
		else
		{
			anim.SetBool("WalkWAZ", false);
		}
		if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D))
		{
			anim.SetBool("WalkWDZ", true);
			anim.SetBool("WalkZ", false);
			anim.SetBool("WalkDZ", false);
		}
		else
		{
			anim.SetBool("WalkWDZ", false);
		}
		// walk Right
		if (Input.GetKey(KeyCode.D))
		{
			anim.SetBool("WalkDZ", true);
		}
		else
		{
			anim.SetBool("WalkDZ", false);
		}
		if (Input.GetKey(KeyCode.D) && Input.GetKey(KeyCode.S))
		{
			anim.SetBool("WalkDSZ", true);
			anim.SetBool("WalkDZ", false);
			anim.SetBool("WalkSZ", false);
		}
		else
		{
			anim.SetBool("WalkDSZ", false);
		}
		if (Input.GetKey(KeyCode.A) && Input.GetKey(KeyCode.S))
		{
			anim.SetBool("WalkSAZ", true);
			anim.SetBool("WalkSZ", false);
			anim.SetBool("WalkAZ", false);
		}
		else
		{
			anim.SetBool("WalkSAZ", false);
		}
		if (Input.GetKey(KeyCode.A))
		{
			anim.SetBool("WalkAZ", true);
		}
		else
		{
			anim.SetBool("WalkAZ", false);
		}
		if (Input.GetKey(KeyCode.S))
		{
			anim.SetBool("WalkSZ", true);
		}
		else
		{
			anim.SetBool("WalkSZ", false);
		}
		if (Input.GetKey(KeyCode.Mouse0) || Input.GetKey(KeyCode.Mouse1))
		{
			// GO uses the same either-mouse-button condition that the non-Z walk flags require.
			anim.SetBool("GO", true);
		}
		else
		{
			anim.SetBool("GO", false);
		}
		// In the Sky
		if (Input.GetKey(KeyCode.C))
		{
			anim.SetBool("HA", true);
		}
		else
		{
			anim.SetBool("HA", false);
		}
		if (Input.GetKey(KeyCode.V))
		{
			anim.SetBool("XX", true);
		}
		else
		{
			anim.SetBool("XX", false);
		}
	}
	/// <summary>
	/// This runs on every physics step while the player overlaps a trigger; inside "Sea", jumping
	/// is disabled and simW or sim is chosen by whether W is held.
	/// </summary>
	private void OnTriggerStay(Collider other)
	{
		// In the sea
		if (other.CompareTag("Sea"))
		{
			jump = 0;
			// Update sets WalkZ again from the W key every frame, so this clears it only until the
			// next Update.
			anim.SetBool("WalkZ", false);
			if (Input.GetKey(KeyCode.W))
			{
				anim.SetBool("simW", true);
				anim.SetBool("sim", false);
				anim.SetBool("FFF", false);
			}
			else
			{
				anim.SetBool("simW", false);
				anim.SetBool("sim", true);
				anim.SetBool("FFF", false);
			}
		}
		// The else branch runs for every other trigger the player stays in, the sea included, so
		// humpZ is cleared whenever a non-hump trigger is overlapped.
		if (other.CompareTag("hump"))
		{
			anim.SetBool("hump", true);
			anim.SetBool("jumpz", false);
			anim.SetBool("humpZ", false);
			anim.SetBool("jumpW", false);
		}
		else
		{
			anim.SetBool("humpZ", false);
		}
	}
	void OnTriggerExit(Collider other)
	{
		if (other.CompareTag("Sea"))
		{
			// Leaving the sea sets jump to 13 whatever its starting value was, so the initial 5
			// applies only until the first sea exit.
			jump = 13;
			anim.SetBool("FFF", true);
			anim.SetBool("sim", false);
			anim.SetBool("simW", false);
		}
		if (other.CompareTag("hump"))
		{
			anim.SetBool("hump", false);
			anim.SetBool("humpZ", true);
			anim.SetBool("jumpz", false);
			anim.SetBool("jumpW", false);
		}
		else
		{
			// Leaving any other trigger, the sea included, also clears hump.
			anim.SetBool("hump", false);
		}
	}
	/// <summary>
	/// Sets the speed to 1, so full input gives a grounded velocity of 1 unit per second.
	/// </summary>
	void sss()
	{
		speed = 1;
	}
	/// <summary>
	/// Sets the speed to 4, four times what sss gives.
	/// </summary>
	void ssa()
	{
		speed = 4;
	}
	/// <summary>
	/// Lowers gravity to 16.5 and sets the airborne and end-of-swim flags while clearing the hump
	/// and swim flags; nothing in this class sets gravity back.
	/// </summary>
	void gr()
	{
		gravity = 16.5f;
		anim.SetBool("jumpz", true);
		anim.SetBool("jumpW", true);
		anim.SetBool("hump", false);
		anim.SetBool("humpZ", false);
		anim.SetBool("FFF", true);
		anim.SetBool("sim", false);
		anim.SetBool("simW", false);
	}
}
