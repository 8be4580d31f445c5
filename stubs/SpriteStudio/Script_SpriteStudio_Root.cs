// Stand-in for the SpriteStudio 5 player for Unity, new family (1.3 style): Script_SpriteStudio_Root, Script_SpriteStudio_RootEffect, Script_SpriteStudio_ManagerDraw, with the members the game added.
//
// Our own code, written from the game's callers; the play rules are described in
// Library_SpriteStudio.cs. A material table holds one material per texture and color operation:
// TableMaterial[texture * count of operations + (int)operation].
using System;
using Library_SpriteStudio;
using UnityEngine;

public class Script_SpriteStudio_Root : MonoBehaviour
{
    public enum PlayStyle
    {
        NO_CHANGE = -1,
        NORMAL = 0,
    }

    private static readonly int _CountOperation = Enum.GetValues(typeof(KindColorOperation)).Length;

    public AnimationInformationPlay[] ListInformationPlay;
    public Material[] TableMaterial;
    public Script_SpriteStudio_ManagerDraw InstanceManagerDraw;

    [NonSerialized]
    public FunctionCallBackPlayEnd FunctionPlayEnd;
    [NonSerialized]
    public FunctionCallBackUserData FunctionUserData;

    [NonSerialized]
    private AnimationPlayer _Player;

    private AnimationPlayer Player
    {
        get { return _Player ?? (_Player = new AnimationPlayer()); }
    }

    public int IndexGetAnimation(string name)
    {
        return AnimationPlayer.IndexOf(ListInformationPlay, name);
    }

    public bool AnimationPlay(int indexAnimation, int timesPlay, int frameInitial, float rateTime, PlayStyle kindStylePlay, string labelStart, int frameOffsetStart, string labelEnd, int frameOffsetEnd)
    {
        return Player.Play(ListInformationPlay, indexAnimation, timesPlay, frameInitial, rateTime, labelStart, frameOffsetStart, labelEnd, frameOffsetEnd);
    }

    public bool AnimationCheckPlay()
    {
        return Player.Playing;
    }

    public bool AnimationCheckPause()
    {
        return Player.Paused;
    }

    public bool AnimationPause(bool flagSwitch)
    {
        Player.Paused = flagSwitch;
        return true;
    }

    public int CountGetTextureTableMaterial()
    {
        return TableMaterial == null ? 0 : TableMaterial.Length / _CountOperation;
    }

    public Material MaterialGet(int indexTexture, KindColorOperation operation)
    {
        return SpriteStudioMaterialTable.Get(TableMaterial, _CountOperation, indexTexture, (int)operation);
    }

    public bool TextureChangeTableMaterial(int indexTexture, Texture texture)
    {
        return SpriteStudioMaterialTable.ChangeTexture(TableMaterial, _CountOperation, indexTexture, texture);
    }

    void LateUpdate()
    {
        AnimationPlayer player = Player;
        if (!player.Step(Time.deltaTime, UserData))
        {
            return;
        }
        FunctionCallBackPlayEnd callback = FunctionPlayEnd;
        FunctionPlayEnd = null;
        if (callback != null && !callback(this, gameObject))
        {
            Destroy(gameObject);
        }
    }

    private void UserData(AnimationInformationPlay.UserDataKey key, int frame)
    {
        FunctionCallBackUserData callback = FunctionUserData;
        if (callback != null)
        {
            var data = new Data.AttributeUserData { Text = key.Text ?? string.Empty };
            callback(this, string.IsNullOrEmpty(key.PartsName) ? name : key.PartsName, 0, Player.Index, frame, key.Frame, data, false);
        }
    }
}

/// <summary>
/// An effect root: only its material table is used by the game.
/// </summary>
public class Script_SpriteStudio_RootEffect : MonoBehaviour
{
    private static readonly int _CountOperation = Enum.GetValues(typeof(KindColorOperationEffect)).Length;

    public Material[] TableMaterial;

    public int TextureGetCount()
    {
        return TableMaterial == null ? 0 : TableMaterial.Length / _CountOperation;
    }

    public Material MaterialGet(int indexTexture, KindColorOperationEffect operation)
    {
        return SpriteStudioMaterialTable.Get(TableMaterial, _CountOperation, indexTexture, (int)operation);
    }

    public bool TextureChange(int indexTexture, Texture texture)
    {
        return SpriteStudioMaterialTable.ChangeTexture(TableMaterial, _CountOperation, indexTexture, texture);
    }
}

/// <summary>
/// The draw manager the roots name; the game sets the render queue it draws them at.
/// </summary>
public class Script_SpriteStudio_ManagerDraw : MonoBehaviour
{
    public ManagerDraw.KindDrawQueue KindRenderQueueBase = ManagerDraw.KindDrawQueue.SHADER_SETTING;
    public int OffsetDrawQueue;

    public void Clear()
    {
    }
}

internal static class SpriteStudioMaterialTable
{
    internal static Material Get(Material[] table, int countOperation, int indexTexture, int operation)
    {
        int i = indexTexture * countOperation + operation;
        return table == null || indexTexture < 0 || i >= table.Length ? null : table[i];
    }

    /// <summary>
    /// Gives every operation's material of that texture a copy (same name) using the texture; the
    /// shared source materials stay untouched.
    /// </summary>
    internal static bool ChangeTexture(Material[] table, int countOperation, int indexTexture, Texture texture)
    {
        if (table == null || indexTexture < 0 || (indexTexture + 1) * countOperation > table.Length)
        {
            return false;
        }
        for (int op = 0; op < countOperation; op++)
        {
            int i = indexTexture * countOperation + op;
            Material source = table[i];
            if (source != null)
            {
                var m = new Material(source);
                m.name = source.name;
                m.mainTexture = texture;
                table[i] = m;
            }
        }
        return true;
    }
}
