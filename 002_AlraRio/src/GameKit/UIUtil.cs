/*
 * Null-checked helpers for NGUI labels and game objects: each sets text or active state only when
 * the target exists and returns whether it did. The int overload and the MonoBehaviour overload
 * forward to the string and GameObject versions.
 */
using UnityEngine;

namespace GameKit
{
    public static class UIUtil
    {
        public static bool TrySetText(UILabel label, string text)
        {
            if (label == null) return false;
            label.text = text;
            return true;
        }
        
        public static bool TrySetText(UILabel label, int number)
        {
            return TrySetText(label, number.ToString());
        }
        
        public static bool TrySetActive(GameObject gameObject, bool isActive)
        {
            if (gameObject == null) return false;
            gameObject.SetActive(isActive);
            return true;   
        }

        public static bool TrySetActive(MonoBehaviour behaviour, bool isActive)
        {
            if (behaviour == null) return false;
            return TrySetActive(behaviour.gameObject, isActive);
        }
    }
}
