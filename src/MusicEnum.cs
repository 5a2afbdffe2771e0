/// <summary>
/// Length means no track.
/// </summary>
public enum MusicEnum
{
    Menu,
    Length,
}
