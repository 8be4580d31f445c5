/// <summary>
/// Exposes the static side of AssetManager to Lua. Each _s callback reads its arguments from stack
/// slot 1 onward, because no instance is passed, then calls the matching static member and pushes
/// at most one result. Static fields such as the directory and URL paths become Lua properties
/// through get_/set_ pairs, and the quality properties cross as plain integers through pushEnum and
/// checkEnum. NeedDownload_s and GetNeedDownloadStreamAssets_s choose a C# overload by counting the
/// arguments on the stack. reg must run on the Lua state before scripts touch AssetManager: it
/// fills the type table, then closes it with createTypeMetatable.
/// </summary>
public class Lua_AssetManager : SLua.LuaObject
{
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int constructor(System.IntPtr l)
    {
        try {
            AssetManager o = new AssetManager();
            // A constructor is registered even though every other binding here is static; Lua
            // receives the new instance as its single result.
            SLua.LuaObject.pushValue(l,o);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int Shutdown_s(System.IntPtr l)
    {
        try {
            // Lua names are case-sensitive, so Shutdown_s and ShutDown_s below are two separate
            // entries. Each forwards to its own static method, and neither takes arguments or
            // returns anything.
            AssetManager.Shutdown();
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int UnGrabAsset_s(System.IntPtr l)
    {
        try {
            AssetReference a1;
            SLua.LuaObject.checkType(l,1,out a1);
            // Lua has no by-ref parameters. The reference is therefore passed by ref, and whatever
            // it holds afterwards is pushed back as the result. A script has to take that return
            // value, for example r = AssetManager.UnGrabAsset(r), to see any change.
            AssetManager.UnGrabAsset(ref a1);
            SLua.LuaObject.pushValue(l,a1);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int IsAssetExist_s(System.IntPtr l)
    {
        try {
            System.String a1;
            // Arguments start at slot 1 because static calls use dot syntax with no self, for
            // example AssetManager.IsAssetExist(name, kind).
            SLua.LuaObject.checkType(l,1,out a1);
            AssetResourceType a2;
            SLua.LuaObject.checkEnum<AssetResourceType>(l,2,out a2);
            System.Boolean o = AssetManager.IsAssetExist(a1,a2);
            SLua.LuaObject.pushValue(l,o);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int ShutDown_s(System.IntPtr l)
    {
        try {
            AssetManager.ShutDown();
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int Update_s(System.IntPtr l)
    {
        try {
            AssetManager.Update();
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GarbageCollection_s(System.IntPtr l)
    {
        try {
            GCLevel a1;
            // The GCLevel number is read from slot 1 and the bool from slot 2. Both are required,
            // because there is no argument-count branch here as there is in NeedDownload_s.
            SLua.LuaObject.checkEnum<GCLevel>(l,1,out a1);
            System.Boolean a2;
            SLua.LuaObject.checkType(l,2,out a2);
            AssetManager.GarbageCollection(a1,a2);
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int TryLoadReplaceResource_s(System.IntPtr l)
    {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            SLua.LuaFunction a2;
            SLua.LuaObject.checkType(l,2,out a2);
            // The Lua function is forwarded as an SLua.LuaFunction object. The wrapper itself
            // pushes nothing, so any outcome can reach Lua only through that function.
            AssetManager.TryLoadReplaceResource(a1,a2);
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int LoadAssetBundleFromReplace_s(System.IntPtr l)
    {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            AssetResourceType a2;
            SLua.LuaObject.checkEnum<AssetResourceType>(l,2,out a2);
            // Unlike TryLoadReplaceResource_s, this one hands the resulting AssetReference
            // straight back to Lua as its single result.
            AssetReference o = AssetManager.LoadAssetBundleFromReplace(a1,a2);
            SLua.LuaObject.pushValue(l,o);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int ClearBundleCache_s(System.IntPtr l)
    {
        try {
            System.Single a1;
            // Slots 1 to 3 must hold a number, an integer and a function, in that order. The first
            // is read as a Single and the second as an Int32.
            SLua.LuaObject.checkType(l,1,out a1);
            System.Int32 a2;
            SLua.LuaObject.checkType(l,2,out a2);
            SLua.LuaFunction a3;
            SLua.LuaObject.checkType(l,3,out a3);
            AssetManager.ClearBundleCache(a1,a2,a3);
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int AsyncLoadAssetBundle_s(System.IntPtr l)
    {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            SLua.LuaFunction a2;
            SLua.LuaObject.checkType(l,2,out a2);
            // The AssetReference is pushed as soon as AsyncLoadAssetBundle returns, and the Lua
            // function is handed over with the name. This variant takes no AssetResourceType,
            // unlike LoadAssetBundle_s.
            AssetReference o = AssetManager.AsyncLoadAssetBundle(a1,a2);
            SLua.LuaObject.pushValue(l,o);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int LoadAssetBundle_s(System.IntPtr l)
    {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            AssetResourceType a2;
            SLua.LuaObject.checkEnum<AssetResourceType>(l,2,out a2);
            AssetReference o = AssetManager.LoadAssetBundle(a1,a2);
            SLua.LuaObject.pushValue(l,o);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int SaveDecryptFile_s(System.IntPtr l)
    {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.String a2;
            SLua.LuaObject.checkType(l,2,out a2);
            System.Byte[] a3;
            // The third argument must convert to a Byte array; the two strings come before it.
            SLua.LuaObject.checkType(l,3,out a3);
            AssetManager.SaveDecryptFile(a1,a2,a3);
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int DeleteDecryptFile_s(System.IntPtr l)
    {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            // Takes only the file name string and pushes nothing back.
            AssetManager.DeleteDecryptFile(a1);
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int CheckCarrierDataNetwork_s(System.IntPtr l)
    {
        try {
            // Takes no arguments; the bool is pushed as the single result.
            System.Boolean o = AssetManager.CheckCarrierDataNetwork();
            SLua.LuaObject.pushValue(l,o);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetAssetVersion_s(System.IntPtr l)
    {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            System.String o = AssetManager.GetAssetVersion(a1);
            SLua.LuaObject.pushValue(l,o);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int NeedDownload_s(System.IntPtr l)
    {
        try {
            // lua_gettop gives the number of values on the stack, which for a static dot call
            // equals the argument count. For example, NeedDownload(name) gives 1 and calls the
            // one-argument form, while NeedDownload(name, AssetQuality.AQ_High) gives 2 and also
            // passes the quality.
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            if(argc==1){
                System.String a1;
                SLua.LuaObject.checkType(l,1,out a1);
                System.Boolean o = AssetManager.NeedDownload(a1);
                SLua.LuaObject.pushValue(l,o);
                return 1;
            }
            else if(argc==2){
                System.String a1;
                SLua.LuaObject.checkType(l,1,out a1);
                AssetQuality a2;
                SLua.LuaObject.checkEnum<AssetQuality>(l,2,out a2);
                System.Boolean o = AssetManager.NeedDownload(a1,a2);
                SLua.LuaObject.pushValue(l,o);
                return 1;
            }
            // Any other count, such as zero or three arguments, falls through to this error
            // instead of ignoring the extras.
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetStorageFileName_s(System.IntPtr l)
    {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            AssetQuality a2;
            SLua.LuaObject.checkEnum<AssetQuality>(l,2,out a2);
            System.String o = AssetManager.GetStorageFileName(a1,a2);
            SLua.LuaObject.pushValue(l,o);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int GetNeedDownloadStreamAssets_s(System.IntPtr l)
    {
        try {
            int argc = LuaInterface.LuaDLL.lua_gettop(l);
            // Uses the same dispatch by count: no arguments calls the parameterless overload, and
            // one argument is read as an AssetQuality. The StringList result is pushed as the
            // single return value.
            if(argc==0){
                AlraRio.LuaType.StringList o = AssetManager.GetNeedDownloadStreamAssets();
                SLua.LuaObject.pushValue(l,o);
                return 1;
            }
            else if(argc==1){
                AssetQuality a1;
                SLua.LuaObject.checkEnum<AssetQuality>(l,1,out a1);
                AlraRio.LuaType.StringList o = AssetManager.GetNeedDownloadStreamAssets(a1);
                SLua.LuaObject.pushValue(l,o);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int CheckFeverSoundNameCase_s(System.IntPtr l)
    {
        try {
            System.String a1;
            SLua.LuaObject.checkType(l,1,out a1);
            // The name is passed unchanged and the bool answer is pushed back.
            System.Boolean o = AssetManager.CheckFeverSoundNameCase(a1);
            SLua.LuaObject.pushValue(l,o);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_appDataDir(System.IntPtr l)
    {
        try {
            // Static getters read nothing from the stack and push the field's value at the moment
            // of each access, not a value captured when reg ran.
            SLua.LuaObject.pushValue(l,AssetManager.appDataDir);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_persistDir(System.IntPtr l)
    {
        try {
            SLua.LuaObject.pushValue(l,AssetManager.persistDir);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_persistURL(System.IntPtr l)
    {
        try {
            SLua.LuaObject.pushValue(l,AssetManager.persistURL);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_streamingAssetsURL(System.IntPtr l)
    {
        try {
            SLua.LuaObject.pushValue(l,AssetManager.streamingAssetsURL);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_streamingAssetsDir(System.IntPtr l)
    {
        try {
            SLua.LuaObject.pushValue(l,AssetManager.streamingAssetsDir);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_resServerUrl(System.IntPtr l)
    {
        try {
            SLua.LuaObject.pushValue(l,AssetManager.resServerUrl);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_resServerUrl(System.IntPtr l)
    {
        try {
            System.String v;
            // The new value is read from slot 2; this setter never reads slot 1.
            SLua.LuaObject.checkType(l,2,out v);
            AssetManager.resServerUrl=v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_CurrentQuality(System.IntPtr l)
    {
        try {
            // The enum is pushed as its integer, which Lua can compare with the AssetQuality table
            // entries, for example AssetManager.CurrentQuality == AssetQuality.AQ_Low.
            SLua.LuaObject.pushEnum(l,(int)AssetManager.CurrentQuality);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int set_CurrentQuality(System.IntPtr l)
    {
        try {
            AssetQuality v;
            // checkEnum converts the assigned number back to AssetQuality. LastSelectedQuality
            // gets no setter and stays read-only from Lua.
            SLua.LuaObject.checkEnum<AssetQuality>(l,2,out v);
            AssetManager.CurrentQuality=v;
            return 0;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static public int get_LastSelectedQuality(System.IntPtr l)
    {
        try {
            SLua.LuaObject.pushEnum(l,(int)AssetManager.LastSelectedQuality);
            return 1;
        }
        catch (System.Exception e) {
            LuaInterface.LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    static public void reg(System.IntPtr l)
    {
        // Functions are attached first and properties after them. Each property here passes false
        // as the last argument, while the instance properties of AssetLoadQueue pass true.
        SLua.LuaObject.getTypeTable(l,"AssetManager");
        SLua.LuaObject.addMember(l,Shutdown_s);
        SLua.LuaObject.addMember(l,UnGrabAsset_s);
        SLua.LuaObject.addMember(l,IsAssetExist_s);
        SLua.LuaObject.addMember(l,ShutDown_s);
        SLua.LuaObject.addMember(l,Update_s);
        SLua.LuaObject.addMember(l,GarbageCollection_s);
        SLua.LuaObject.addMember(l,TryLoadReplaceResource_s);
        SLua.LuaObject.addMember(l,LoadAssetBundleFromReplace_s);
        SLua.LuaObject.addMember(l,ClearBundleCache_s);
        SLua.LuaObject.addMember(l,AsyncLoadAssetBundle_s);
        SLua.LuaObject.addMember(l,LoadAssetBundle_s);
        SLua.LuaObject.addMember(l,SaveDecryptFile_s);
        SLua.LuaObject.addMember(l,DeleteDecryptFile_s);
        SLua.LuaObject.addMember(l,CheckCarrierDataNetwork_s);
        SLua.LuaObject.addMember(l,GetAssetVersion_s);
        SLua.LuaObject.addMember(l,NeedDownload_s);
        SLua.LuaObject.addMember(l,GetStorageFileName_s);
        SLua.LuaObject.addMember(l,GetNeedDownloadStreamAssets_s);
        SLua.LuaObject.addMember(l,CheckFeverSoundNameCase_s);
        SLua.LuaObject.addMember(l,"appDataDir",get_appDataDir,null,false);
        SLua.LuaObject.addMember(l,"persistDir",get_persistDir,null,false);
        SLua.LuaObject.addMember(l,"persistURL",get_persistURL,null,false);
        SLua.LuaObject.addMember(l,"streamingAssetsURL",get_streamingAssetsURL,null,false);
        SLua.LuaObject.addMember(l,"streamingAssetsDir",get_streamingAssetsDir,null,false);
        SLua.LuaObject.addMember(l,"resServerUrl",get_resServerUrl,set_resServerUrl,false);
        SLua.LuaObject.addMember(l,"CurrentQuality",get_CurrentQuality,set_CurrentQuality,false);
        SLua.LuaObject.addMember(l,"LastSelectedQuality",get_LastSelectedQuality,null,false);
        // createTypeMetatable comes last, after every addMember, and completes the table that
        // getTypeTable opened.
        SLua.LuaObject.createTypeMetatable(l,constructor, typeof(AssetManager));
    }
}
