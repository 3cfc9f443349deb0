/*
 * Static factory that hands ad banner and interstitial requests to the Android client classes,
 * giving each new client the listener passed in.
 */
using UnityEngine;
using GoogleMobileAds.Android;
using GoogleMobileAds.Common;


namespace GoogleMobileAds {
  internal class GoogleMobileAdsClientFactory {
    
    internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener) {
      return new AndroidBannerClient(listener);
    }
    
    internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(
        IAdListener listener) {
      return new AndroidInterstitialClient(listener);
    }
  }
}
