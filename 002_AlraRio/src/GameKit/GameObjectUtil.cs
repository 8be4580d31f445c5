using UnityEngine;

namespace GameKit
{
    /// <summary>
    /// Creating and re-parenting objects under a parent with their local transform reset.
    /// </summary>
    public static class GameObjectUtil
    {
        /// <summary>
        /// A copy of prefab under parent at its origin (position 0, no rotation, scale 1), on the
        /// parent's layer, with the prefab's own active state. A null parent leaves it at the root.
        /// </summary>
        public static GameObject CreateGameObject(GameObject prefab, GameObject parent)
        {
            var go = (GameObject)Object.Instantiate(prefab);
            // The copy is named after the prefab, without the "(Clone)" Instantiate adds.
            go.name = prefab.name;
            BelongToParentGameObject(go, parent);
            return go;
        }

        /// <summary>
        /// As above, then activated or deactivated; templates are often kept inactive in the
        /// prefab they are copied from.
        /// </summary>
        public static GameObject CreateGameObject(GameObject prefab, GameObject parent, bool active)
        {
            var go = CreateGameObject(prefab, parent);
            go.SetActive(active);
            return go;
        }

        /// <summary>
        /// A new empty object under parent, reset as above.
        /// </summary>
        public static GameObject CreateGameObject(GameObject parent, string name)
        {
            var go = new GameObject(name);
            BelongToParentGameObject(go, parent);
            return go;
        }

        /// <summary>
        /// A new object under parent carrying a T, which is returned.
        /// </summary>
        public static T CreateGameObject<T>(GameObject parent, string name) where T : Component
        {
            var go = CreateGameObject(parent, name);
            return go.AddComponent<T>();
        }

        /// <summary>
        /// Moves child under parent and resets its local transform; it takes the parent's layer.
        /// </summary>
        public static void BelongToParentGameObject(GameObject child, GameObject parent)
        {
            Transform t = child.transform;
            if (parent != null)
            {
                t.parent = parent.transform;
                child.layer = parent.layer;
            }
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
        }

        /// <summary>
        /// Every T on go and its descendants, inactive ones included. A null object gives none.
        /// </summary>
        public static T[] GetComponentsInChildren<T>(GameObject go) where T : Component
        {
            if (go == null)
            {
                return new T[0];
            }
            return go.GetComponentsInChildren<T>(true);
        }
    }
}
