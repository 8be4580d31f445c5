/*
 * Lets Lua recompute the bounds of a SchoolScrollView control or set its horizontal and vertical
 * bound edges. Each call does nothing when the handles resolve to no such component.
 */
using SLua;
using Library_SpriteStudio;

[CustomLuaClass]
public class SchoolScrollViewWrap
{
    public SchoolScrollViewWrap()
    {

    }

    /// <summary>
    /// The Lua-facing name keeps the component's method spelling, so scripts must call
    /// ReCalculateBuounds exactly as written.
    /// </summary>
    public static void ReCalculateBuounds(int wndHandle, int ctrlHandle)
    {
        SchoolScrollView scrollView = GameWindow.GetWindowControl<SchoolScrollView>(wndHandle, ctrlHandle);
        if (scrollView == null)
        {
            return;
        }

        scrollView.ReCalculateBuounds();
    }

    public static void SetBoundsWidth(int wndHandle, int ctrlHandle, float left, float right)
    {
        SchoolScrollView scrollView = GameWindow.GetWindowControl<SchoolScrollView>(wndHandle, ctrlHandle);
        if (scrollView == null)
        {
            return;
        }

        scrollView.SetBoundsWidth(left, right);
    }

    public static void SetBoundsHeight(int wndHandle, int ctrlHandle, float top, float bottom)
    {
        SchoolScrollView scrollView = GameWindow.GetWindowControl<SchoolScrollView>(wndHandle, ctrlHandle);
        if (scrollView == null)
        {
            return;
        }

        scrollView.SetBoundsHeight(top, bottom);
    }
}
