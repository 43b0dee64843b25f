// Stand-in for the ad service's banner, which is not rebuilt: Show and Hide only set whether it is shown.
public class BannerView
{
    readonly GoogleMobileAdsDemoScript ads;

    public BannerView(GoogleMobileAdsDemoScript ads)
    {
        this.ads = ads;
    }

    public void Show()
    {
        ads.bannerShown = true;
    }

    public void Hide()
    {
        ads.bannerShown = false;
    }
}
