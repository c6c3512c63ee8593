/*
 * Contract for a plugin that exposes its option pages, its plugin name and a settable language
 * manager.
 */
using System.Collections.Generic;
using Lorravo.Resources.Language;

namespace Lorravo.Configuration
{
    public interface IConfigurable
    {
        List<IConfigPage> ConfigurationPages { get; }
        LanguageManager LanguageManager { get; set; }
        string PluginName { get; }
    }
}
