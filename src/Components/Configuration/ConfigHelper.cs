using System.Configuration;

namespace BelneLia.EDR.Components.Configuration
{
    /// <summary>
    /// Gives the settings of the running application, read from its configuration file
    /// </summary>
    public class ConfigHelper
    {
        private static ConfigHelper s_configHelper;

        /// <summary>
        /// Created on the first call and kept for the process, so the section is read only once and
        /// later file edits go unseen.
        /// </summary>
        public static ConfigHelper GetConfigHeper()
        {
            if (s_configHelper == null)
            {
                s_configHelper = new ConfigHelper();
            }
            return s_configHelper;
        }

        public EDRSettingsSection SettingsSection { get; }

        private ConfigHelper()
        {
            // A missing "edrSettings" section leaves this null; a section of another type throws
            // InvalidCastException.
            SettingsSection = (EDRSettingsSection)ConfigurationManager.GetSection("edrSettings");
        }
    }

    /// <summary>
    /// The section "edrSettings" of the configuration file
    /// </summary>
    public class EDRSettingsSection : ConfigurationSection
    {
        /// <summary>
        /// A section without this element fails when it is loaded.
        /// </summary>
        [ConfigurationProperty("settings", IsRequired = true)]
        public SettingsElement Settings => (SettingsElement)this["settings"];
    }

    public class SettingsElement : ConfigurationElement
    {
        /// <summary>
        /// 0: units stay plain text
        /// </summary>
        [ConfigurationProperty("UseSuperscriptedCharacters", IsRequired = true)]
        public int UseSuperscriptedCharacters => (int)this["UseSuperscriptedCharacters"];
    }
}
