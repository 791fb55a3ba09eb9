/*
 * Reports a click on a more-games button to WebManager, tagged with the string for the button's
 * zone. zones holds one string per mZones value in the same order, because OnClick indexes it by
 * casting the enum to int. Adding or reordering a value in one needs the same change in the other.
 */
using UnityEngine;

public class MoreGamesButton : MonoBehaviour {

    public enum mZones
    {
        preloader,
        titleScreen,
        levelSelect,
        garage,
        tutorial,
        endScreen,
        logo,
        credits,
        pause,
        thumb1,
        thumb2

    }

    internal string GooglePlayUrl = "https://play.google.com/store/apps/developer?id=ExampleStudio";
    internal string  AmazonUrl = "http://www.amazon.com/s/ref=bl_sr_mobile-apps?_encoding=UTF8&field-brandtextbin=ExampleStudio&node=2350149011";
    internal string iTunesUrl = "https://itunes.apple.com/us/artist/examplestudio/id000000000";
    string[] zones = { "preloader",
        "titlescreen",
		"level_select",
		"garage",
		"help_tutorial",
		"endscreen",
        "logo",
        "credits",
        "pause",
        "thumb1",
        "thumb2"};

    public mZones zone;
    public int index;

	// Use this for initialization
	void Start () {

        // Tutorial-zone buttons are activated in Start when the cobrand is one of the five listed
        // values.
        if (zone == mZones.tutorial)
        {
            if (WebManager.Instance.cobrand == WebManager.Cobrands.y8 || WebManager.Instance.cobrand == WebManager.Cobrands.fog
                || WebManager.Instance.cobrand == WebManager.Cobrands.zensaVia || WebManager.Instance.cobrand == WebManager.Cobrands.pridaraGames 
                || WebManager.Instance.cobrand == WebManager.Cobrands.valrera )
            {
                this.gameObject.SetActive(true);
            }
        }
	}

    void OnClick()
    {
        if (!this.enabled) return;

		Debug.Log (zone);
        
        // Outside the Web game type a click does nothing further.
        if (GameManager.Instance.gameType == GameManager.GameType.Web)
        {
            WebManager.Instance.moreGamesClick(zones[(int)zone]);
        }

    }
}
