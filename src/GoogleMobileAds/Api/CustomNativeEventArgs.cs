/*
 * Hands a loaded custom native template ad to event handlers through standard event arguments.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class CustomNativeEventArgs : EventArgs
    {
        public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
