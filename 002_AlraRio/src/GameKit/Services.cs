/*
 * Gives MonoBehaviour types one lazily found or created instance each. SingletonGameObject<T>
 * caches the first T found in the scene, or else makes a GameObject named after T and adds one.
 * Service<T> returns that same instance but first moves it under the Services object, grouping
 * services in the hierarchy.
 */
using UnityEngine;

namespace GameKit {
    public abstract class Service<T> : SingletonGameObject<T> where T: MonoBehaviour
    {
        protected Service() { }
        public static new T SharedInstance 
        {
            get {
                T t = SingletonGameObject<T>.getInstance();
                t.transform.parent = Services.SharedInstance.gameObject.transform;
                return t;
            }
        }
    }
}

public class Services : SingletonGameObject<Services>
{

}

/// <summary>
/// 游戏内Service的基类
/// </summary>
/// <typeparam name="T"></typeparam>
public class SingletonGameObject<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T SharedInstance
    {
        get 
        {
            T t = SingletonGameObject<T>.getInstance();
            return t;
        }
    }

    protected static T getInstance()
    {
        // Unity treats a destroyed object as null here, so a destroyed instance is looked up or
        // created again.
        if (instance == null)
        {
            instance = UnityEngine.Object.FindObjectOfType<T>();
        }
        if (instance == null)
        {
            GameObject go = new GameObject(typeof(T).Name);
            instance = go.AddComponent<T>();
        }
        return instance;
    }
}
