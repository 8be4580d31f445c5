/*
 * Exposes AssetCache's text cache-file read and write to Lua as static calls.
 */
using System;
using SLua;
using UnityEngine;
using Object = UnityEngine.Object;

[CustomLuaClass]
public class FileWrap
{
	public static void WriteCacheFile(string fileName, string content)
	{
		AssetCache.WriteCacheFile(fileName, content);
	}
	
	public static string ReadCacheFile(string fileName)
	{
		return AssetCache.ReadCacheFile(fileName);
	}
}
