using UnityEngine;

/// <summary>
/// Shared constant values.
/// </summary>
public static class Defines
{
    /// <summary>
    /// Texture scale and offset that show a texture upside down: v becomes 1 - v.
    /// </summary>
    public static readonly Vector2 TexFlipYScale = new Vector2(1f, -1f);
    public static readonly Vector2 TexFlipYOffset = new Vector2(0f, 1f);
}
