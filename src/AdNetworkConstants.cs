#region Enums
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Types of ads used in game
/// </summary>
public enum AdNetworkTypeBanner
{    
     /// <summary>
     /// Explicit number; changing it alters every stored or compared value.
     /// </summary>
     ADMOBBANNER = 28
}

/// <summary>
/// The admob banner ads Size
/// </summary>
public enum AdmobBannerSize
{
    /// <summary>
    /// Numbered from 1; 0 is not a valid size.
    /// </summary>
    Banner = 1,
    MediumRectangle = 2,
    IABBanner = 3,
    Leaderboard = 4,
    SmartBanner = 5
}
/// <summary>
/// Native Ads
/// </summary>
public enum NativeAds
{
    /// <summary>
    /// Explicit number; keep it apart from the banner value 28.
    /// </summary>
    ADMOBNATIVEAD = 27
}
/// <summary>
/// Queue types for showing ads of all the enebled networks
/// </summary>
public enum AdNetworkQueueType
{
    /// <summary>
    /// Priority follows as 2.
    /// </summary>
    RoundRobin = 1, Priority
}
#endregion
