// Stand-in for the ad plugin's API types, which no registry serves; an ad service is not rebuilt.
// Only the names that src/GoogleMobileAds uses, with no members, since nothing calls any.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
