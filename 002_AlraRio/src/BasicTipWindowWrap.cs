/*
 * Exposes the tip dialog to Lua: Show forwards its arguments to BasicTipWindow.ShowDialog, and the
 * other two methods report whether any dialog is open and how many are open.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class BasicTipWindowWrap
{
    public static void Show(BasicTipWindowType windowType, string content, string title, string okLabel, string cancelLabel, LuaFunction okFunc, LuaFunction cancelFunc)
    {
        // Either Lua callback may be nil; a missing one makes that button do nothing.
        BasicTipWindow.ShowDialog(windowType, content, title, okLabel, cancelLabel, () =>
            {
                if (okFunc != null)
                {
                    okFunc.call();
                }
            }, () =>
            {
                if (cancelFunc != null)
                {
                    cancelFunc.call();
                }
            });
    }

    public static bool IsOpened()
    {
        return BasicTipWindow.hasAnyOpenDialog;
    }

    public static int GetOpenedWindowCount()
    {
        return BasicTipWindow.OpenedWindowCount;
    }
}
