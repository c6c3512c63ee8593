using System;
using System.Collections.Generic;

namespace Lorravo.Configuration
{
    /// <summary>
    /// Switchboard plug-in class.
    /// </summary>
    internal class SwitchboardConfigPlugin : Plugins.IPlugin, IConfigurable
    {
        /// <summary>
        /// Options loader.
        /// </summary>
        private SwitchboardOptionsLoader _optionsLoader;

        /// <summary>
        /// Configuration Options
        /// </summary>
        private List<IConfigPage> _configurationPages;

        /// <summary>
        /// Constructor
        /// </summary>
        public SwitchboardConfigPlugin()
        {
            // One loader is shared by all pages, so every page reads and writes the same options.
            // A setting made on one page is visible to the others.
            _optionsLoader = new SwitchboardOptionsLoader();

            // The IG client and topic page constructors both call Reload, so building this list
            // also triggers loading from the shared loader.
            _configurationPages = new List<IConfigPage>();
            _configurationPages.Add(new HardwareOptionsPage(_optionsLoader));
            _configurationPages.Add(new IntuitionGatewayOptionsPage(_optionsLoader));
            _configurationPages.Add(new IGClientSettingsOptionsPage(_optionsLoader));
            _configurationPages.Add(new IPAttendantOptionsPage(_optionsLoader));
            _configurationPages.Add(new IPAttendantClientSettingsOptionsPage(_optionsLoader));
            _configurationPages.Add(new ICIOptionsPage(_optionsLoader));
            _configurationPages.Add(new FLEXOptionsPage(_optionsLoader));
            _configurationPages.Add(new NumbersOptionsPage(_optionsLoader));
            _configurationPages.Add(new GeneralOptionsPage(_optionsLoader));
            _configurationPages.Add(new IncomingCallOptionsPage(_optionsLoader));
        }

        #region IPlugin Members

        /// <summary>
        /// Get the name of the plugin, used for accesseing the plugin with the host application
        /// </summary>
        public String PluginName
        {
            get { return "Switchboard Configuration"; }
        }


        public Lorravo.Resources.Language.LanguageManager LanguageManager
        {
            // Always returns null and ignores assignments, so callers must handle a null manager.
            get { return null; }
            set { }
        }

        /// <summary>
        /// List of Application Names the plugin is valid for
        /// </summary>
        public List<String> ListOfApplicationNames
        {
            get
            {
                List<string> applicationNames = new List<string>();
                // Kept in step with the application names the pages report.
                applicationNames.Add("Switch.exe");
                return applicationNames;
            }
        }

        /// <summary>
        /// Set this object as available as a plugin (loaded and valid)
        /// </summary>
        public bool Available
        {
            // Always reports the plug-in as available.
            get { return true; }
        }

        #endregion

        #region IConfigurable Members

        /// <summary>
        /// Gets the configuation pages avaiable in this pluging
        /// </summary>
        public List<IConfigPage> ConfigurationPages
        {
            get { return _configurationPages; }
        }

        #endregion
    }
}
