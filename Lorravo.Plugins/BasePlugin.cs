using Lorravo.Resources.Language;


namespace Lorravo.Plugins
{
	/// <summary>
	/// Base class for creating dynamically linked plugins
	/// </summary>
	public abstract class BasePlugin : IPlugin
	{
		/// <summary>
		/// Stays null until set through the IPlugin.LanguageManager property; subclasses read this
		/// field directly.
		/// </summary>
		protected LanguageManager _languageManager = null;
		protected abstract string getPluginName();
		protected abstract bool CheckAvailability();

        public string PluginName
        {
            get
            {
                return this.getPluginName();
            }
        }

        public BasePlugin()
        {
        }
        
        /// <summary>
        /// Calls CheckAvailability on every read, so the result is never cached.
        /// </summary>
        public bool Available
        {
            get
            {
                return this.CheckAvailability();
            }
        }


        /// <summary>
        /// An explicit interface implementation, so this property can only be reached through an
        /// IPlugin reference, not through BasePlugin or a subclass.
        /// </summary>
        LanguageManager IPlugin.LanguageManager
        {
            get
            {
                return this._languageManager;
            }
            set
            {
                this._languageManager = value;
            }
        }
    }
}
