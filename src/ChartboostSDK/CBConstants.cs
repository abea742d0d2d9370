/*
 * Three enums naming click error kinds, level categories and ways to handle the status bar.
 */
namespace ChartboostSDK
{
    public enum CBClickError
    {
        UriInvalid,
        UriUnrecognized,
        AgeGateFailure,
        Internal,
    }
    public enum CBLevelType
    {
        /// <summary>
        /// Counting starts at 1, so the members below take the values 2 to 5.
        /// </summary>
        HIGHEST_LEVEL_REACHED = 1,
        CURRENT_AREA,
        CHARACTER_LEVEL,
        OTHER_SEQUENTIAL,
        OTHER_NONSEQUENTIAL
    }
    public enum CBStatusBarBehavior
    {
        Ignore,

        RespectButtons,

        Respect,
    }
}
