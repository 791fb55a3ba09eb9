/// <summary>
/// Singleton that holds the cobrand choice and the more-games address; moreGamesClick opens that
/// address with the given zone through UtilParking.
/// </summary>
public class WebManager : CustomUnitySingleton<WebManager>
{
    public enum Cobrands
    {
        none,
        y8,
        fog,
        zensaVia,
        pridaraGames,
        valrera
    }

    public Cobrands cobrand;
    public string moreGamesUrl = "http://www.examplestudio.example/games";

    public void moreGamesClick(string zone)
    {
        UtilParking.OpenURL(this.moreGamesUrl, zone);
    }
}
