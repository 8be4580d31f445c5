/*
 * Keeps one shared instance of any class with a public parameterless constructor, created on the
 * first SharedInstance read and held in a static field afterwards.
 */
using UnityEngine;

namespace GameKit
{
    public class SingletonInstance<T> where T : class, new()
    {
        private static T instance;

        public static T SharedInstance
        {
            get
            {
                T t = SingletonInstance<T>.getInstance();
                return t;
            }
        }

        protected static T getInstance()
        {
            if (System.Object.Equals(null, instance))
            {
                instance = new T();
            }
            return instance;
        }
    }
}
