/*
 * Asset quality tiers for Lua; AQ_UI is fixed at 9.
 */
using UnityEngine;
using LuaInterface;

[CustomLuaClass]
public enum AssetQuality
{
	AQ_NONE = 0,
	AQ_High,
	AQ_Normal,
	AQ_Low,
	AQ_UI = 9,
}
