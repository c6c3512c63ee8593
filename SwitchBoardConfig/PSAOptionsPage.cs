/*
 * Configuration page for the PSA options that keeps no data of its own: loading and saving go
 * through the shared SwitchboardOptionsLoader, and the page only reports edits. The constructor
 * loads options through Reload and then sets SettingsHaveLoaded. Afterwards, both the checkbox and
 * the profile grid call ContentChanged to mark the page as modified, and Save writes back through
 * the loader.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lorravo.Configuration
{
    public partial class PSAOptionsPage : BaseConfigUserControl, IConfigPage
    {
        private bool _isValid = true;
        private bool _isAnAvailableOption = true;

        private SwitchboardOptionsLoader _optionsLoader;

        #region Public's
        public PSAOptionsPage(SwitchboardOptionsLoader optionsLoader)
        {
            InitializeComponent();

            _optionsLoader = optionsLoader;

            // The load result is ignored here, so the page is built even when LoadPSAOptions
            // returns false.
            Reload();

            SettingsHaveLoaded = true;
        }

        event OptionPageChangeSettings IConfigPage.OnOptionPageChangeSettings
        {
            add { base.OnOptionPageChangeSettings += value; }
            remove { base.OnOptionPageChangeSettings -= value; }
        }

        public UserControl ConfigFormCommonUserCtrl
        {
            get { return this; }
        }

        public string DisplayName
        {
            get { return "PSA"; }
        }

        public List<string> ListOfApplicationNames
        {
            // A new list is built on each read, so a caller that changes it does not change what
            // the page reports.
            get { return new List<string>() { "Switch.exe" }; }
        }

        // The Keyword key for the Help file
        public string HelpKeyword
        {
            get { return "891"; }
        }

        // The name of the Help file
        public string Help_CHM_FileName
        {
            get { return "configwizard.chm"; }
        }

        // The name of the Help file ( htm file name ) to use when there is no Keyword stored in
        // the HelpKeyword or the Keyword value has no mapping in the chm file
        public string HelpTopic_HTM_URL_FileName
        {
            get { return "What_is_Switchboard_Module_.htm"; }
        }

        public bool IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }

        public bool IsAnAvailableOption
        {
            get { return _isAnAvailableOption; }
            set { _isAnAvailableOption = value; }
        }

        public ConfigTypes ConfigType
        {
            get { return ConfigTypes.Both; }
        }

        public bool Save()
        {
            return _optionsLoader.SavePSAOptions();
        }

        /// <summary>
        /// Passes the loader's result through unchanged: true only when LoadPSAOptions succeeds.
        /// </summary>
        public bool Reload()
        {
            if (_optionsLoader.LoadPSAOptions())
            {
                return true;
            }

            return false;
        }
        #endregion

        #region Page-event handlers
        private void checkBoxMonitorPSA_CheckedChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        /// <summary>
        /// Unlike the FLEX page, this handler neither checks SettingsHaveLoaded nor commits the
        /// edit; any cell turning dirty counts as a change.
        /// </summary>
        private void dataGridViewNumberPlan_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void PSAOptionsPage_Load(object sender, EventArgs e)
        {
            // Gives the checkbox the focus when the page first loads.
            checkBoxMonitorPSA.Select();
        }
        #endregion
    }
}
