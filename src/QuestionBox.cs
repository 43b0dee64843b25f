using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class QuestionBox : MonoBehaviour {

	public AudioSource SoundEffect;
	public Transform MoveTo;

	public bool canMove;

	public GameObject shotBall;

	public float moveSpeed;
	public AudioSource soundEffect2;

	private bool isMoved;

	public Animator anim;

	public Sprite OnBoxedHited;
	private bool bzigzag;

	public Vector2 pointOfContact;
	public bool hitedByPlayer;

	// Use this for initialization
	void Start () {

		isMoved = false;
		canMove = false;

		anim = GetComponent<Animator> ();


	}

	// Update is called once per frame
	void Update () {

		// Checks if the player has hit the box

		if (hitedByPlayer)
		{
			// Plays the sound if it has one AudioSource component
			if (SoundEffect)
			{
				SoundEffect.Play ();
			}

			// Zigzag effect 
			bzigzag = true;

			// Fireball Out
			StartCoroutine (ballOut ());

			// Moving Platform out, freed from it's box
			if (!isMoved) 
			{
				// soundEffect2 plays only on the first hit, but SoundEffect and ballOut run on
				// every hit.
				soundEffect2.Play ();
				isMoved = true;
			}

			// Since the box will continue colliding with the player for a few frames more,
			// we need to set the flag to false after we execute our logic so the SoundEffect
			// and ballOut don't play a couple of times.
			hitedByPlayer = false;
		}


		// If the move box is free, it will move towards it's local spot in Move to
		if (canMove && shotBall != null)
		{
			// Lerps by twice deltaTime each frame, so the ball slows down as it gets close to
			// MoveTo and never quite reaches it.
			shotBall.transform.position = Vector3.Lerp (shotBall.transform.position, MoveTo.transform.position, Time.deltaTime * 2f);
		}

		// Boolean that will control the querybox zigzag feature.
		if (bzigzag) 
		{
			anim.Play ("qBox");
			bzigzag = false;
		}


	}

	// Records where the player touched the box; only a hit from below, with the player under the box, counts.
	void OnCollisionEnter2D(Collision2D other) {
		if (other.gameObject.tag == "Player")
		{
			pointOfContact = other.transform.position;
			if (pointOfContact.y < transform.position.y)
			{
				hitedByPlayer = true;
			}
		}
	}

	public IEnumerator ballOut(){
		// Waits 0.2 seconds before releasing the ball, giving the box time to play its hit
		// animation first.
		yield return new WaitForSeconds (.2f);

		// Moving platform will start moving towards moveTo. It will move as long as it stays true
		canMove = true;

		// Changing sprite onHited
		SpriteRenderer sr = gameObject.GetComponent<SpriteRenderer> ();
		sr.sprite = OnBoxedHited;

		// If the box hitted had a ball inside, this ball will be out of it's trigger collider and therefore start moving along.
		if (shotBall != null) {
			CircleCollider2D myCircle = shotBall.GetComponent<CircleCollider2D> ();
			// Turning the collider into a trigger lets the ball pass through the box and the
			// player.
			myCircle.isTrigger = true;

			FindshootBall ball = shotBall.GetComponent<FindshootBall> ();
			ball.canTake = true;

		} 
	}
}
