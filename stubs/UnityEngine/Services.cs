// Stand-in for Unity's UnityEngine: Resources, Application and PlayerPrefs.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		// Stand-in only: the host registers an asset; a GameObject given here leaves the scene as a prefab.
		public static void Add(string path, Object asset)
		{
			assets[path] = asset;
			Engine.scene.Remove(asset as GameObject);
		}

		public static Object Load(string path)
		{
			return assets.TryGetValue(path, out Object asset) ? asset : null;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		// Destroys every object of the scene; the stand-in builds no scene.
		public static void LoadLevel(string name)
		{
			foreach (GameObject go in Engine.scene.ToList())
			{
				Engine.Remove(go);
			}
			Engine.destroyed.Clear();
			loadedLevelName = name;
		}
	}

	// Kept in memory; Save writes them to playerprefs.txt, which the first use loads.
	public static class PlayerPrefs
	{
		const string file = "playerprefs.txt";
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs
		{
			get
			{
				if (prefs == null)
				{
					prefs = File.Exists(file)
						? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
						: new Dictionary<string, int>();
				}
				return prefs;
			}
		}

		public static int GetInt(string key)
		{
			return Prefs.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Prefs[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll()
		{
			prefs = new Dictionary<string, int>();
		}
	}
}
