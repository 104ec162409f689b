/*
 * User-scoped application settings that hold one string, ExportDefaultFolderName, which defaults
 * to empty. Default returns one synchronized instance that is created when the class is first
 * used. ExportForm reads the value to prefill the export folder and assigns it after each export.
 */
namespace CydeZo
{
    using System.CodeDom.Compiler;
    using System.Configuration;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    [CompilerGenerated, GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class SettingsProj : ApplicationSettingsBase
    {
        private static SettingsProj defaultInstance = ((SettingsProj) SettingsBase.Synchronized(new SettingsProj()));

        public static SettingsProj Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// The value is per user. An assignment persists only once Save is called on the settings
        /// object.
        /// </summary>
        [DebuggerNonUserCode, DefaultSettingValue(""), UserScopedSetting]
        public string ExportDefaultFolderName
        {
            get
            {
                return (string) this["ExportDefaultFolderName"];
            }
            set
            {
                this["ExportDefaultFolderName"] = value;
            }
        }
    }
}
