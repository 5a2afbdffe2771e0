/// <summary>
/// The game's current settings.
/// </summary>
public class GameConfig
{
    public static Language nLanguage;
    public static GameMode nGameMode;
    public static int nTeachIndex;
    public static uint nLevel;
}
