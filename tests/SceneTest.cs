using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene at time scale 1 with no input, the starting progress and a new
/// save folder; scenes load through the example's loader and are driven with its steps.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Reset();
		Scenes.Register();
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Screen.width = 480;
		Screen.height = 320;
		StartingProgress();
	}

	protected static void StartingProgress()
	{
		GameManager.playerCash = 1500;
		GameManager.currentLevel = 1;
		GameManager.currentGun = 0;
		GameManager.gunowned = new[] { "0", "0", "0", "0", "0", "0", "0" };
	}

	/// <summary>Loads the scene and runs its first frame, where the scripts start.</summary>
	protected static void Load(string level)
	{
		Application.LoadLevel(level);
		Host.Frames(2);
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static string Text(string name)
	{
		return Find(name).GetComponent<TextMesh>().text;
	}

	protected static LevelManager Level()
	{
		return Find("__LevelManager").GetComponent<LevelManager>();
	}

	/// <summary>A copy of the level's monster prefab (0 dragon, 1 ghouls, 2 ghost) ahead of the camera, started.</summary>
	protected static dragon Spawn(int type, float z)
	{
		GameObject monster = (GameObject)Object.Instantiate(Level().dragonPrefab[type], new Vector3(0, 1, z), Quaternion.identity);
		Host.Frames(1);
		return monster.GetComponent<dragon>();
	}

	protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
	{
		Assert.True(Vector3.Distance(expected, actual) < tolerance, "expected " + expected + ", was " + actual);
	}
}
