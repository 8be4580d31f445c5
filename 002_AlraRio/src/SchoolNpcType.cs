/// <summary>
/// Registered for Lua by BindCustom; no C# code uses it, so it declares no values.
/// </summary>
[CustomLuaClass]
public enum SchoolNpcType
{
}
