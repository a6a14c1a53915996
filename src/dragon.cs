/*
 * One component drives three monster kinds chosen by the monsterType string: dragon, ghouls and
 * ghost. Start sets speeds and a random HP by kind and current level, then finds the player and
 * the level manager. Update moves the monster while isFlying is set and destroys it once it is
 * farther than 80 units from the player. ApplyDamage lowers HP and either calls Dead, which spawns
 * an effect and reports the kill as A, B or C, or plays a dizzy animation and lets refly resume
 * movement after 2 s.
 */
using UnityEngine;

using System.Collections;

[System.Serializable]
public class dragon : MonoBehaviour
{
	public float vertSpeed = 0.05f;

	public float horSpeed = 2;

	public Transform player;

	public LevelManager lvlManager;

	public Animation anim;

	public AudioClip[] hitsound;

	public GameObject[] effect;

	public GameObject[] blood;

	private int energy;

	public int HP = 100;

	private bool isDead;

	private bool isFlying = true;

	public string monsterType;

	public virtual void Start()
	{
		if (monsterType == "dragon")
		{
			// Example: at level 10 a dragon gets vertSpeed 0.05 + 0.01 = 0.06 and horSpeed 2 +
			// 0.07 = 2.07.
			vertSpeed += GameManager.currentLevel * 0.001f;
			horSpeed += GameManager.currentLevel * 0.007f;
			// Integer Random.Range excludes the upper bound, so HP falls between 100 and 124.
			HP = Random.Range(100, 125);
		}
		else
		{
			if (monsterType == "ghouls")
			{
				vertSpeed = 0;
				horSpeed += GameManager.currentLevel * 0.007f;
				HP = Random.Range(160, 190);
			}
			else
			{
				if (monsterType == "ghost")
				{
					HP = Random.Range(200, 240);
					vertSpeed += 0.5f + GameManager.currentLevel * 0.01f;
					horSpeed = 0;
				}
			}
		}
		player = GameObject.Find("Player").transform;
		// Both lookups need objects named exactly Player and __LevelManager.
		lvlManager = (LevelManager)GameObject.Find("__LevelManager").GetComponent("LevelManager");
	}

	public virtual void Update()
	{
		if (monsterType == "dragon")
		{
			// Only a distance above 80 destroys the monster; exactly 80 keeps it.
			if (!(Vector3.Distance(player.position, transform.position) <= 80))
			{
				Destroy(gameObject);
			}
			if (isFlying)
			{
				// Translate works in local space, so the speeds are units per second along the
				// monster's own axes.
				transform.Translate(new Vector3(0, vertSpeed, horSpeed) * Time.deltaTime);
			}
		}
		else
		{
			if (monsterType == "ghouls")
			{
				if (!(Vector3.Distance(player.position, transform.position) <= 80))
				{
					Destroy(gameObject);
				}
				if (isFlying)
				{
					transform.Translate(new Vector3(0, 0, horSpeed) * Time.deltaTime);
				}
			}
			else
			{
				if (monsterType == "ghost")
				{
					if (!(Vector3.Distance(player.position, transform.position) <= 80))
					{
						Destroy(gameObject);
					}
					if (isFlying)
					{
						transform.Translate(new Vector3(0, vertSpeed, 0) * Time.deltaTime);
						transform.Rotate(new Vector3(0, 0.1f, 0) * Time.deltaTime);
					}
				}
			}
		}
	}

	/// <summary>
	/// Each hit that leaves the monster alive starts one of these, so flight resumes 2 s after that
	/// hit with the kind's idle or walk animation.
	/// </summary>
	public virtual IEnumerator refly()
	{
		yield return new WaitForSeconds(2f);
		isFlying = true;
		if (monsterType == "dragon")
		{
			anim.CrossFade("idle", 0.5f);
		}
		else
		{
			if (monsterType == "ghouls")
			{
				anim.CrossFade("orc_walk", 0.5f);
			}
			else
			{
				if (monsterType == "ghost")
				{
					anim.CrossFade("ghost_idle_hover", 0.5f);
				}
			}
		}
	}

	public virtual void ApplyDamage(float damage)
	{
		// A dead monster (HP 0 or less) ignores further hits until it is destroyed.
		if (HP <= 0)
		{
			return;
		}
		if (hitsound.Length > 0)
		{
			// When hit sounds exist, every hit stops movement and adds one to perfectbullet, even
			// the fatal one.
			AudioSource.PlayClipAtPoint(hitsound[Random.Range(0, hitsound.Length)], transform.position);
			isFlying = false;
			lvlManager.perfectbullet = lvlManager.perfectbullet + 1;
		}
		// Subtracting float damage and then casting truncates toward zero, e.g. 100 - 12.7 = 87.3
		// becomes 87.
		HP = (int)(HP - damage);
		if (HP <= 0)
		{
			Dead();
		}
		else
		{
			if (monsterType == "dragon")
			{
				anim.CrossFade("dizzy", 0.5f);
				isFlying = false;
				StartCoroutine(refly());
			}
			else
			{
				if (monsterType == "ghouls")
				{
					anim.CrossFade("orc_dizzy", 0.5f);
					isFlying = false;
					StartCoroutine(refly());
				}
				else
				{
					if (monsterType == "ghost")
					{
						anim.CrossFade("ghost_dizzy", 0.5f);
						isFlying = false;
						StartCoroutine(refly());
					}
				}
			}
		}
	}

	public virtual void Dead()
	{
		if (effect != null)
		{
			// Picks one effect prefab at random and faces it 90 degrees about x, whatever the
			// monster's rotation.
			GameObject instance = (GameObject)Instantiate(effect[Random.Range(0, effect.Length)], transform.position, transform.rotation);
			instance.transform.rotation = Quaternion.Euler(90, 0, 0);
			// Destroy takes effect at the end of the frame, so the kill report below still runs.
			Destroy(gameObject);
			if (monsterType == "dragon")
			{
				lvlManager.updateKilled("A");
			}
			else
			{
				if (monsterType == "ghouls")
				{
					lvlManager.updateKilled("B");
				}
				else
				{
					if (monsterType == "ghost")
					{
						lvlManager.updateKilled("C");
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
