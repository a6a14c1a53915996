using UnityEngine;


/// <summary>
/// Logs each i from 0 to 29 with i / 3.
/// </summary>
[System.Serializable]
public class test : MonoBehaviour
{
	public virtual void Start()
	{
		for (int i = 0; i < 30; i++)
		{
			Debug.Log("Valeur de i" + i);
			// i / 3 is integer division before CeilToInt, so i = 4 logs 1, not 2.
			Debug.Log(">" + Mathf.CeilToInt(i / 3));
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
