/*
 * Numbers three analytics choices from 1 to 3 in one enum.
 */
#region Enums

public enum CAAnalytics
{
    FireBaseAnalytics = 1,
    GoogleAnalytics =  2,
    FlurryAnalytics = 3

}
#endregion
