using Lorravo.Resources;
using Lorravo.Resources.Language;

namespace Lorravo.Plugins
{
    /// <summary>
    /// Matched by simple name; PluginName is the key within each interface, so it must be non-null
    /// and unique there.
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// ID for the plugin
        /// </summary>
        string PluginName
        {
            get;
        }

        /// <summary>
        /// determines whether the plugin is available for use or not.
        /// </summary>
        bool Available
        {
            get;
        }

        /// <summary>
        /// Property for setting translations.
        /// </summary>
        LanguageManager LanguageManager
        {
            get;
            set;
        }
    }
}
