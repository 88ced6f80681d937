/*
 * Drives a hound that turns to a random heading once and walks straight, turning further while
 * pressed against scenery. Once the player comes within smellRange, the hound chases the player
 * for good. Touching the hero halts it until any collision ends. A bullet hit plays the death
 * animation, lowers the hound count on launch and removes the hound a second later.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class houndAI : MonoBehaviour
{
	private Transform player;

	private bool followingHero = false;

	private bool dirSet = false;

	public float houndInitialMoveSpeed = 0f;

	private float houndMoveSpeed = 0f;

	private Vector3 randomDir;

	private Vector3 newDir;

	private Vector2 deltaTrack;

	private Animator houndAnim;

	private Animator heroAnim;

	private launch VarsScript;

	private bool houndContact = false;

	public float smellRange = 0f;

	public bool zSmellFlag = false;

	public virtual void Awake()
	{
		this.VarsScript = (launch)GameObject.FindWithTag("VariableScript").GetComponent(typeof(launch));
	}

	public virtual void Start()
	{
		this.player = GameObject.FindWithTag("Player").transform;
		this.followingHero = false;
		this.dirSet = false;
		this.houndContact = false;
		this.houndMoveSpeed = this.houndInitialMoveSpeed;
		this.houndAnim = (Animator)GetComponent(typeof(Animator));
		this.heroAnim = (Animator)GameObject.FindWithTag("Player").GetComponent(typeof(Animator));
	}

	public virtual void FixedUpdate()
	{
		// Branches are checked in order: a heading is picked once, a chasing hound steers at the
		// player, and otherwise it walks straight ahead; while houndContact is set neither moving
		// branch runs.
		if (!this.followingHero && !this.dirSet)
		{
			this.randDir();
		}
		else if (this.followingHero && !this.houndContact)
		{
			// LookRotation with Vector3.forward as the view axis turns the local up axis toward
			// the player, the same axis Translate moves along when wandering.
			transform.rotation = Quaternion.LookRotation(Vector3.forward, this.player.position - transform.position);
			this.deltaTrack = this.player.position - transform.position;
			this.deltaTrack.Normalize();
			transform.position += (Vector3)(this.deltaTrack * this.houndMoveSpeed * Time.deltaTime);
		}
		else if (!this.houndContact)
		{
			transform.Translate(0, Time.deltaTime * this.houndMoveSpeed, 0);
		}
	}

	public virtual void Update()
	{
		float distance = Vector2.Distance(transform.position, this.player.position);
		// A distance exactly equal to smellRange counts as smelled, and nothing here clears
		// followingHero again.
		if (!(distance > this.smellRange))
		{
			this.zSmellFlag = true;
			this.followingHero = true;
		}
	}

	public virtual void randDir()
	{
		// The int overload of Range excludes its upper bound, so the turn is between -359 and 358
		// degrees.
		this.randomDir = new Vector3(0, 0, UnityEngine.Random.Range(-359, 359));
		transform.Rotate(this.randomDir);
		this.dirSet = true;
	}

	public virtual void changeDir()
	{
		if (RuntimeServices.EqualityOperator(this.newDir, null))
		{
			this.randomDir = new Vector3(0, 0, UnityEngine.Random.Range(-359, 359));
		}
		// Scaling by deltaTime spreads the turn over physics steps, so a hound stuck on a wall
		// rotates a little on each step until contact ends.
		this.newDir = this.randomDir * Time.deltaTime;
		transform.Rotate(this.newDir);
	}

	public virtual IEnumerator OnCollisionEnter2D(Collision2D collision)
	{
		// A hound already dying is not counted again.
		if (collision.gameObject.name == "bullet(Clone)" && this.houndAnim.GetInteger("Death") != 1)
		{
			this.houndAnim.SetInteger("Death", 1);
			this.houndMoveSpeed = 0;
			this.VarsScript.houndNumber--;
			yield return new WaitForSeconds(1);
			Destroy(gameObject);
		}
	}

	public virtual void OnCollisionStay2D(Collision2D collision)
	{
		if (collision.gameObject.name != "hero(Clone)" && collision.gameObject.name != "Zombie(Clone)" && collision.gameObject.name != "Hound(Clone)" && collision.gameObject.name != "Spitter(Clone)")
		{
			this.changeDir();
		}
		else if (collision.gameObject.name == "hero(Clone)")
		{
			this.houndAnim.SetInteger("Move", 0);
			this.houndContact = true;
		}
	}

	public virtual void OnCollisionExit2D(Collision2D collision)
	{
		this.houndAnim.SetInteger("Move", 1);
		this.houndContact = false;
	}

	public virtual void OnDrawGizmos()
	{
		Gizmos.color = Color.red;
		Gizmos.DrawWireSphere(transform.position, this.smellRange);
		if (this.zSmellFlag)
		{
			Gizmos.color = Color.red;
			Gizmos.DrawWireSphere(transform.position, 0.5f);
		}
	}

	public virtual void Main()
	{
	}
}
