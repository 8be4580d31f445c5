/*
 * Gives Lua a list of Unity objects shaped like the string list binding. constructor creates an
 * empty list, AddItem appends, and GetItemCount and GetItem read items back. The list sits in
 * stack slot 1 and the item or index in slot 2. Each callback returns how many values it pushed
 * and reports exceptions as Lua errors.
 */
using System;
using SLua;
using LuaInterface;
using Object = UnityEngine.Object;

public class Lua_AlraRio_LuaType_UObjectList : LuaObject
{
	public Lua_AlraRio_LuaType_UObjectList()
    {
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			AlraRio.LuaType.UObjectList o = new AlraRio.LuaType.UObjectList();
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
	public static int AddItem(IntPtr l) {
        try {
            AlraRio.LuaType.UObjectList self = (AlraRio.LuaType.UObjectList)checkSelf(l);
            UnityEngine.Object a1;
            // The item is read with the generic checkType for UnityEngine.Object, which is the
            // parameter type passed to AddItem.
            checkType<UnityEngine.Object>(l, 2, out a1);
            self.AddItem(a1);
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetItemCount(IntPtr l) {
        try {
            AlraRio.LuaType.UObjectList self = (AlraRio.LuaType.UObjectList)checkSelf(l);
            // The count is pushed as a Lua number, which scripts can use to bound their calls to
            // GetItem.
            System.Int32 ret = self.GetItemCount();
            pushValue(l, ret);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetItem(IntPtr l) {
        try {
            AlraRio.LuaType.UObjectList self = (AlraRio.LuaType.UObjectList)checkSelf(l);
            System.Int32 a1;
            checkType(l, 2, out a1);
            // Pushes the stored object back to Lua; the dictionary binding's GetAllValues returns
            // lists of this type.
            UnityEngine.Object ret = self.GetItem(a1);
            pushValue(l, ret);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
	public static void reg(IntPtr l)
	{
		// Registers the three members first, then attaches constructor and the UObjectList type.
		getTypeTable(l,"AlraRio.LuaType.UObjectList");
		addMember(l,AddItem);
		addMember(l,GetItemCount);
		addMember(l,GetItem);
		createTypeMetatable(l,constructor, typeof(AlraRio.LuaType.UObjectList));
	}
}
