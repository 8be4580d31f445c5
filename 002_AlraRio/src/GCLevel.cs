/*
 * Levels for Lua: None -1, Trivial 0, Medium 1, Heavy 2.
 */
using UnityEngine;

[CustomLuaClass]
public enum GCLevel
{
    None = -1,
    Trivial = 0,
    Medium,
    Heavy
}
