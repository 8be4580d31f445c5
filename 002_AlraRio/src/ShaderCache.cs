using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shader.Find by name with the result kept, since the lookup walks every loaded shader. A name
/// that is not found is looked up again next time, as its bundle may load later.
/// </summary>
[CustomLuaClass]
public class ShaderCache
{
    private static readonly Dictionary<string, Shader> _Shaders = new Dictionary<string, Shader>();

    public static Shader Find(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        Shader shader;
        // A shader destroyed with its bundle compares equal to null and is looked up again.
        if (_Shaders.TryGetValue(name, out shader) && shader != null)
        {
            return shader;
        }
        shader = Shader.Find(name);
        if (shader != null)
        {
            _Shaders[name] = shader;
        }
        else
        {
            _Shaders.Remove(name);
        }
        return shader;
    }

    public static void Clear()
    {
        _Shaders.Clear();
    }
}
