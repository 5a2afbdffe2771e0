/// <summary>
/// Holds a UI state enum whose only value is Cover.
/// </summary>
public class MainUIManager
{
    public enum UIState
    {
        Cover,
    }
}
