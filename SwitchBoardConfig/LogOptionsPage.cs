/*
 * Log settings page with two LogServ check boxes, whose saving and loading are left to a
 * SwitchboardOptionsLoader. Save and Reload return the loader's SaveLogOptions and LoadLogOptions
 * results directly. Each check box change goes to the base class's ContentChanged. Whether the USB
 * headset box can be used is decided from loader flags each time the page's visibility changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Lorravo.Configuration {
    /// <summary> 
    /// The log page regarding the switchboard settings
    /// </summary>
    public partial class LogOptionsPage : BaseConfigUserControl, IConfigPage {
        private SwitchboardOptionsLoader _optionsLoader;

        /// <summary>
        /// Same order as the general page: the controls exist before Reload, and SettingsHaveLoaded
        /// turns true only after it. Reload's result is not checked.
        /// </summary>
        public LogOptionsPage(SwitchboardOptionsLoader optionsLoader) {
            InitializeComponent();
            _optionsLoader = optionsLoader;
            Reload();
            SettingsHaveLoaded = true;
        }

        #region IConfigPage

        public UserControl ConfigFormCommonUserCtrl { get { return this; } }

        public string DisplayName { get { return "Log"; } }

        public List<string> ListOfApplicationNames {
            get {
                List<string> list = new List<string>();
                list.Add("Switch.exe");
                return list;
            }
        }

        /// <summary>
        /// Matches the Tag of "985" set by the designer.
        /// </summary>
        public String HelpKeyword { get { return "985"; } }

        public String Help_CHM_FileName { get { return "configwizard.chm"; } }

        public String HelpTopic_HTM_URL_FileName { get { return @"What_is_Switchboard_Module_.htm"; } }

        private bool _isValid = true;

        public bool IsValid {
            get { return _isValid; }
            set { _isValid = value; }
        }

        private bool _isAnAvailableOption = true;

        public bool IsAnAvailableOption {
            get { return _isAnAvailableOption; }
            set { _isAnAvailableOption = value; }
        }

        public ConfigTypes ConfigType { get { return ConfigTypes.Both; } }

        /// <summary>
        /// Save settings to file
        /// </summary>
        public bool Save() {
            return _optionsLoader.SaveLogOptions();
        }

        /// <summary>
        /// Load settings from default location
        /// </summary>
        public bool Reload() {
            if (_optionsLoader.LoadLogOptions())
                return true;
            return false;
        }

        #endregion

        #region UI EVENT HANDLERS

        private void CheckBoxChanged(object sender, EventArgs e) {
            ContentChanged(sender, e);
        }

        /// <summary>
        /// Gives the PBX frames box focus when the page first loads.
        /// </summary>
        private void LogOptionsPage_Load(object sender, EventArgs e) {
            checkBoxPBXFrames.Select();
        }

        /// <summary>
        /// Runs on both show and hide, so the box follows the loader's flags as they are at that
        /// moment. It is enabled only when IsIntuitionGatewaySelected and IsSoundHardwareSelected
        /// are both true. Disabling it leaves its Checked state as it was.
        /// </summary>
        private void LogOptionsPage_VisibleChanged(object sender, EventArgs e) {
            if (_optionsLoader.IsIntuitionGatewaySelected && _optionsLoader.IsSoundHardwareSelected)
                checkBoxLogUSBHeadset.Enabled = true;
            else
                checkBoxLogUSBHeadset.Enabled = false;
        }

        #endregion
    }
}
