/*
 * Audio layers for Lua: BGM 0, SE 1, Voice 2.
 */
using UnityEngine;

[CustomLuaClass]
public enum AudioLayerType
{
    BGM = 0,
    SE,
    Voice,
}
