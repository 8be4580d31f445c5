/*
 * Holds inspector-edited parallel key and path lists; CreateInstance hands both lists to a new
 * AssetCollectionInstance.
 */
using UnityEngine;
using System.Collections.Generic;

public class AssetCollection : MonoBehaviour
{
    [SerializeField]
    public List<string> assetRefKeys;

    [SerializeField]
    public List<string> assetRefPath;

    public AssetCollectionInstance CreateInstance() {
        return new AssetCollectionInstance(assetRefKeys, assetRefPath);
    }
}
