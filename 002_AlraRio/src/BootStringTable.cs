/*
 * Loads a key-to-string table from the BootStringTable text resource the first time Get or Exists
 * runs, then answers lookups from it. Get returns the key itself when the table has no entry.
 */
using SLua;

[CustomLuaClass]
public class BootStringTable
{
	public static System.Collections.Generic.Dictionary<string, string> _Dictionary;

	public BootStringTable() { }

	static void LoadBootStringTable()
	{
		string path = "BootStringTable";
		ByteReader reader = new ByteReader(UnityEngine.Resources.Load<UnityEngine.TextAsset>(path).bytes);
		_Dictionary = reader.ReadDictionary();
	}
	
	public static string Get(string key)
	{
		if (_Dictionary == null)
			LoadBootStringTable();
		if (_Dictionary.TryGetValue(key, out var value))
			return value;
		return key;
	}

	public static bool Exists(string key)
	{
		if (_Dictionary == null)
			LoadBootStringTable();
		return _Dictionary.ContainsKey(key);
	}

}
