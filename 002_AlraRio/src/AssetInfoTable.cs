/*
 * Wraps a native asset info table from the slua library, where entries are keyed by lowercased
 * asset name. A table is either created natively for a quality and the app bundle version, or
 * adopted from an existing handle, and it is freed by Destroy or by the finalizer. Reads turn the
 * native record, whose version is a fixed 34-byte buffer, into an AssetInfo with a trimmed string.
 * Foreach sends native iteration back to a C# action through a static callback.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using UnityEngine;
using LuaInterface;

[CustomLuaClass]
public struct AssetInfo
{
    public uint crc;
    public uint len;
    public byte loc;
    public string ver;

    public override string ToString()
    {
        string result =
            string.Format("crc:{0} len:{1} loc:{2} ver:{3}", crc, len, loc, ver);
        return result;
    }
}

public class AssetInfoTable
{
    /// <summary>
    /// Mirrors the native record field by field; ver arrives as a fixed 34-byte buffer of UTF-8
    /// text, and readers trim trailing NUL bytes from it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct AssetInfoNative
    {
        public uint crc;
        public uint len;
        public byte loc;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 34)]
        public byte[] ver;
    }

    private const string SLUADLL = "slua";

    [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr AssetInfoTable_Create(int quality, string appVer);
    [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern void AssetInfoTable_Destroy(IntPtr table);
    [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern void AssetInfoTable_LoadFromData(IntPtr table, byte[] data, int len);
    [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern void AssetInfoTable_SetLocForAll(IntPtr table, int loc);
    [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern uint AssetInfoTable_GetSize(IntPtr destTable);
    [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern AssetInfoNative AssetInfoTable_GetAt(IntPtr destTable, string key);
    [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern void AssetInfoTable_SetLoc(IntPtr destTable, string key, int loc);
    [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern byte AssetInfoTable_GetLoc(IntPtr destTable, string key);
    [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern void AssetInfoTable_Clear(IntPtr destTable);
    /// <summary>
    /// Native callback signature for Foreach; MyForeachFunc ignores the context pointer.
    /// </summary>
    public delegate void AssetInfoTableForeachFunc(IntPtr context, string key, AssetInfoNative assetInfo);
    [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern void AssetInfoTable_Foreach(
        IntPtr table, AssetInfoTableForeachFunc func, IntPtr context);

    /// <summary>
    /// The version is passed as a string together with the length that SetAt computes.
    /// </summary>
    [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern void AssetInfoTable_SetAt(IntPtr table, string key,
                                    UInt32 crc, UInt32 len, byte loc, string ver, int verLen);
    
    [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern void AssetInfoTable_AddLog(IntPtr table, string key,
                                    UInt32 crc, UInt32 len, byte loc, string ver);
    
    [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern bool AssetInfoTable_Exists(IntPtr table, string key);

    [DllImport(SLUADLL, CallingConvention = CallingConvention.Cdecl)]
    private static extern uint AssetInfoTable_GetFileSize(IntPtr table, string key);

    public AssetInfoTable() {

    }

    /// <summary>
    /// Native table pointer; IntPtr.Zero means there is no table or it was already destroyed, and
    /// Destroy relies on this to free it only once.
    /// </summary>
    private IntPtr table;

    /// <summary>
    /// Creates a native table for the given quality and passes the app bundle version from
    /// NativeUtils.
    /// </summary>
    public static AssetInfoTable _Create(AssetQuality quality)
    {
        AssetInfoTable tableManager = new AssetInfoTable();
        string appVer = NativeUtils.BundleVersion();
        tableManager.table = AssetInfoTable_Create((int)quality, appVer);
        return tableManager;
    }

    static int _CurForeacContext = 0;

    /// <summary>
    /// Adopts an existing native handle. The wrapper then owns it, so its Destroy or finalizer
    /// frees that table.
    /// </summary>
    public static AssetInfoTable _Create(IntPtr table)
    {
        AssetInfoTable info = new AssetInfoTable();
        info.table = table;
        return info;
    }

    /// <summary>
    /// Frees the native table when the wrapper is finalized, if Destroy was not called first.
    /// </summary>
    ~AssetInfoTable()
    {
        Destroy();
    }

    /// <summary>
    /// A second call does nothing, because the handle is zeroed after the first free.
    /// </summary>
    public void Destroy() {
        if (table != IntPtr.Zero) {
            Debug.LogFormat("Destory AssetTable {0}", table);
            AssetInfoTable_Destroy(table);
            table = IntPtr.Zero;
        }
    }

    public IntPtr nativeHandle { get { return this.table; } }

    /// <summary>
    /// A null array is sent as a null pointer with length 0 instead of reading data.Length.
    /// </summary>
    public void LoadFromData(byte[] data)
    {
        if (data == null)
        {
            AssetInfoTable_LoadFromData(table, null, 0);
        }
        else
        {
            AssetInfoTable_LoadFromData(table, data, data.Length);
        }
    }

    public void SetLocForAll(AssetLocation loc)
    {
        AssetInfoTable_SetLocForAll(table, (int)loc);
    }

    public uint GetSize()
    {
        return AssetInfoTable_GetSize(table);
    }
   
    /// <summary>
    /// Null or empty keys throw. Other keys are lowercased, as in every keyed method here, so
    /// lookups ignore the caller's casing.
    /// </summary>
    public AssetInfo GetAt(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            throw new Exception("AssetInfo Get key is null key:" + key);
        }
        key = key.ToLower();
        AssetInfoNative nativeInfo = AssetInfoTable_GetAt(table, key);
        AssetInfo result = TransformAssetInfo(nativeInfo);
        return result;
    }

    public void Clear()
    {
        AssetInfoTable_Clear(table);
    }

    /// <summary>
    /// This method is static and marked MonoPInvokeCallback so that native code can call it on AOT
    /// platforms. The user action comes from _LastForeachFunc, not from context.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(AssetInfoTableForeachFunc))]
    private static void MyForeachFunc(IntPtr context, string key, AssetInfoNative value)
    {
        AssetInfo result = TransformAssetInfo(value);
        _LastForeachFunc(key, result);
    }

    private static Action<string, AssetInfo> _LastForeachFunc;

    /// <summary>
    /// The action is kept in a static field shared by all tables, so a Foreach started inside
    /// another Foreach's action replaces the outer action for the remaining entries.
    /// </summary>
    public void Foreach(Action<string, AssetInfo> func)
    {
        _LastForeachFunc = func;
        AssetInfoTable_Foreach(table, MyForeachFunc, IntPtr.Zero);       
    }

    /// <summary>
    /// A null version is sent with length 0; otherwise verLen is the string's Length, so "1.0.3"
    /// gives 5.
    /// </summary>
    public void SetAt(string key, AssetInfo value)
    {
        key = key.ToLower();
        int verLen = (value.ver == null ? 0 : value.ver.Length);
        AssetInfoTable_SetAt(table, key, value.crc, value.len, value.loc, value.ver, verLen);
    }

    public void SetLoc(string key, AssetLocation loc)
    {
        key = key.ToLower();
        AssetInfoTable_SetLoc(table, key, (int)loc);
    }

    public AssetLocation GetLoc(string key)
    {
        key = key.ToLower();
        return (AssetLocation)AssetInfoTable_GetLoc(table, key);
    }

    /// <summary>
    /// An entry without a version is logged as an error and is not sent to the native table.
    /// </summary>
    public void AddLog(string key, AssetInfo value)
    {
        key = key.ToLower();
        if (value.ver == null)
        {
            Debug.LogErrorFormat("addlog error ver is null. key:{0}  info:{1}", key, value);
            return;
        }
        AssetInfoTable_AddLog(table, key, value.crc, value.len, value.loc, value.ver);
    }

    public bool Exists(string key)
    {
        key = key.ToLower();
        return AssetInfoTable_Exists(table, key);
    }

    /// <summary>
    /// Returns only the version string, or an empty string when no buffer came back.
    /// </summary>
    public string GetVersion(string key)
    {
        key = key.ToLower();
        AssetInfoNative assetInfo = AssetInfoTable_GetAt(table, key);
        if (assetInfo.ver == null)
        {
            return string.Empty;
        }
        string ver = Encoding.UTF8.GetString(assetInfo.ver);
        ver = ver.TrimEnd('\0');
        return ver;
    }

    public uint GetFileSize(string key)
    {
        key = key.ToLower();
        return AssetInfoTable_GetFileSize(table, key);
    }

    /// <summary>
    /// Copies the numeric fields and decodes ver. A buffer whose first byte is NUL becomes an empty
    /// string; otherwise the UTF-8 text is kept with trailing NULs trimmed, so the bytes "2.1"
    /// followed by 31 zeros give "2.1".
    /// </summary>
    private static AssetInfo TransformAssetInfo(AssetInfoNative native)
    {
        AssetInfo result;
        result = new AssetInfo();
        result.crc = native.crc;
        result.len = native.len;
        result.loc = native.loc;
        if (native.ver != null && native.ver[0] != '\0')
        {
            string ver = Encoding.UTF8.GetString(native.ver);
            result.ver = ver.TrimEnd('\0');
        }
        else
        {
            result.ver = string.Empty;
        }

        return result;
    }
}
