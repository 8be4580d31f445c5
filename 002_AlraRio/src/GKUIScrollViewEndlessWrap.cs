/*
 * Adds endless-list hooks for Lua on top of the GKUIScrollViewWrap methods this class inherits.
 * Each method fetches a GKUIScrollView control and acts only when its ExScrollView is an
 * EX_ScrollViewEndless with a wrap content; other scroll views are skipped without notice. Lua can
 * register the item-initialisation callback and set the index range the wrap content fills.
 */
using SLua;
using UnityEngine;

[CustomLuaClass]
public class GKUIScrollViewEndlessWrap : GKUIScrollViewWrap
{
    //列表初始化回调
    public static void SetInitializeItemCallback(int wndHandle, int ctrlHandle, LuaFunction luaFunction)
    {
        var ctr = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
        if (ctr == null)
        {
            return;
        }
        var exCtr = ctr.ExScrollView as EX_ScrollViewEndless;
        if (exCtr != null)
        {
            //坑警告，因为发现lua无法绑定委托到c#后初始化数据，只能采用这种方式来
            //转调一下了
            exCtr.InitItemCallback = luaFunction;
            var iwrap = exCtr.WrapContent;
            if (iwrap != null)
            {
                // Replaces any existing onInitializeItem delegate. The GameObject argument is
                // dropped, so Lua receives only itemIndex and realIndex.
                iwrap.onInitializeItem = 
                (GameObject go, int itemIndex, int realIndex) =>
                {
                    luaFunction.call(itemIndex, realIndex);
                };
            }
        }
    }

    /// <summary>
    /// 设置最大的范围
    /// </summary>
    public static void SetMaxIndex(int wndHandle, int ctrlHandle, int maxIndex)
    {
        var ctr = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
        if (ctr == null)
        {
            return;
        }
        var exCtr = ctr.ExScrollView as EX_ScrollViewEndless;
        if (exCtr != null)
        {
            var iwrap = exCtr.WrapContent;
            if (iwrap != null)
            {
                iwrap.maxIndex = maxIndex;
                // UnableOverRangeItems is called right after each bound is assigned, and
                // SetMinIndex follows the same order.
                iwrap.UnableOverRangeItems();
            }
        }
    }

    /// <summary>
    /// 设置最小的范围
    /// </summary>
	public static void SetMinIndex(int wndHandle, int ctrlHandle, int minIndex)
    {
        var ctr = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
        if (ctr == null)
        {
            return;
        }
        var exCtr = ctr.ExScrollView as EX_ScrollViewEndless;
        if (exCtr != null)
        {
            var iwrap = exCtr.WrapContent;
            if (iwrap != null)
            {
                iwrap.minIndex = minIndex;
                iwrap.UnableOverRangeItems();
            }
        }
    }
}
