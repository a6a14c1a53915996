// Small working replacement for the ES2 save plug-in: each key is one JSON file under
// Application.persistentDataPath.
using System.IO;
using System.Text.Json;
using UnityEngine;

public static class ES2
{
	static string PathOf(string identifier)
	{
		return Path.Combine(Application.persistentDataPath, identifier);
	}

	public static void Save<T>(T data, string identifier)
	{
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllText(PathOf(identifier), JsonSerializer.Serialize(data));
	}

	public static bool Exists(string identifier)
	{
		return File.Exists(PathOf(identifier));
	}

	public static T Load<T>(string identifier)
	{
		return JsonSerializer.Deserialize<T>(File.ReadAllText(PathOf(identifier)));
	}

	public static T[] LoadArray<T>(string identifier)
	{
		return Load<T[]>(identifier);
	}
}
