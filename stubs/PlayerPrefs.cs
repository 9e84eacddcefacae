// Stand-in for Unity's PlayerPrefs (UnityEngine): saved integers, kept in the file that the host
// names (one "key<TAB>value" a line), or in memory when it names none.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		/// <summary>Reads the values kept in the file and keeps every change there.</summary>
		public static void Open(string path)
		{
			file = path;
			values.Clear();
			if (!File.Exists(path)) return;
			foreach (string[] parts in File.ReadAllLines(path).Select(line => line.Split('\t')))
				values[parts[0]] = int.Parse(parts[1]);
		}

		public static int GetInt(string key) => GetInt(key, 0);

		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out int value) ? value : defaultValue;

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}

		static void Save()
		{
			if (file == null) return;
			File.WriteAllLines(file, values.Select(p => p.Key + "\t" + p.Value));
		}
	}
}
