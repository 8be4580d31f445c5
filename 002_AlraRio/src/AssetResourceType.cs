/*
 * Resource kinds for Lua-side asset loading, plus AssetLoadCallback, a delegate taking one
 * AssetReference.
 */
using UnityEngine;
using LuaInterface;
using UnityEngine.Profiling;

public delegate void AssetLoadCallback(AssetReference resReferencer);

[CustomLuaClass]
public enum AssetResourceType
{
	Unknown = 0,
	Texture,
	UIGameObject,
	GameObject,
	Live2D,
	TextAsset,
	Audio,
	FontTTF,
	AudioArchive,
	LuaArchive,
	MetaTable,
	ScriptObject,
	Shader,
}
