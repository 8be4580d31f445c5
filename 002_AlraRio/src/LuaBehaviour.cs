/*
 * Forwards Unity lifecycle calls and UI events to functions of the same name in a bound Lua table,
 * passing the table as the first argument. BindLuaClass stores the table and calls its
 * SetGameObject and SetBehaviour. It must run before Start, because CallMethod indexes the stored
 * table with no null check.
 */
using SLua;
using System;
using UnityEngine;

public class LuaBehaviour : MonoBehaviour
{
    public string luaClassName;
    private LuaTable luaClassIntance;

    public void BindLuaClass(LuaTable luaTable, string className)
    {
        this.luaClassIntance = luaTable;
        this.luaClassName = className;
        (luaTable["SetGameObject"] as LuaFunction).call(luaTable, gameObject);
        (luaTable["SetBehaviour"] as LuaFunction).call(luaTable, this);
    }

    public LuaTable GetLuaClass()
    {
        return this.luaClassIntance;
    }

    public string GetLuaClassName()
    {
        return this.luaClassName;
    }

    public void Awake()
    {
    }

    private void Start()
    {
        CallMethod("Start");
    }

    private void Update()
    {
        CallMethod("Update");
    }

    public void OnClick()
    {
        CallMethod("OnClick");
    }

    public void OnDoubleClick()
    {
        CallMethod("OnDoubleClick");
    }

    public void OnHover(bool isOver)
    {
        CallMethod("OnHover", isOver);
    }

    public void OnPress(bool isPressed)
    {
        CallMethod("OnPress", isPressed);
    }

    public bool OnDragDropEnd(GameObject go, string DataKey)
    {
        // A missing handler, or one that returns nil, counts as true.
        object ress = CallMethod("OnDragDropEnd", go, DataKey);
        if (ress == null)
        {
            return true;
        }
        else
        {
            return (bool)ress;
        }
    }

    private void OnDestroy()
    {
        CallMethod("OnDestroy");
    }

    public void DestroySelf()
    {
        UnityEngine.Object.Destroy(this);
    }

    /// <summary>
    /// A function the table lacks is skipped and yields null. Otherwise the call gets the table as
    /// self, followed by args.
    /// </summary>
    public object CallMethod(string funcName, params object[] args)
    {
        if (luaClassIntance[funcName] != null)
        {
            return (luaClassIntance[funcName] as LuaFunction).call(luaClassIntance, args);
        }

        return null;
    }
}
