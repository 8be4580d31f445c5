/*
 * Reads a value from a non-generic dictionary. It falls back to the default when the dictionary is
 * null, the key is missing, or the stored value is null.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;


public class DictionaryUtil
{
	public static TValue GetValue<TKey, TValue>(IDictionary dic, TKey key, [Optional] TValue defaultValue)
	{
		if (dic == null)
		{
			return defaultValue;
		}
		if (dic.Contains(key))
		{
			// This cast throws if the stored value is not a TValue.
			TValue tValue = (TValue)((object)dic[key]);
			if (tValue != null)
			{
				return tValue;
			}
		}
		return defaultValue;
	}
}
