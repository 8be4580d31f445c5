// Stand-in for SLua (attributes): CustomLuaClass and DoNotToLua are global, as the game's files use them without "using SLua".
using System;

/// <summary>
/// Marks a type whose wrapper registers it with Lua.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
public class CustomLuaClassAttribute : Attribute
{
}

/// <summary>
/// Marks a member that the wrappers leave out.
/// </summary>
[AttributeUsage(AttributeTargets.All)]
public class DoNotToLuaAttribute : Attribute
{
}

namespace SLua
{
    /// <summary>
    /// The same mark for files that name it as SLua.CustomLuaClass.
    /// </summary>
    public class CustomLuaClassAttribute : global::CustomLuaClassAttribute
    {
    }

    /// <summary>
    /// A class with a static Bind(IntPtr) that LuaSvr calls; lower orders bind first.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class LuaBinderAttribute : Attribute
    {
        public int order;

        public LuaBinderAttribute(int order)
        {
            this.order = order;
        }
    }
}
