/*
 * Holds one equipment category, hair or body, for a Live2DModel. A load coroutine runs on the
 * owner, prepares one byte slot per part and marks the category ready. SetAvatarPart then attaches
 * every non-empty part to the model and binds the category's texture to its slot. The owner checks
 * IsLoading so it rebuilds only after the load finishes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using live2d;

public class Live2DPartsCategory
{
    private Texture2D texture;
    private byte[][] partsDatas;
    private string partEquipName;
    private bool isNull = true;
    public bool IsNull
    {
        get
        {
            return isNull;
        }
    }

    private bool resourceReady;
    public bool IsResourceReady
    {
        get
        {
            return resourceReady;
        }
    }   // 리소스가 로드되었는지 유무

    /// <summary>
    /// True from the start of a load until it marks ready; false before any load has started.
    /// </summary>
    public bool IsLoading
    {
        get
        {
            return !isNull && !resourceReady;
        }
    }

    private Live2DModel owner;

    public Live2DPartsCategory(Live2DModel _owner)
    {
        owner = _owner;
    }

    public static string[] hairPartNames = new string[] { "hair_front", "hair_side", "hair_back" };
    public static string[] bodyPartNames = new string[] { "body", "arm_l_a", "arm_r_a", "arm_l_b", "arm_r_b" };

    public void AsyncLoadHair()
    {
        // Hair uses texture slot 1 and body slot 2, leaving slot 0 for the main texture.
        textureIndex = 1;
        owner.StartCoroutine(CoroutineLoadParts(hairPartNames, "hair", owner.HairEquipName));
    }
    public void AsyncLoadBody()
    {
        textureIndex = 2;
        owner.StartCoroutine(CoroutineLoadParts(bodyPartNames, "body", owner.BodyEquipName));
    }

    string[] partNames;
    int textureIndex;
    IEnumerator CoroutineLoadParts(string[] _partNames, string partCategoryName, string _partEquipName)
    {
        isNull = false;
        resourceReady = false;
        partEquipName = _partEquipName;
        partNames = _partNames;
        // Each slot starts null; SetAvatarPart skips null or empty entries.
        partsDatas = new byte[_partNames.Length][];

        resourceReady = true;
        yield return null;
    }
    public void SetAvatarPart(Live2DModelUnity model)
    {
        if (isNull || !resourceReady)
        {
            return;
        }
        for (int i = 0; i < partsDatas.Length; ++i)
        {
            var partsData = partsDatas[i];
            if (partsData != null && partsData.Length > 0)
            {
                var avatarPart = AvatarPartsItem.loadAvatarParts(partsData);
                avatarPart.setTextureIndex(0, textureIndex);
                if (avatarPart.getTextureCount() > 1)
                {
                    // A part's second texture points at slot 0, the main texture.
                    avatarPart.setTextureIndex(1, 0);
                }
                // Part ids are built from the part name, e.g. hair_front becomes
                // PARTS_01_HAIR_FRONT_001.
                model.setAvatarParts("PARTS_01_" + partNames[i].ToUpper() + "_001", avatarPart);
            }
        }
        model.setTexture(textureIndex, texture);
    }

}
