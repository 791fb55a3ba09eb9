/*
 * Opens web pages from a credits screen: the studio site, a social page, or a store page for one
 * of the listed games. Start copies each game entry's gameObject into a buttons array in the same
 * order as gameUrls. A tapped button's position in that array picks the matching entry, and that
 * entry's GooglePlay link is what gets opened.
 */
using UnityEngine;

public class Credits : MonoBehaviour
{
    public UITable table;
    [System.Serializable]
    public class GameUrlClass
    {
        public string GooglePlay;
        public string AppleAppStore;
        public string AmazonAppstore;
        public GameObject gameObject;

    }



    public string mainSiteUrl = "http://www.examplestudio.example";
    public string facebookUrl = "https://www.facebook.com/ExampleStudio";

    public GameUrlClass[] gameUrls = { 
        new GameUrlClass() { GooglePlay = "https://play.google.com/store/apps/details?id=com.examplestudio.gameone", AppleAppStore="https://itunes.apple.com/us/app/example-game-one/id000000001?mt=8", AmazonAppstore = "http://www.amazon.com/ExampleStudio-GameOne/dp/B000000001"},
        new GameUrlClass() { GooglePlay = "https://play.google.com/store/apps/details?id=air.com.examplestudio.gametwo", AppleAppStore="https://itunes.apple.com/us/app/example-game-two/id000000002?mt=8", AmazonAppstore=string.Empty }
    };

    private GameObject[] buttons;

    void Start()
    {
        // Sized to gameUrls so each button's index equals its entry's index; an entry with no
        // assigned gameObject leaves a null slot.
        this.buttons = new GameObject[gameUrls.Length];
        int index = 0;
        foreach (GameUrlClass gameUrl in gameUrls)
        {
            this.buttons[index++] = gameUrl.gameObject;
        }

        if (null != this.table)
        {
            this.table.Reposition();
        }
    }
    public void logoClick()
    {
        UtilParking.OpenURL(mainSiteUrl, string.Empty);
    }
    public void facebookClick()
    {
        UtilParking.OpenURL(facebookUrl, string.Empty);
    }
    public void gameUrlClick(int index)
    {

        string gameUrl = this.gameUrls[index].GooglePlay;
        UtilParking.OpenURL(gameUrl, string.Empty);
    }
    public void gameClick(GameObject button)
    {
        // IndexOf compares by reference, so the button must be the same object that Start stored.
        this.gameUrlClick(System.Array.IndexOf(this.buttons, button));
    }
 
}
