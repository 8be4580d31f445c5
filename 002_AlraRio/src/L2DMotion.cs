using live2d;

/// <summary>
/// One motion of a model's config with the fades it starts and ends with (milliseconds). Sound is
/// the name of the voice played with it, or null.
/// </summary>
public class L2DMotion
{
    public string Name;
    public AMotion Motion;
    public int FadeIn;
    public int FadeOut;
    public string Sound;

    public L2DMotion(string name, AMotion motion, int fadeIn, int fadeOut, string sound)
    {
        Name = name;
        Motion = motion;
        FadeIn = fadeIn;
        FadeOut = fadeOut;
        Sound = sound;
    }
}
