/*
 * Forwards named events to the Lua function DispatcherEvent4C in the table simpleIocManager, which
 * is looked up on first use and cached in a static.
 */
using SLua;

public class SimpleIocManager
{
    static LuaFunction S_LuaDispatcher;

    static LuaFunction LuaDisapcther
    {
        get
        {
            if (S_LuaDispatcher == null)
            {
                var t = AppMain.LuaServer.luaState.getTable("simpleIocManager");
                S_LuaDispatcher = (LuaFunction)t["DispatcherEvent4C"];
            }
            return S_LuaDispatcher;
        }
    }

    public static void DispatcherEvent(string evt, params object[] list)
    {
        if (list == null)
        {
            LuaDisapcther.call(evt);
        }
        else
        {
            // The event name goes first, so ("open", 1, 2) becomes call("open", 1, 2).
            var p = new object[list.Length + 1];
            p[0] = evt;
            System.Array.Copy(list, 0, p, 1, list.Length);
            LuaDisapcther.call(p);
        }
    }
}
