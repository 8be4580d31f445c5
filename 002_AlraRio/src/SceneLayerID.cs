/// <summary>
/// Unity layers the game draws on. Scene cameras made by RenderWrap.SetCamera see Scene and the
/// three layers after it (mask 0x1e0000); the shared preview camera (AppMain.previewCamera) sees
/// only Preview; SSTexture holds SpriteStudio widgets that SSQuickTexture renders into a texture,
/// which no camera draws directly.
/// </summary>
[CustomLuaClass]
public enum SceneLayerID
{
    Default = 0,
    UI = 5,
    Scene = 17,
    Preview = 29,
    SSTexture = 30,
}
