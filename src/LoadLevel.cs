/*
 * Waits 1.5 seconds after the scene starts, then loads the scene named in GameManager.levelToLoad.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LoadLevel : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel(GameManager.levelToLoad);
	}

	public virtual void Main()
	{
	}
}
