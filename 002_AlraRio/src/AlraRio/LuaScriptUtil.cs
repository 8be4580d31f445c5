/*
 * Adds to an NGUI delegate list a callback that calls the Lua function with no arguments.
 */
using SLua;
using System.Collections.Generic;
using UnityEngine;

namespace AlraRio
{
    public class LuaScriptUtil
    {
        public static void Add_NGUI_Delegate(List<EventDelegate> list, LuaFunction func)
        {
            EventDelegate.Add(list, () => {
                func.call();
            });
        }
    }
}
