/// <summary>
/// Button layouts of UpdateWindow. One shows a single centred button, Two the first two buttons
/// and Three all three. The YYB names are the layouts AppMain asks for: a forced update offers
/// only the update buttons, an optional one also offers to enter the game on the third button.
/// </summary>
public enum UpdateWindowType
{
    One,
    Two,
    Three,

    forceYYB = Two,
    allUpdateYYB = Three,
}
