using UnityEngine;


[System.Serializable]
public class shoot : MonoBehaviour
{
	/// <summary>
	/// Holds a gun object reference; nothing in this class reads it.
	/// </summary>
	public GameObject TheGun;

	public virtual void Start()
	{
	}

	public virtual void Main()
	{
	}
}
