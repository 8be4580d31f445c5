/*
 * Lets Lua rebuild a tree control and get a window handle for its root node.
 */
using UnityEngine;

[CustomLuaClass]
public class GKUICustomTreeWrap
{
    //重新创建Tree
    public static void RebuildTree(int wndHandle, int ctrlHandle)
    {
        var ctr = GameWindow.GetWindowControl<GKUICustomTree>(wndHandle, ctrlHandle);
        if (ctr != null)
        {
            ctr.RebuildTree();
        }
    }
    //获取根结点
    public static int GetRootNode(int wndHandle, int ctrlHandle)
    {
        var gameWindow = GameWindow.GetGameWindow(wndHandle);
        if (gameWindow == null)
        {
            return -1;
        }
        var ctr = GameWindow.GetWindowControl<GKUICustomTree>(wndHandle, ctrlHandle);
        if (ctr == null)
        {
            return -1;
        }
        // Each call registers the root's GameObject with the window through AddObject and returns
        // that handle. -1 means the window or the tree was not found.
        return gameWindow.AddObject(ctr.RootNode.gameObject);
    }
}
