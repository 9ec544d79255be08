/*
 * Holds per-user settings through ApplicationSettingsBase: each property reads and writes the
 * entry of the same name, and its first value comes from the DefaultSettingValue text. Default
 * exposes one shared instance, and changes last beyond the session only after Save is called on
 * it.
 */
namespace SolleVia.Properties
{
    using System.Configuration;

    /// <summary>
    /// User settings: the options of the Options dialog and the last confirmed monitoring URL.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes from several threads are
        /// serialized; every caller shares this one object.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Language
        {
            get { return (string)this["Language"]; }
            set { this["Language"] = value; }
        }

        /// <summary>
        /// Seconds between two automatic refreshes.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("30")]
        public int RefreshInterval
        {
            // The settings system converts the default text "30" to an int, so this cast holds for
            // a fresh user.
            get { return (int)this["RefreshInterval"]; }
            set { this["RefreshInterval"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Url
        {
            get { return (string)this["Url"]; }
            set { this["Url"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Login
        {
            get { return (string)this["Login"]; }
            set { this["Login"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Password
        {
            get { return (string)this["Password"]; }
            set { this["Password"] = value; }
        }
    }
}
