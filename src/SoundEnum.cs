/// <summary>
/// Each name is its clip's file in Resources/Audio/Sound. Length means no sound.
/// </summary>
public enum SoundEnum
{
    Click,
    Length,
}
