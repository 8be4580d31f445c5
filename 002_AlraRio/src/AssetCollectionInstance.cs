/*
 * Loads the assets named by parallel key and path lists and maps each key to its loaded
 * AssetReference. AsyncLoad pairs keys with paths by index and queues each complete pair, and each
 * load callback stores its result under that pair's key. GetAssetReference reads from that map.
 * Clear drops the map and the queue, and any later callbacks are then ignored.
 */
using System;
using System.Collections.Generic;

public class AssetCollectionInstance
{
    private List<string> assetRefKeys;
    private List<string> assetRefPath;
    private AssetLoadQueue _LoadQueue;
    private Dictionary<string, AssetReference> _AssetRefMap = new Dictionary<string, AssetReference>();

    public AssetCollectionInstance(List<string> refKeys, List<string> refPaths) {
        assetRefKeys = refKeys;
        assetRefPath = refPaths;
    }

    public AssetReference GetAssetReference(string keyName) {
        AssetReference assetRef;
        _AssetRefMap.TryGetValue(keyName, out assetRef);
        return assetRef;
    }

    public void AsyncLoad(Action callback) {
        if (_LoadQueue != null) {
            _LoadQueue.Clear();
        } else {
            _LoadQueue = new AssetLoadQueue();
        }

        // The two lists are paired only up to the shorter length, so keys a,b,c with paths p,q
        // load only (a,p) and (b,q).
        int maxCount = Math.Min(assetRefKeys.Count, assetRefPath.Count);
        for (int index = 0; index < maxCount; index++) {
            string keyName = assetRefKeys[index]; 
            string path = assetRefPath[index];
            if (string.IsNullOrEmpty(keyName) || string.IsNullOrEmpty(path)) {
                // 跳过
                continue;
            }
            // 登记到加载队列中
            _LoadQueue.Add(path, AssetResourceType.Unknown, 
                (AssetReference assetRef) => {
                    // keyName is declared inside the loop body, so each callback captures its own
                    // key.
                    AddAssetRef(keyName, assetRef);
                }
            );
        }

        _LoadQueue.AsyncLoadAll(callback);
    }

    private void AddAssetRef(string keyName, AssetReference assetRef) {
        if (_AssetRefMap != null) {
            assetRef.UnloadRawData();
            _AssetRefMap[keyName] = assetRef;
        } // else 已经清理，忽略
    }

    public void Clear() {
        if (_AssetRefMap != null) {
            _AssetRefMap.Clear();
            _AssetRefMap = null;
        }

        if (_LoadQueue != null) {
            _LoadQueue.Clear();
            _LoadQueue = null;
        }
    }
}
