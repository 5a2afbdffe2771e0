public class Localization
{
    /// <summary>
    /// The chosen text language: "EN", "CN", "JP" or "KR".
    /// </summary>
    public static string language;
}
