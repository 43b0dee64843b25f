using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;



/*
 * Controls bloody much every parameter of the player, including moving, jumping,
 * firing, gravity among other stuffs
 */
public class PlayerController : MonoBehaviour {

	public bool canfire;
	public bool getAnimator;
	public bool grounded = true;    // Flag to be checked if the player is touching the ground
	public bool testOnEditor = true;
	public bool grounded2;
	public bool moveIfFlag;

	/// <summary>
	/// These values are set again in Start, so any value entered in the Inspector is overwritten.
	/// </summary>
	public float JumpHeight = 450f; // Defines how high the srite will jump: By giving it more or less positive force. 450 in PC, 25 in mobile.
	public float MoveSpeed = 210f;  // Defines how fast the sprite will move. 210 in PC, 13f in mobile.
	public float groundCheckRadius; // The radius of the overlapping circle to determine if the player is grounded
	public float moveVelocity;
	public float timeBetweenShots = .1f;
	public float timespeed = 0;
	public float timer = 0;
	public float upSpeed;
	public float toScale = 0;
	private float timestamp;

	public Rigidbody2D RB;          // Rigidbody of the player's sprite

	public Transform groundCheck;   // A second and invisible sprite with its own collider at the player's foot. If it gets overlapped by a ground tile, the player
									// is considered to be grounded, therefore grounded flag = true
	public Transform firePoint;
	public Transform HeadStomper;

	public LayerMask whatIsGround;

	public bool IsControlled;
	public bool losingBall = false;
	public bool gettingBall = false;

	public Animator anim;

	public GameObject fireBall;
	public GameObject headCollider;

	public AudioSource jumpSoundEffect;

	private PauseMenu thePauseMenu;

	public TouchController theTouchs;

	public EdgeCollider2D edgeCol;

	private bool getAnimatorFromSave;

	// Use this for initialization
	void Start () 
	{
		// These fixed values replace the Inspector values every time the scene starts.
		JumpHeight = 450f;
		MoveSpeed = 210f;
		anim = GetComponent<Animator> ();
		thePauseMenu = FindObjectOfType<PauseMenu> ();
		theTouchs = FindObjectOfType<TouchController> ();

		IsControlled = true;
		getAnimator = false;
		HeadStomper = this.gameObject.transform.Find ("Head Stomper");

		//Set the character rigidbody
		RB = GetComponent<Rigidbody2D>();

		// If you can fire from the begining of the level.
		if (PlayerPrefs.GetInt ("canFire") == 1) {
			// Swapping the animator is put off until Update, which gives a save made with canFire
			// set to 1 the fire controller on the first frame.
			getAnimatorFromSave = true;
		} else {
			// Set can fire to false at start
			canfire = false;
		}

	}

	void FixedUpdate(){     

		// The velocity is scaled by deltaTime; at 210 speed and a 0.02 step the body moves at 4.2
		// units per second.
		RB.velocity = new Vector2 (moveVelocity * Time.deltaTime, RB.velocity.y);          
		upSpeed = RB.velocity.y;
	}

	// Update is called once per frame
	void Update () 
	{
		// Checks if the player is grounded by considering the ground layer
		grounded2 = Physics2D.OverlapCircle(groundCheck.position, groundCheckRadius, whatIsGround);


		// Almost no vertical speed also counts as grounded, which lets the player jump at the top
		// of a jump, when the vertical speed is near zero.
		if ( (upSpeed < .01f && upSpeed > -.01f) || grounded2 )         // Checks if the jump force on the sprite is equal to 0
		{
			grounded = true;
		}
		else
		{
			grounded = false;
		}

		// Checks for if the player is not paused and if the player can take control of the player
		if (IsControlled) 
		{
			// Check for the fire button, if you hit it, fireball instance is created
			if (Input.GetButtonDown ("Fire1")) 
			{
				FireBall ();
			}

			// Check for the jump button, if you hit it, Jump method is called and we jump
			if ( Input.GetButtonDown("Jump") )
			{
				Jump ();
			}
		}

		// Sending params to  the animator out of PlayerController
		anim.SetBool ("Grounded", grounded);
		anim.SetFloat ("UpSpeed", upSpeed);

		// Set from outside when the player picks up the fire power; this runs once, then clears
		// the flag.
		if (getAnimator) {
			// Coroutine to let the player blink
			StartCoroutine (getBall ());
			anim.runtimeAnimatorController = Resources.Load ("Player_canFire") as RuntimeAnimatorController;
			getAnimator = false;
			canfire = true;
		}

		// I get this one boolean at the beginign just in case the PlayerPrefs
		// returns 1 and needs to grab the ball at the start. It was a mess.
		if (getAnimatorFromSave) {
			anim.runtimeAnimatorController = Resources.Load ("Player_canFire") as RuntimeAnimatorController;
			getAnimatorFromSave = false;
			canfire = true;
		}

		// When paused, Update stops here, so turning the sprite, the head stomper and the shot
		// timer all stop too.
		if (thePauseMenu.isPaused) 
		{
			return;
		}

		// Makes the player turn around depending if he's heading to the left or right
		if (moveVelocity > 0f) 
		{
			// Keeps the last facing when the move velocity is zero.
			transform.localScale = new Vector3 (1f, 1f, 1f);
		} else if (moveVelocity < 0f) 
		{
			transform.localScale = new Vector3 (-1f, 1f, 1f);
		}



		if (!grounded) {
			// Enables the Head Stomper object so the player can kill enemies by jumping on them
			HeadStomper.gameObject.SetActive (true);
		} else {
			// Disables it while on the floor. Can't kill enemies by touching them on the floor.
			HeadStomper.gameObject.SetActive (false);
		}

		// Counts the time since the last shot; FireBall resets it to zero.
		timer += Time.deltaTime;
	}

