using System.Collections.Generic;

/// <summary>
/// This is the interface for Configuration for any plugin dlll that exposes configuration functionality.
/// the master configuration interface IConfiguration is an interface that exposes the whole configuration of the application container.
/// </summary>
namespace Lorravo.Plugins
{
    /// <summary>
    /// PluginManager registers an implementation under "IClientConfiguration" only when its class
    /// also implements IPlugin and the whitelist, if any, allows it.
    /// </summary>
    public interface IClientConfiguration
    {
        /// <summary>
        /// Return as many configuration pges as required
        /// </summary>
        List<IClientConfigPage> ConfigurationPages
        {
            get;
        }

        int SaveOptions();

        /// <summary>
        /// With the introduction of translations via resources the pages have to be updated when the user changes
        /// language
        /// </summary>
        void UICultureChanged();
    }
}
