/*
 * Spins its object 2 degrees per frame around Y, scaled by Time.timeScale, so it stops while the
 * game is paused.
 */
using System;
using UnityEngine;

[Serializable]
public class autorot : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.transform.Rotate(Vector3.up * (Time.timeScale * 2f));
	}

	public virtual void Main()
	{
	}
}
