/// <summary>
/// Holds whether the build is Web or Mobile; it starts as Web.
/// </summary>
public class GameManager : CustomUnitySingleton<GameManager>
{
    public enum GameType
    {
        Web,
        Mobile
    }

    public GameType gameType;
}
