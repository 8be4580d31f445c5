/*
 * Keeps at most one shade object, instantiated from a cached prefab under a given UI root and
 * destroyed by Hide. Show stores the requested size on the instance, and Start copies it into the
 * height of both side textures.
 */
using UnityEngine;

public class BottomLayerShade : MonoBehaviour
{
    public UITexture texLeft;
    public UITexture texRight;

    private int width;

    private static GameObject goShadeInstance;
    private static GameObject prefab;

    public static void Show(Transform uiRoot, int width)
    {
        // While a shade exists, a repeated Show is ignored along with its width. Hide must run
        // first for a new width to take effect.
        if (goShadeInstance != null)
        {
            return;
        }

        if (prefab == null)
        {
            prefab = Resources.Load<GameObject>("UI/BottomLayerShade");
        }

        goShadeInstance = GameObject.Instantiate(prefab);
        goShadeInstance.transform.parent = uiRoot;
        goShadeInstance.transform.position = Vector3.zero;
        goShadeInstance.transform.localScale = Vector3.one;
        goShadeInstance.transform.rotation = Quaternion.identity;

        BottomLayerShade shade = goShadeInstance.GetComponent<BottomLayerShade>();
        // This is set right after instantiation and before Start runs, so Start sees the value.
        shade.width = width;
    }

    public static void Hide()
    {
        if (goShadeInstance == null)
        {
            return;
        }

        NGUITools.Destroy(goShadeInstance);
        goShadeInstance = null;
    }

    private void Start()
    {
        texLeft.height = width;
        texRight.height = width;
    }
}
