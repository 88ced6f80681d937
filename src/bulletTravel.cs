using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class bulletTravel : MonoBehaviour
{
	public int moveSpeed = 0;

	public int travelDist = 0;

	public virtual void Awake()
	{
	}

	public virtual new void FixedUpdate()
	{
		// travelDist counts fixed steps, not world units. A start value of 1 or less removes the
		// bullet on its first step.
		this.travelDist--;
		if (this.travelDist <= 0)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		else
		{
			// Moves along local up, so the rotation at spawn sets the heading.
			base.transform.Translate(((float)0), ((float)1) * Time.deltaTime * this.moveSpeed, ((float)0));
		}
	}

	public virtual void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.tag != "Player")
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		else if (collision.gameObject.name == "WallNorthEnd" || collision.gameObject.name == "WallEastEnd" || collision.gameObject.name == "WallSouthEnd" || collision.gameObject.name == "WallWestEnd")
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public virtual new void Main()
	{
	}
}
