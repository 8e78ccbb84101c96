namespace Agilent.SA.DigitalCATV
{
    /// <summary>
    /// Records whether the DigitalCATV plug-in licence is held.
    /// </summary>
    public class DigitalCATVLicenseUtils
    {
        private static bool s_isPluginLicensed;

        public DigitalCATVLicenseUtils(bool isPluginLicensed)
        {
            s_isPluginLicensed = isPluginLicensed;
        }

        /// <summary>
        /// The licence recorded last; false until one is recorded.
        /// </summary>
        public static bool IsOptionAFPLicensed
        {
            get { return s_isPluginLicensed; }
        }
    }
}
