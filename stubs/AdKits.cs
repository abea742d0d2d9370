// Stand-in for the mobile ads kit's types that src/GoogleMobileAds/Common names, only so that it
// builds, and for the in-app purchase and ads kits' namespaces that src/IAPConstants.cs imports.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }

    public enum AdPosition
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}

namespace UnityEngine.Purchasing
{
}

namespace UnityEngine.Advertisements
{
}

namespace UnityEngine.Advertisements.Android
{
}
