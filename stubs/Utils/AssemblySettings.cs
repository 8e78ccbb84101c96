// Stand-in for the analyzer platform: appSettings of the calling assembly's .config file.
using System.Configuration;
using System.Reflection;

namespace Agilent.SA.Utils
{
    public class AssemblySettings
    {
        private readonly KeyValueConfigurationCollection m_settings;

        public AssemblySettings()
        {
            m_settings = ConfigurationManager.OpenExeConfiguration(Assembly.GetCallingAssembly().Location).AppSettings.Settings;
        }

        /// <summary>The setting's value, or null.</summary>
        public string this[string key]
        {
            get { return m_settings[key]?.Value; }
        }
    }
}
