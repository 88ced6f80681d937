/*
 * Moves a bullet along its local up axis each physics step. It destroys the bullet when its step
 * count runs out or when it hits something.
 */
using System;
using UnityEngine;

[Serializable]
public class bulletTravel : MonoBehaviour
{
	public int moveSpeed = 0;

	public int travelDist = 0;

	public virtual void Awake()
	{
	}

	public virtual void FixedUpdate()
	{
		// travelDist counts FixedUpdate steps, not units: a value of 50 removes the bullet on the
		// 50th step.
		this.travelDist--;
		if (this.travelDist <= 0)
		{
			Destroy(gameObject);
		}
		else
		{
			transform.Translate(0, Time.deltaTime * this.moveSpeed, 0);
		}
	}

	public virtual void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.tag != "Player")
		{
			Destroy(gameObject);
		}
		else if (collision.gameObject.name == "WallNorthEnd" || collision.gameObject.name == "WallEastEnd" || collision.gameObject.name == "WallSouthEnd" || collision.gameObject.name == "WallWestEnd")
		{
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
