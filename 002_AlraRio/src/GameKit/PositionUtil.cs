using UnityEngine;

namespace GameKit
{
    public static class PositionUtil
    {
        /// <summary>
        /// A world position in the local space of space, i.e. the localPosition a child of space
        /// needs to sit at that world position.
        /// </summary>
        public static Vector3 ConvertPositionWorldToLocal(Vector3 worldPosition, GameObject space)
        {
            return space.transform.InverseTransformPoint(worldPosition);
        }
    }
}
