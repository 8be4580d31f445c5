/// <summary>
/// Makes a sprite blink; see BlinkWidgetFunction.
/// </summary>
public class BlinkSpriteFunction : BlinkWidgetFunction<UISprite>
{
}
