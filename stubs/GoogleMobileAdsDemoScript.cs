// Stand-in for the ad service's script, which is not rebuilt: nothing is fetched or shown. It keeps itself across
// scene loads, its banner loads in Start, and a shown interstitial is written to the log.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public bool isBannerLoaded;
    public bool bannerShown;
    public BannerView bannerView;
    public bool isInterstitialLoaded;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        bannerView = new BannerView(this);
        isBannerLoaded = true;
    }

    public void RequestInterstitial()
    {
        isInterstitialLoaded = true;
    }

    public void ShowInterstitial()
    {
        if (isInterstitialLoaded)
        {
            Debug.Log("Interstitial shown");
            isInterstitialLoaded = false;
        }
    }
}
