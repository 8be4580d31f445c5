/*
 * Lets Lua scripts work with a dictionary that maps string keys to Unity objects. Key checks,
 * lookups, updates and the count pass straight through to the dictionary. GetAllKeys and
 * GetAllValues hand back a StringList and a UObjectList, which Lua reads through the GetItemCount
 * and GetItem bindings registered for those types. As in the other list wrappers, argument 1 is
 * the dictionary and the real arguments start at slot 2. Each callback returns the number of
 * values it pushed, and any exception becomes a Lua error holding its text.
 */
using System;
using SLua;
using LuaInterface;
using Object = UnityEngine.Object;

public class Lua_AlraRio_LuaType_UObjectDictionary : LuaObject
{
	public Lua_AlraRio_LuaType_UObjectDictionary()
    {
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			AlraRio.LuaType.UObjectDictionary o = new AlraRio.LuaType.UObjectDictionary();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e)
		{
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int GetCount(IntPtr l) {
        try {
            AlraRio.LuaType.UObjectDictionary self = (AlraRio.LuaType.UObjectDictionary)checkSelf(l);
            // The count is pushed as a plain Lua number, and the call returns 1 because it pushes
            // exactly one value.
            System.Int32 ret = self.GetCount();
            pushValue(l, ret);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetAllKeys(IntPtr l) {
        try {
            AlraRio.LuaType.UObjectDictionary self = (AlraRio.LuaType.UObjectDictionary)checkSelf(l);
            // The keys come back as a StringList object rather than a Lua table, so Lua walks them
            // with GetItemCount and GetItem instead of iterating a table.
            AlraRio.LuaType.StringList ret = self.GetAllKeys();
            pushValue(l, ret);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetAllValues(IntPtr l) {
        try {
            AlraRio.LuaType.UObjectDictionary self = (AlraRio.LuaType.UObjectDictionary)checkSelf(l);
            // The values likewise arrive as a UObjectList object, read with that type's
            // GetItemCount and GetItem.
            AlraRio.LuaType.UObjectList ret = self.GetAllValues();
            pushValue(l, ret);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int HasHey(IntPtr l) {
        try {
            AlraRio.LuaType.UObjectDictionary self = (AlraRio.LuaType.UObjectDictionary)checkSelf(l);
            System.String a1;
            // The key is read from slot 2, and the boolean from HasHey is pushed back as a Lua
            // boolean.
            checkType(l, 2, out a1);
            System.Boolean ret = self.HasHey(a1);
            pushValue(l, ret);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetValue(IntPtr l) {
        try {
            AlraRio.LuaType.UObjectDictionary self = (AlraRio.LuaType.UObjectDictionary)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            // Whatever GetValue returns for the key is pushed as is; this wrapper does no
            // missing-key handling of its own.
            UnityEngine.Object ret = self.GetValue(a1);
            pushValue(l, ret);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetValue(IntPtr l) {
        try {
            AlraRio.LuaType.UObjectDictionary self = (AlraRio.LuaType.UObjectDictionary)checkSelf(l);
            System.String a1;
            checkType(l, 2, out a1);
            UnityEngine.Object a2;
            // The value is read as a UnityEngine.Object from slot 3, after the key in slot 2, so
            // Lua calls it as dict:SetValue(key, obj).
            checkType<UnityEngine.Object>(l, 3, out a2);
            self.SetValue(a1, a2);
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
	public static void reg(IntPtr l)
	{
		// Registers the six methods under the full type name; the constructor and the C# type are
		// attached by createTypeMetatable only after every member is added.
		getTypeTable(l,"AlraRio.LuaType.UObjectDictionary");
		addMember(l,GetCount);
		addMember(l,GetAllKeys);
		addMember(l,GetAllValues);
		addMember(l,HasHey);
		addMember(l,GetValue);
		addMember(l,SetValue);
		createTypeMetatable(l,constructor, typeof(AlraRio.LuaType.UObjectDictionary));
	}
}
