/*
 * Lets Lua play or stop a movie control and pass a Lua function to run when playback completes.
 */
using SLua;
using UnityEngine;

[CustomLuaClass]
public class GKUIMovieWrap
{
    public static void Play(int wndHandle, int ctrlHandle, bool canInputCancel, LuaFunction completionFunc)
    {
        var ctr = GameWindow.GetWindowControl<GKUIMovie>(wndHandle, ctrlHandle);
        if (ctr == null)
        {
            return;
        }
        ctr.Play(canInputCancel, () =>
            {
                // The null check runs at completion, so Play works without a callback. If the
                // control is missing, nothing plays and the callback never runs.
                if (completionFunc != null)
                {
                    completionFunc.call();
                }
            });
    }

    public static void Stop(int wndHandle, int ctrlHandle)
    {
        var ctr = GameWindow.GetWindowControl<GKUIMovie>(wndHandle, ctrlHandle);
        if (ctr == null)
        {
            return;
        }
        ctr.Stop();
    }
}
