/*
 * Asset load locations for Lua; LocalFile and TempRecord sit outside 0–4.
 */
using UnityEngine;
using LuaInterface;

[CustomLuaClass]
public enum AssetLocation
{
	Server = 0,
	StreamingAssets,
	FileCached,
	FileCaching,
	Apk,
	
	// 故意不在这区间 命名为TempRecord 用于记录文件加载来源在路径之外
	LocalFile = 5,
	
	//客户端临时数据目录
	TempRecord = 10,
}
