using System;
using System.IO;
using System.Linq;
using Lorravo.Configuration;
using Lorravo.Plugins;
using Xunit;

namespace Lorravo.Tests
{
    public class PluginManagerTests
    {
        [Fact]
        public void PluginManagerOffersBothPluginsOfItsFolder()
        {
            // The switchboard plug-in reads IPAGW.ini while PluginManager builds it.
            Machine.Install();
            PluginManager plugins = PluginManager.Instance;

            Assert.Equal(new[] { "Database Configuration", "Switchboard Configuration" }, plugins.ConfigurablePlugins.Select(plugin => plugin.PluginName).OrderBy(name => name));
            Assert.Equal(new[] { "Database Configuration", "Switchboard Configuration" }, plugins.AvailablePlugins().OrderBy(name => name));
            Assert.Equal("Switchboard Configuration", ((IConfigurable)plugins.getInterface("IConfigurable", "Switchboard Configuration")).PluginName);
            Assert.Contains(plugins.getInterface("IPlugin"), plugins.PluginsLoaded);
            Assert.Null(plugins.getInterface("IClientConfiguration"));
            Assert.Empty(plugins.AvailablePlugins("IClientConfiguration"));
        }

        [Fact]
        public void WhitelistLoadsOnlyWhatItAllowsAndListsTheRest()
        {
            // PluginManager is built once per application domain, from the folder of its own DLL.
            string folder = Machine.NewFolder();
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            File.WriteAllText(Path.Combine(folder, "pluginsToBeLoaded.xml"),
                "<Interfaces>" +
                "<Interface><Name>IPlugin</Name><Assembly>DatabaseConfig.dll</Assembly></Interface>" +
                "<Interface><Name>IConfigurable</Name><Assembly>DatabaseConfig.dll</Assembly></Interface>" +
                "</Interfaces>");

            AppDomain domain = AppDomain.CreateDomain("whitelist", null, new AppDomainSetup { ApplicationBase = folder });
            domain.DoCallBack(ListConfigurablePlugins);
            string loaded = (string)domain.GetData("plugins");
            AppDomain.Unload(domain);

            Assert.Equal("Database Configuration", loaded);
            string ignored = File.ReadAllText(Path.Combine(folder, "pluginsWeHaveIgnored.xml"));
            Assert.Contains("<Name>IConfigurable</Name>", ignored);
            Assert.Contains("<Assembly>SwitchBoardConfig.dll</Assembly>", ignored);
        }

        static void ListConfigurablePlugins()
        {
            AppDomain.CurrentDomain.SetData("plugins", string.Join(",", PluginManager.Instance.ConfigurablePlugins.Select(plugin => plugin.PluginName)));
        }
    }
}
