/*
 * Groups two configuration pages, a DSN selection page and ConnectionMode, around one
 * DatabaseOptionsLoader and offers them along with a merged list of application names.
 */
using System.Collections.Generic;
using Lorravo.Plugins;
using Lorravo.Branding;
using Lorravo.Resources.Language;
using Lorravo.Configuration;

namespace Lorravo.Configuration
{
    class DatabaseConfigPlugin : IPlugin, IConfigurable
    {
        private DatabaseOptionsLoader _optionsLoader;
        private List<IConfigPage> _configurationPages;

        public string DatasourceName 
        {
            get { return _optionsLoader.DatasourceName; }
            set { _optionsLoader.DatasourceName = value; }
        }

        /// <summary>
        /// Both pages receive the same loader that DatasourceName reads and writes, and
        /// ConnectionMode loads the stored login modes here, during construction.
        /// </summary>
        public DatabaseConfigPlugin()
        {
            _optionsLoader = new DatabaseOptionsLoader();
            _configurationPages = new List<IConfigPage>();
            _configurationPages.Add(new DSNSelectionPage(_optionsLoader));
            _configurationPages.Add(new ConnectionMode(_optionsLoader));
        }


        #region IPlugin Members

        public string PluginName
        {
            get { return "Database Configuration"; }
        }

        /// <summary>
        /// The getter always returns null and the setter ignores its value.
        /// </summary>
        public Lorravo.Resources.Language.LanguageManager LanguageManager
        {
            get
            {
                return null;
            }
            set
            {                
            }
        }

        /// <summary>
        /// Builds a new list on each call, skipping pages whose list is null and keeping
        /// duplicates; ConnectionMode adds "Switch.exe".
        /// </summary>
        public List<string> ListOfApplicationNames
        {
            get
            {
                List<string> names = new List<string>();
                foreach (IConfigPage page in _configurationPages)
                    if (page.ListOfApplicationNames != null)
                        names.AddRange(page.ListOfApplicationNames);
                return names;
            }
        }

        public bool Available
        {
            get 
            {
                return true;
            }
        }

        #endregion

        #region IConfigurable Members

        /// <summary>
        /// Returns the internal list itself, so changes a caller makes to it change the plugin's
        /// pages.
        /// </summary>
        public List<IConfigPage> ConfigurationPages
        {
            get { return _configurationPages; }
        }        

        #endregion

    }
}
