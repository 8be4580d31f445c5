/*
 * Lets Lua collapse or expand a tree node control and remove a node from its tree.
 */
using UnityEngine;

[CustomLuaClass]
public class GKUICustomTreeNodeWrap
{
    //设置节点折叠状态
    public static void SetCollapsed(int wndHandle, int ctrlHandle, bool collapse, bool animated)
    {
        var ctr = GameWindow.GetWindowControl<GKUICustomTreeNode>(wndHandle, ctrlHandle);
        if (ctr != null)
        {
            ctr.SetCollapsed(collapse, animated);
        }
    }
    //删除当前节点
    public static void RemoveMyself(int wndHandle, int ctrlHandle, bool animate)
    {
        var gameWindow = GameWindow.GetGameWindow(wndHandle);
        var ctr = GameWindow.GetWindowControl<GKUICustomTreeNode>(wndHandle, ctrlHandle);
        if (gameWindow != null && ctr != null && ctr.ParentNode != null)
        {
            // Removal unregisters the handle from the window, detaches the object from its parent
            // transform, has the parent node drop it, then destroys it. Nodes without a parent
            // node are left untouched.
            var go = gameWindow.RemoveObject(ctrlHandle);
            go.transform.parent = null;
            ctr.ParentNode.RemoveChildNode(ctr, animate);
            Util.DestroyGameObject(go);
        }
    }
}
