// Part of the stand-in for the Unity engine (not Unity's code): PlayerPrefs, kept in memory and
// in "prefs.txt" in Application.persistentDataPath, one "key<TAB>type<TAB>value" a line with
// backslash escapes. Read on first use; Save (and Engine.Quit) writes the file.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public sealed class PlayerPrefs
	{
		const string FileName = "prefs.txt";
		static Dictionary<string, object> s_Values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (s_Values == null)
				{
					s_Values = Load();
				}
				return s_Values;
			}
		}

		internal static void Unload()
		{
			s_Values = null;
		}

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, FileName); } }

		static Dictionary<string, object> Load()
		{
			Dictionary<string, object> values = new Dictionary<string, object>();
			if (!File.Exists(FilePath))
			{
				return values;
			}
			foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3)
				{
					continue;
				}
				string key = Unescape(parts[0]);
				string value = Unescape(parts[2]);
				// Any type tag other than "int" loads as a string, because this stub stores only
				// ints and strings. Unity also stores floats and has GetFloat and SetFloat, which
				// are not here.
				switch (parts[1])
				{
				case "int":
					values[key] = int.Parse(value, CultureInfo.InvariantCulture);
					break;
				default:
					values[key] = value;
					break;
				}
			}
			return values;
		}

		public static void Save()
		{
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, object> pair in Values.OrderBy(p => p.Key, System.StringComparer.Ordinal))
			{
				string type = pair.Value is int ? "int" : "string";
				string value = System.Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
				text.Append(Escape(pair.Key)).Append('\t').Append(type).Append('\t').Append(Escape(value)).Append('\n');
			}
			File.WriteAllText(FilePath, text.ToString(), new UTF8Encoding(false));
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			StringBuilder b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length)
				{
					char n = s[++i];
					b.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else
				{
					b.Append(c);
				}
			}
			return b.ToString();
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		// A key stored with another type reads as the default, as in Unity.
		public static int GetInt(string key)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static string GetString(string key)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string ? (string)v : "";
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value ?? "";
		}
	}
}
