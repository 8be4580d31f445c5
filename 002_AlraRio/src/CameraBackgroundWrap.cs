using System.Collections.Generic;
using UnityEngine;
using SLua;

/// <summary>
/// Shows a device camera as the texture of a UITexture control (wndHandle, ctrlHandle): Play
/// starts the current camera on it, Switch moves to the next camera and Stop gives the control
/// its texture back. With no camera on the device every call does nothing and IsInit stays false.
/// </summary>
[CustomLuaClass]
public class CameraBackgroundWrap
{
    /// <summary>
    /// The UI sound PlaySE plays, from the UI bundle AudioManager was given.
    /// </summary>
    public const string ShutterSoundName = "camera_shutter";

    private class CameraState
    {
        public UITexture Texture;
        public Texture OriginalTexture;
        public WebCamTexture WebCam;
    }

    private static readonly Dictionary<GameObject, CameraState> _States = new Dictionary<GameObject, CameraState>();
    private static int _DeviceIndex = 0;

    public CameraBackgroundWrap()
    {
    }

    public static int DevicesCount()
    {
        WebCamDevice[] devices = WebCamTexture.devices;
        return devices == null ? 0 : devices.Length;
    }

    /// <summary>
    /// Calls callback(granted) at once; the camera can be used when the device has one.
    /// </summary>
    public static void CheckPermission(LuaFunction callback)
    {
        if (callback != null)
        {
            callback.call(DevicesCount() > 0);
        }
    }

    public static void PlaySE()
    {
        AudioManager.PlaySE(ShutterSoundName);
    }

    /// <summary>
    /// True while a camera is showing on the control.
    /// </summary>
    public static bool IsInit(int wndHandle, int ctrlHandle)
    {
        CameraState state = GetState(wndHandle, ctrlHandle);
        return state != null && state.WebCam != null && state.WebCam.isPlaying;
    }

    /// <summary>
    /// Moves to the next camera (front and back on a phone); a camera showing on the control is
    /// restarted with it.
    /// </summary>
    public static void SwitchCamera(int wndHandle, int ctrlHandle)
    {
        int count = DevicesCount();
        if (count == 0)
        {
            return;
        }
        _DeviceIndex = (_DeviceIndex + 1) % count;
        if (IsInit(wndHandle, ctrlHandle))
        {
            StopCamera(wndHandle, ctrlHandle);
            PlayCamera(wndHandle, ctrlHandle);
        }
    }

    public static void PlayCamera(int wndHandle, int ctrlHandle)
    {
        int count = DevicesCount();
        if (count == 0)
        {
            return;
        }
        var texture = GameWindow.GetWindowControl<UITexture>(wndHandle, ctrlHandle);
        if (texture == null)
        {
            return;
        }
        CameraState state;
        if (!_States.TryGetValue(texture.gameObject, out state))
        {
            state = new CameraState();
            state.Texture = texture;
            state.OriginalTexture = texture.mainTexture;
            _States.Add(texture.gameObject, state);
        }
        if (state.WebCam == null)
        {
            if (_DeviceIndex >= count)
            {
                _DeviceIndex = 0;
            }
            state.WebCam = new WebCamTexture(WebCamTexture.devices[_DeviceIndex].name);
        }
        texture.mainTexture = state.WebCam;
        state.WebCam.Play();
    }

    public static void StopCamera(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        CameraState state;
        if (go == null || !_States.TryGetValue(go, out state))
        {
            return;
        }
        _States.Remove(go);
        if (state.WebCam != null)
        {
            state.WebCam.Stop();
        }
        if (state.Texture != null)
        {
            state.Texture.mainTexture = state.OriginalTexture;
        }
    }

    private static CameraState GetState(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        CameraState state;
        if (go == null || !_States.TryGetValue(go, out state))
        {
            return null;
        }
        return state;
    }
}
