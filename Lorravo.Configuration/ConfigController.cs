/*
 * Keeps one process-wide list of configurable components and runs the configuration dialog over
 * their pages. Components register through AddConfigurableItem or AddConfigurableItems. ShowWizard
 * and ShowStandardConfig then open a modal form over that shared list. SaveOptions validates and
 * saves the pages that match a mode, then removes a RunOnce startup value from HKLM. GetString
 * passes text lookups to a LanguageManager and yields empty strings until one is assigned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using Lorravo.Resources.Language;
using System.Windows.Forms;
using Lorravo.Branding;

namespace Lorravo.Configuration
{
    public class ConfigController
    {
        #region DEFINITIONS

        #region Fields

        private string _ApplicationTitle;
        /// <summary>
        /// Created with the controller and read only by the ApplicationTitle getter.
        /// </summary>
        private Branding.Branding _branding = new Branding.Branding();

        private string _help_CHM_FileName;
        private string _helpTopic_HTM_URL_FileName;
        private LanguageManager _languageManager;
        /// <summary>
        /// The same list instance is passed to every ConfigFormCommon and returned by
        /// ConfigurableItems, so callers can change it directly.
        /// </summary>
        private List<IConfigurable> configurableItems;
        private static ConfigController _instance = new ConfigController();

        #endregion

        #region Properties

        public string ApplicationTitle
        {
            get
            {
                // A title given to the setter is returned as it is. Otherwise it comes from
                // branding and falls back to "Lorravo" when ProductName is null or empty.
                if (!string.IsNullOrEmpty(_ApplicationTitle))
                    return _ApplicationTitle;
                if (_branding.ProductName == "" || _branding.ProductName == null)
                {
                    _ApplicationTitle = "Lorravo";
                }
                else
                {
                    _ApplicationTitle = _branding.ProductName;
                }
                return _ApplicationTitle;
            }
            // Assigning null or empty makes the next read fall back to branding again and cache
            // that result.
            set { _ApplicationTitle = value; }
        }

        public string Help_CHM_FileName
        {
            get { return _help_CHM_FileName; }
            set { _help_CHM_FileName = value; }
        }

        public string HelpTopic_HTM_URL_FileName
        {
            get { return _helpTopic_HTM_URL_FileName; }
            set { _helpTopic_HTM_URL_FileName = value; }
        }

        /// <summary>
        /// Write-only: the manager is reached only through GetString.
        /// </summary>
        public LanguageManager LanguageManager
        {
            set { _languageManager = value; }
        }

        public List<IConfigurable> ConfigurableItems
        {
            get { return configurableItems; }
        }
        #endregion

        #endregion

        #region METHODS

        /// <summary>
        /// Filled by the static field initializer, and the constructor is private, so this is the
        /// only instance.
        /// </summary>
        public static ConfigController Instance
        {
            get
            {
                return _instance;
            }
        }

        private void DoOnChangeConfig(ConfigTypes configType)
        {
            return;
        }

        private ConfigController()
        {
            configurableItems = new List<IConfigurable>();
        }

        /// <summary>
        /// Nulls are dropped silently, but duplicates are not checked. A component added twice has
        /// its pages validated and saved twice.
        /// </summary>
        public void AddConfigurableItem(IConfigurable item)
        {
            if (item != null)
            {
                configurableItems.Add(item);
            }
        }

        private void DisplayConfigOptions(ConfigTypes configType)
        {
            // ShowDialog blocks until the form closes, and the using block then disposes it.
            using (ConfigFormCommon configForm = new ConfigFormCommon(configType, configurableItems))
                configForm.ShowDialog();
        }

        public void ShowWizard()
        {
            DisplayConfigOptions(ConfigTypes.Wizard);
            return;
        }
        public void ShowStandardConfig()
        {
            DisplayConfigOptions(ConfigTypes.Advanced);
            return;
        }

        /// <summary>
        /// Without a manager every key yields "", so SaveOptions messages shrink to just the page's
        /// display name.
        /// </summary>
        public string GetString(string Name)
        {
            if (_languageManager != null)
                return _languageManager.GetString(Name);
            else
                return "";
        }

        /// <summary>
        /// Uses two passes so that no page is saved while any matching page is invalid. With pages
        /// A (Both), B (Wizard) and C (Advanced) and configType Wizard, A and B are checked and
        /// saved while C is skipped. A Save failure in the second pass returns at once, leaving
        /// earlier pages saved and the RunOnce value in place.
        /// </summary>
        public void SaveOptions(ConfigTypes configType)
        {
            foreach (IConfigurable configurableItem in configurableItems)
            {
                foreach (IConfigPage configItem in configurableItem.ConfigurationPages)
                {
                    if (configItem.ConfigType == ConfigTypes.Both || configItem.ConfigType == configType)
                    {
                        if (configItem.IsValid == false)
                        {
                            MessageBox.Show(GetString("ERROR_VALIDATING_PAGE_PART_1") + configItem.DisplayName + GetString("ERROR_VALIDATING_PAGE_PART_2"), ApplicationTitle + " Configuration Wizard - " + GetString("ERROR_VALIDATING_PAGE_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
            }


            foreach (IConfigurable configurableItem in configurableItems)
            {
                foreach (IConfigPage configItem in configurableItem.ConfigurationPages)
                {
                    if (configItem.ConfigType == ConfigTypes.Both || configItem.ConfigType == configType)
                    {
                        if (configItem.Save() == false)
                        {
                            MessageBox.Show(GetString("PROBLEM_SAVING_CONFIG_SETTINGS_PART_1") + configItem.DisplayName + GetString("PROBLEM_SAVING_CONFIG_SETTINGS_PART_2"), ApplicationTitle + " Configuration Wizard - " + GetString("PROBLEM_SAVING_CONFIG_SETTINGS_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
            }


            try
            {
                // OpenSubKey yields null when the key is absent. Writing under LocalMachine can
                // throw without sufficient rights, which the catch below reports.
                using (RegistryKey destKey = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce", RegistryKeyPermissionCheck.ReadWriteSubTree))
                {
                    if (destKey != null)
                        destKey.DeleteValue("ConfigWizard.exe", false);
                }
            }
            catch (Exception e)
            {
                // The failure is only reported; the pages saved above stay saved.
                MessageBox.Show("Failed to remove the registry key to make Intuition 1000's Configuration Wizard execute on Windows startup\n\n" + e.ToString(), ApplicationTitle + " Configuration Wizard - Registry access failure", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reloads every page regardless of its ConfigType, unlike SaveOptions.
        /// </summary>
        public void ReloadOptions()
        {
            foreach (IConfigurable configurableItem in configurableItems)
            {
                foreach (IConfigPage configItem in configurableItem.ConfigurationPages)
                {
                    configItem.Reload();
                }
            }
        }

        public void AddConfigurableItems(System.Collections.Generic.List<IConfigurable> items)
        {
            // A null list throws here, while null entries are skipped by AddConfigurableItem.
            foreach (IConfigurable item in items)
            {
                AddConfigurableItem(item);
            }
        }
        #endregion
    }
}
