/*
 * Exposes one shared, synchronized application-settings instance through Default.
 */
using System.CodeDom.Compiler;
using System.Configuration;
using System.Runtime.CompilerServices;
using Sales.Properties;

namespace Sales.Properties
{
    [CompilerGenerated, GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Created once when the type is initialized. ApplicationSettingsBase.Synchronized wraps it
        /// so that access from several threads is serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
