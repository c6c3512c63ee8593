using System;
using System.Globalization;
using Lorravo.Configuration;
using Lorravo.Plugins;
using Lorravo.Resources.Language;

namespace Lorravo.ConfigWizard
{
    /// <summary>
    /// Starts the configuration dialog with the plug-ins found beside the program: the wizard,
    /// or the advanced tree when started with /advanced.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            ConfigController.Instance.LanguageManager = new LanguageManager("ConfigWizard", CultureInfo.CurrentUICulture);
            ConfigController.Instance.AddConfigurableItems(PluginManager.Instance.ConfigurablePlugins);

            if (Array.IndexOf(args, "/advanced") >= 0)
                ConfigController.Instance.ShowStandardConfig();
            else
                ConfigController.Instance.ShowWizard();
        }
    }
}
