/*
 * Enums for a request's gender value and a native ad type.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }

    public enum NativeAdType
    {
        CustomTemplate
    }
}
