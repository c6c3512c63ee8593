using System;
using System.Windows.Forms;

/// <summary>
/// This is the interface for Configuration for any plugin dlll that exposes configuration functionality.
/// the master configuration interface IConfiguration is an interface that exposes the whole configuration of the application container.
/// </summary>
namespace Lorravo.Plugins
{
    /// <summary>
    /// PluginManager creates an implementing class only if it also implements IPlugin; the instance
    /// is then found under the key "IClientConfigPage".
    /// </summary>
    public interface IClientConfigPage
    {
        UserControl UserControl { get; }
        String DisplayName { get; }

        /// <summary>
        /// set the parent plugin when it is bound
        /// </summary>
        IPlugin ParentPlugin
        {
            set;
        }

        /// <summary>
        /// Implimentaion is expected to update Label and other text with the correct culture
        /// </summary>
        void LoadTranslations();

        string HelpString { get; }
    }
}
