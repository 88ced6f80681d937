/*
 * Handles the hero's contacts. Touching an instantiated door sets nextLevel on the launch
 * component found in Awake. Entering a pickup trigger changes static counters on launch, destroys
 * the item and adds to the score.
 */
using System;
using UnityEngine;

[Serializable]
public class heroScript : MonoBehaviour
{
	private launch VarsScript;

	public virtual void Awake()
	{
		// Awake runs before any collision callback, so VarsScript is set before OnCollisionEnter2D
		// uses it; an object tagged VariableScript must exist in the scene.
		this.VarsScript = (launch)GameObject.FindWithTag("VariableScript").GetComponent(typeof(launch));
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.name == "door1(Clone)" || collision.gameObject.name == "door2(Clone)")
		{
			this.VarsScript.nextLevel = true;
		}
	}

	public virtual void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.gameObject.name == "FlashlightItem(Clone)")
		{
			// Battery and armor pickups reset their level to 100, while ammo pickups add to the
			// current count.
			launch.batteryLevel = 100;
			Destroy(collision.gameObject);
			launch.scoreCount += 1000;
		}
		if (collision.gameObject.name == "FlareGunItem(Clone)")
		{
			launch.flareAmmo++;
			Destroy(collision.gameObject);
			launch.scoreCount += 2000;
		}
		if (collision.gameObject.name == "PoliceArmorItem(Clone)")
		{
			launch.policeArmorLevel = 100;
			Destroy(collision.gameObject);
			launch.scoreCount += 3000;
		}
		if (collision.gameObject.name == "GunItem(Clone)")
		{
			launch.gunAmmo += 6;
			Destroy(collision.gameObject);
			launch.scoreCount += 1000;
		}
		if (collision.gameObject.name == "RadioItem(Clone)")
		{
			launch.radioAmmo++;
			Destroy(collision.gameObject);
			launch.scoreCount += 3000;
		}
	}

	public virtual void OnDrawGizmos()
	{
	}

	public virtual void Main()
	{
	}
}
