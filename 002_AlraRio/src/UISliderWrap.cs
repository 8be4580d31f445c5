/*
 * Creates a UISlider as a child control in a window for Lua, using the generic CreateAsChild from
 * its base wrapper.
 */
using System;
using UnityEngine;
using SLua;
using Double = System.Double;
using LuaInterface;

[CustomLuaClass]
public class UISliderWrap : UIProgressBarWrap
{
    #region Method Wraps
    public static int CreateAsChild(int wndHandle, int parentHandle, string ctrlName)
    {
        return CreateAsChild<UISlider>(wndHandle, parentHandle, ctrlName);
    }
    #endregion

}
