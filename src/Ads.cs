/*
 * Registers two interstitial ad units when the component starts, then offers public methods that
 * request or show each unit by the same literal ID, plus one that loads another scene.
 */
using UnityEngine;

public class Ads : MonoBehaviour
{
    private string[] InterstitialAdUnits;

    private void Start()
    {
        this.InterstitialAdUnits = new string[] { "YOUR_INTERSTITIAL_AD_UNIT_ID", "YOUR_VIDEO_AD_UNIT_ID" };
        // The request and show methods below use these same literals, so each must match an entry
        // here.
        MoPub.loadInterstitialPluginsForAdUnits(this.InterstitialAdUnits);
    }

    public void RequestForMopubInstertitialAd()
    {
        MoPub.requestInterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID", string.Empty);
    }

    public void RequestForMopubVideoAd()
    {
        MoPub.requestInterstitialAd("YOUR_VIDEO_AD_UNIT_ID", string.Empty);
    }

    public void ShowMopubVideo()
    {
        MoPub.showInterstitialAd("YOUR_VIDEO_AD_UNIT_ID");
    }

    public void ShowMopubInstertitial()
    {
        MoPub.showInterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
    }

    public void ScenecHANGE()
    {
        // Loads the scene by its name.
        Application.LoadLevel("DemoScene");
    }
}
