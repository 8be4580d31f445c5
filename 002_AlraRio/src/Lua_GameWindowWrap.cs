/*
 * Binds GameWindowWrap's static window and control functions for Lua. Every callback here ends in
 * _s and reads its arguments from slot 1 onward, since there is no instance to skip. Plain values
 * go through checkType, the key code through checkEnum, and Lua tables and functions are passed
 * over as LuaTable and LuaFunction. Most calls take an integer first and several return one; the
 * wrapper passes these integers through untouched. Each callback returns the count of values it
 * pushed, and exceptions become Lua errors with their text.
 */
using System;
using SLua;
using LuaInterface;
using Object = UnityEngine.Object;

public class Lua_GameWindowWrap : LuaObject
{
	public Lua_GameWindowWrap()
    {
    }

	/// <summary>
	/// Creates a GameWindowWrap instance for Lua, although every other callback registered here
	/// calls GameWindowWrap statically.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			GameWindowWrap o = new GameWindowWrap();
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
	public static int AsyncShowWindow_s(IntPtr l) {
        try {
            // Expects two strings, a Lua table and a boolean in slots 1 to 4. The table is handed
            // over as a LuaTable reference, and the integer result is pushed back.
            string a1;
            checkType(l, 1, out a1);
            string a2;
            checkType(l, 2, out a2);
            LuaTable a3;
            checkType(l, 3, out a3);
            Boolean a4;
            checkType(l, 4, out a4);
            System.Int32 ret = GameWindowWrap.AsyncShowWindow(a1, a2, a3, a4);
            pushValue(l, ret);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CloneWidget_s(IntPtr l) {
        try {
            // The overload is chosen by argument count alone. lua_gettop gives the number of
            // values passed, so CloneWidget_s(1, 2, 3) takes the three-integer form and
            // CloneWidget_s(1, 2, 3, true) takes the form with a trailing boolean.
            int count = LuaDLL.lua_gettop(l);

            if (count == 3) {
                System.Int32 a1;
                checkType(l, 1, out a1);
                System.Int32 a2;
                checkType(l, 2, out a2);
                System.Int32 a3;
                checkType(l, 3, out a3);
                System.Int32 ret = GameWindowWrap.CloneWidget(a1, a2, a3);
                pushValue(l, ret);
                return 1;
            }
            else if (count == 4) {
                System.Int32 a1;
                checkType(l, 1, out a1);
                System.Int32 a2;
                checkType(l, 2, out a2);
                System.Int32 a3;
                checkType(l, 3, out a3);
                Boolean a4;
                checkType(l, 4, out a4);
                System.Int32 ret = GameWindowWrap.CloneWidget(a1, a2, a3, a4);
                pushValue(l, ret);
                return 1;
            }
            // Any other count, such as two or five arguments, matches neither overload and raises
            // this Lua error without calling GameWindowWrap.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CloneWidgetFromPrefab_s(IntPtr l) {
        try {
            int count = LuaDLL.lua_gettop(l);

            // With four arguments, slot 3 is read as an AssetReference and slot 4 as a string.
            // With three, slot 3 is the string and no AssetReference is passed. The count alone
            // picks the branch, and types are read only inside it.
            if (count == 4) {
                System.Int32 a1;
                checkType(l, 1, out a1);
                System.Int32 a2;
                checkType(l, 2, out a2);
                AssetReference a3;
                checkType<AssetReference>(l, 3, out a3);
                System.String a4;
                checkType(l, 4, out a4);
                System.Int32 ret = GameWindowWrap.CloneWidgetFromPrefab(a1, a2, a3, a4);
                pushValue(l, ret);
                return 1;
            }
            else if (count == 3) {
                System.Int32 a1;
                checkType(l, 1, out a1);
                System.Int32 a2;
                checkType(l, 2, out a2);
                System.String a3;
                checkType(l, 3, out a3);
                System.Int32 ret = GameWindowWrap.CloneWidgetFromPrefab(a1, a2, a3);
                pushValue(l, ret);
                return 1;
            }
            // Counts other than three or four end here with the same error as CloneWidget_s.
            LuaDLL.luaL_error(l, "No matched override function to call");
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Hide_s(IntPtr l) {
        try {
            // Hide and Show each take one integer from slot 1 and return no values to Lua.
            System.Int32 a1;
            checkType(l, 1, out a1);
            GameWindowWrap.Hide(a1);
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Show_s(IntPtr l) {
        try {
            System.Int32 a1;
            checkType(l, 1, out a1);
            GameWindowWrap.Show(a1);
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Close_s(IntPtr l) {
        try {
            System.Int32 a1;
            checkType(l, 1, out a1);
            Boolean a2;
            // Unlike Hide, Close reads a second, boolean argument, so Lua must pass both values.
            checkType(l, 2, out a2);
            GameWindowWrap.Close(a1, a2);
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetSortingOrder_s(IntPtr l) {
        try {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            // Both integers go straight to SetSortingOrder; nothing is pushed, so Lua gets no
            // return values.
            GameWindowWrap.SetSortingOrder(a1, a2);
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetControlByKey_s(IntPtr l) {
        try {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.String a2;
            checkType(l, 2, out a2);
            // The integer from slot 1 and the string key from slot 2 go to GetControlByKey, and
            // its integer result is pushed as a Lua number.
            System.Int32 ret = GameWindowWrap.GetControlByKey(a1, a2);
            pushValue(l, ret);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetControlChildByKey_s(IntPtr l) {
        try {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            System.String a3;
            checkType(l, 3, out a3);
            // Works like GetControlByKey_s but with an extra integer in slot 2, which moves the
            // key to slot 3.
            System.Int32 ret = GameWindowWrap.GetControlChildByKey(a1, a2, a3);
            pushValue(l, ret);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetControlGameObject_s(IntPtr l) {
        try {
            System.Int32 a1;
            checkType(l, 1, out a1);
            // Pushes the UnityEngine.GameObject itself as a Lua object, unlike the calls that
            // return integers.
            UnityEngine.GameObject ret = GameWindowWrap.GetControlGameObject(a1);
            pushValue(l, ret);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetAssetReference_s(IntPtr l) {
        try {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.String a2;
            checkType(l, 2, out a2);
            // The AssetReference result is pushed as an object. It can be passed back to
            // CloneWidgetFromPrefab_s or SetModalBackgroundTexture_s, which read one with
            // checkType<AssetReference>.
            AssetReference ret = GameWindowWrap.GetAssetReference(a1, a2);
            pushValue(l, ret);
            return 1;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetModalBackgroundTexture_s(IntPtr l) {
        try {
            System.Int32 a1;
            checkType(l, 1, out a1);
            AssetReference a2;
            // Slot 2 holds an AssetReference, such as one returned by GetAssetReference_s, and
            // slot 3 holds a string passed alongside it.
            checkType<AssetReference>(l, 2, out a2);
            System.String a3;
            checkType(l, 3, out a3);
            GameWindowWrap.SetModalBackgroundTexture(a1, a2, a3);
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DestroyControl_s(IntPtr l) {
        try {
            System.Int32 a1;
            checkType(l, 1, out a1);
            System.Int32 a2;
            checkType(l, 2, out a2);
            // Takes two integers and pushes nothing back.
            GameWindowWrap.DestroyControl(a1, a2);
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RegisterTestInput_s(IntPtr l) {
        try {
            System.Int32 a1;
            checkType(l, 1, out a1);
            UnityEngine.KeyCode a2;
            // The key code in slot 2 is read with checkEnum because KeyCode is an enum. Slot 4
            // must be a Lua function, which is passed to RegisterTestInput as a LuaFunction
            // reference.
            checkEnum<UnityEngine.KeyCode>(l, 2, out a2);
            Boolean a3;
            checkType(l, 3, out a3);
            LuaFunction a4;
            checkType(l, 4, out a4);
            GameWindowWrap.RegisterTestInput(a1, a2, a3, a4);
            return 0;
        } catch (System.Exception e) {
            LuaDLL.luaL_error(l, e.ToString());
            return 0;
        }
    }
	public static void reg(IntPtr l)
	{
		// Registers the fourteen static callbacks under the name GameWindowWrap, then attaches
		// constructor and the C# type once every member is in place.
		getTypeTable(l,"GameWindowWrap");
		addMember(l,AsyncShowWindow_s);
		addMember(l,CloneWidget_s);
		addMember(l,CloneWidgetFromPrefab_s);
		addMember(l,Hide_s);
		addMember(l,Show_s);
		addMember(l,Close_s);
		addMember(l,SetSortingOrder_s);
		addMember(l,GetControlByKey_s);
		addMember(l,GetControlChildByKey_s);
		addMember(l,GetControlGameObject_s);
		addMember(l,GetAssetReference_s);
		addMember(l,SetModalBackgroundTexture_s);
		addMember(l,DestroyControl_s);
		addMember(l,RegisterTestInput_s);
		createTypeMetatable(l,constructor, typeof(GameWindowWrap));
	}
}
