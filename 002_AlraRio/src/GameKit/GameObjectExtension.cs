using System.Runtime.CompilerServices;
using UnityEngine;

namespace GameKit
{
    /// <summary>
    /// A string index per object (AudioManager keeps the key of the sound an audio source plays
    /// there). It lives beside the object, not in it, so copies made by Instantiate start empty.
    /// </summary>
    public static class GameObjectExtension
    {
        private class IndexHolder
        {
            public string Index = string.Empty;
        }

        private static readonly ConditionalWeakTable<GameObject, IndexHolder> _Indices = new ConditionalWeakTable<GameObject, IndexHolder>();

        /// <summary>
        /// Null is stored as "".
        /// </summary>
        public static void SetIndex(this GameObject go, string index)
        {
            _Indices.GetOrCreateValue(go).Index = index ?? string.Empty;
        }

        /// <summary>
        /// "" until SetIndex is called.
        /// </summary>
        public static string GetIndex(this GameObject go)
        {
            IndexHolder holder;
            if (_Indices.TryGetValue(go, out holder))
            {
                return holder.Index;
            }
            return string.Empty;
        }
    }
}
