namespace GooglePlayGames
{
    /// <summary>
    /// Constants representing the current version of the Google Play Game plugin.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// Encodes the version string as digits; "0.9.02" gives 2306 here, so keep both constants
        /// in step when bumping.
        /// </summary>
        public const int VersionInt = 2306; // 09.02

        public const string VersionString = "0.9.02";
             
        /// <summary>
        /// The first version of GMS core that this plugin works with.
        /// </summary>
        public const long MinGmsCoreVersionCode = 4452000;
    }
}
