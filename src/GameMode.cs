/// <summary>
/// Game modes; ReLoadLevel loads a Demo, DemoTest or Level scene for each one.
/// </summary>
public enum GameMode
{
    Demo,
    PlayInDemo,
    Play,
}
