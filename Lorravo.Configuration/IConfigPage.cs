using System.Windows.Forms;
using System.Collections.Generic;

namespace Lorravo.Configuration
{
    /// <summary>
    /// The interface that the config forms must implement in order to be displayed.
    /// </summary>
    public interface IConfigPage
    {
        /// <summary>
        /// The control shown in the settings dialog for this page.
        /// </summary>
        UserControl ConfigFormCommonUserCtrl { get; }

        /// <summary>
        /// Which kind of dialog shows this page: wizard, advanced or both.
        /// </summary>
        ConfigTypes ConfigType { get; }

        /// <summary>
        /// Name shown for this page in the dialog.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// A list of the qualified application names for which this plugin can be used.
        /// Should be overridden to show only supported applications.
        /// </summary>
        List<string> ListOfApplicationNames { get; }

        /// <summary>
        /// Name of the help file used by the plugin, eg. PPCONFIG.CHM
        /// Please note that it is uppercase. Just extensions are lower case.
        /// If a product does not have a help file, make this a blank string.
        /// </summary>
        string Help_CHM_FileName { get; }


        /// <summary>
        /// Name of the File or htm URL used by the plugin, eg. PPCONFIG.HTM
        /// Please note that it is uppercase. Just extensions are lower case.
        /// If a product does not have a help file, make this a blank string.
        /// </summary>
        string HelpTopic_HTM_URL_FileName { get; }


        bool IsValid { get; }

        bool IsAnAvailableOption { get; }


        /// <summary>
        /// Declares a method to publish Event when an option page has changed settings
        /// </summary>
        event OptionPageChangeSettings OnOptionPageChangeSettings;


        /// <summary>
        /// Send the details to the Options page that requests the save
        /// </summary>
        /// <returns>true if the save is successful. false if fails</returns>
        bool Save();


        /// <summary>
        /// reload config
        /// </summary>
        /// <returns>true if the reload is successful. false if fails</returns>
        bool Reload();

    }
}
