/*
 * Declares a Lua-exposed class with no members.
 */
using UnityEngine;

[CustomLuaClass]
public class UIRectWrap
{
  
}
