/*
 * Stand-in for the ads plug-in's native Android side: no network and no ad. Loading makes the
 * banner loaded at once; showing, hiding and destroying it are printed.
 */
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Android
{
    internal class AndroidBannerClient : IGoogleMobileAdsBannerClient
    {
        private IAdListener listener;

        public AndroidBannerClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
            listener.FireAdLoaded();
        }

        public void ShowBannerView()
        {
            Console.WriteLine("banner shown");
        }

        public void HideBannerView()
        {
            Console.WriteLine("banner hidden");
        }

        public void DestroyBannerView()
        {
            Console.WriteLine("banner destroyed");
        }
    }
}