	public void Move(float moveInput){
		if ( IsControlled || moveIfFlag )
		{
			// The input is multiplied by MoveSpeed, so an input from -1 to 1 gives a velocity from
			// -210 to 210 before FixedUpdate scales it.
			moveVelocity = MoveSpeed * moveInput;

			anim.SetFloat("Speed", Mathf.Abs(moveVelocity));
		}
	}

	// Unique functionality of moving platforms. When a player sprite is in touch with a moving platform
	// his movement is synchronized with the platform movevement of said platform
	public void OnCollisionEnter2D(Collision2D other){        
		if(other.transform.tag == "MovingPlatform")  
		{
			// Parenting the player to the platform makes him ride along with it.
			transform.parent = other.transform; 
		}
	}

	// When on exit, the transform of the player is set to null, that means that his movement is independent from the one of the movevement platform
	public void OnCollisionExit2D(Collision2D other){        
		if(other.transform.tag == "MovingPlatform")  
		{
			transform.parent = null;
		}
	}

	public void FireBall(){
		// Only if the canfire flag and the can control flags are set to true and the time between shots has passed since the last made fire will a fire ball be spawned
		if (canfire && IsControlled && timer > timeBetweenShots) {
			StartCoroutine (PlayOneShot2 ());
			// The fireball appears after 0.1 seconds, while the fire animation is still running,
			// since it lasts 0.3 seconds.
			StartCoroutine (PlayOneShot ("PlayerFire"));
			timer = 0;
		}
	}

	/*
	 * Method that Jumps only if the player is grounded. When it does, 
	 * it plays the jump effect and adds up force to teh Y axis in the Rigidbody
	 */
	public void Jump()
	{
		if(grounded)
		{  
			jumpSoundEffect.Play ();
			// A single force impulse; the jump height depends on the Rigidbody's mass and gravity.
			RB.AddForce(Vector2.up * JumpHeight);
		}  
	}

	/*
	 * Coroutine that regulates the fire animation by displaying it during 
	 * .3 seconds and therefore spawning the ball
	 */
	public IEnumerator PlayOneShot(string paramName){

		anim.SetBool (paramName, true);
		yield return new WaitForSeconds (.3f);
		anim.SetBool (paramName, false);
	}

	/*
	 * Coroutine that regulates with the fire animation by displaying it during 
	 * .1 seconds and therefore spawning the ball. Used in controllers.
	 */
	public IEnumerator PlayOneShot2(){

		yield return new WaitForSeconds (.1f);
		// The spawn point is read after the delay, so it follows where the player is at that
		// moment.
		Instantiate (fireBall, firePoint.position, firePoint.rotation);
	}

	public void disableCol(){
		this.headCollider.SetActive (false);
		this.edgeCol.enabled = false;

	}

	public void activeCol(){
		headCollider.SetActive (true);
		edgeCol.enabled = true;
	}

	public IEnumerator getBall(){

		gettingBall = true;
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, .2f);
		yield return new WaitForSeconds (.05f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		yield return new WaitForSeconds (.05f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, .2f);
		yield return new WaitForSeconds (.05f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		yield return new WaitForSeconds (.05f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, .2f);
		yield return new WaitForSeconds (.05f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		yield return new WaitForSeconds (.05f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, .2f);
		yield return new WaitForSeconds (.05f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		gettingBall = false;
	}

	/// <summary>
	/// Switches back to the plain animator at once, but canfire only turns false after the blinking
	/// ends, about 0.35 seconds later.
	/// </summary>
	public IEnumerator getBall2(){
		losingBall = true;

		// Losing the ability to fire
		anim.runtimeAnimatorController = Resources.Load ("Player") as RuntimeAnimatorController;

		// Blinking effect
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, .2f);
		yield return new WaitForSeconds (.05f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		yield return new WaitForSeconds (.05f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, .2f);
		yield return new WaitForSeconds (.05f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		yield return new WaitForSeconds (.05f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, .2f);
		yield return new WaitForSeconds (.05f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		yield return new WaitForSeconds (.05f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, .2f);
		yield return new WaitForSeconds (.05f);
		GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);

		canfire = false;
		losingBall = false;
	}
}
