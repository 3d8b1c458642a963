/*
 * Keeps user-scoped string settings, a device name and two reference values defaulting to "10" and
 * "20", in one synchronized shared instance, and re-stores every value before each save.
 */
using System.ComponentModel;
using System.Configuration;

namespace AnalogScope.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that Default can be used from more than one thread.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono saves a setting that still holds its default value as an empty one; setting each
        /// value again makes Save store the value itself.
        /// </summary>
        protected override void OnSettingsSaving(object sender, CancelEventArgs e)
        {
            foreach (SettingsPropertyValue value in PropertyValues)
            {
                // Assigning PropertyValue marks the value as changed and no longer using its
                // default.
                value.PropertyValue = value.PropertyValue;
            }
            // Called after the loop, so saving handlers still run and can cancel the save.
            base.OnSettingsSaving(sender, e);
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string FtdiDeviceName
        {
            get { return (string)this["FtdiDeviceName"]; }
            set { this["FtdiDeviceName"] = value; }
        }

        /// <summary>
        /// Stored as a string, so a value is not checked for being a number when it is set.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public string RefVolt_0
        {
            get { return (string)this["RefVolt_0"]; }
            set { this["RefVolt_0"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("20")]
        public string RefmA_0
        {
            get { return (string)this["RefmA_0"]; }
            set { this["RefmA_0"] = value; }
        }
    }
}
