/*
 * Holds the user's options in one shared instance built on ApplicationSettingsBase. Each property
 * reads and writes a named entry through the base indexer and casts it to its own type. When
 * nothing has been stored yet, the DefaultSettingValue attribute text is converted and used
 * instead.
 */
using System.Configuration;

namespace TuFusion.Properties
{
    /// <summary>
    /// The user's TuFusion Options, kept across restarts
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// SettingsBase.Synchronized makes this instance's settings access thread-safe, and every
        /// caller reaches it through Default.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string TufuseLocation
        {
            // The indexer key must match the property name exactly, because the base class looks
            // settings up by that name; a mismatch throws at runtime.
            get { return (string)this["TufuseLocation"]; }
            set { this["TufuseLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DCRawLocation
        {
            get { return (string)this["DCRawLocation"]; }
            set { this["DCRawLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ImageViewerLocation
        {
            get { return (string)this["ImageViewerLocation"]; }
            set { this["ImageViewerLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string PresetsDirectory
        {
            get { return (string)this["PresetsDirectory"]; }
            set { this["PresetsDirectory"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int PreviewSizeFactorIndex
        {
            // The default text "1" is converted to the integer 1 on first read.
            get { return (int)this["PreviewSizeFactorIndex"]; }
            set { this["PreviewSizeFactorIndex"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool AutoNameGenerate
        {
            // The default text "True" becomes the bool true.
            get { return (bool)this["AutoNameGenerate"]; }
            set { this["AutoNameGenerate"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool TooltipsEnable
        {
            get { return (bool)this["TooltipsEnable"]; }
            set { this["TooltipsEnable"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool BatchProcessEnable
        {
            get { return (bool)this["BatchProcessEnable"]; }
            set { this["BatchProcessEnable"] = value; }
        }
    }
}
