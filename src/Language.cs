/// <summary>
/// Four text languages; booting pairs Chinese with "CN" and Japanese with "JP".
/// </summary>
public enum Language
{
    English,
    Chinese,
    Japanese,
    Korean,
}
