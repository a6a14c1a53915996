using UnityEngine;


/// <summary>
/// Logs each i from 0 to 29 with i / 3 rounded up.
/// </summary>
[System.Serializable]
public class test : MonoBehaviour
{
	public virtual void Start()
	{
		for (int i = 0; i < 30; i++)
		{
			Debug.Log("Valeur de i" + i);
			Debug.Log(">" + Mathf.CeilToInt(i / 3f));
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
