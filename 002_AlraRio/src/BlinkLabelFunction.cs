/// <summary>
/// Makes a label blink; see BlinkWidgetFunction.
/// </summary>
public class BlinkLabelFunction : BlinkWidgetFunction<UILabel>
{
}
