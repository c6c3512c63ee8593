/*
 * Settings page for the switchboard's PBX codes and option flags that links the designer's text
 * boxes and check boxes to a SwitchboardOptionsLoader. The constructor fills the controls through
 * Reload. Save copies the controls back into the loader's General fields and asks the loader to
 * persist them. Each edit is reported through the base class's ContentChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using Lorravo.Diagnostics;
using System.Diagnostics;

namespace Lorravo.Configuration {
    /// <summary> 
    /// The general page regarding the switchboard settings
    /// </summary>
    public partial class GeneralOptionsPage : BaseConfigUserControl, IConfigPage {
        public SwitchboardOptionsLoader _optionsLoader;

        /// <summary>
        /// InitializeComponent must run first because Reload writes into the controls.
        /// SettingsHaveLoaded is set only afterwards, so it is still false when Reload's writes
        /// raise TextChanged and CheckedChanged. Reload's result is ignored: after a failed load
        /// the controls keep their designer state of empty text and unchecked boxes.
        /// </summary>
        public GeneralOptionsPage(SwitchboardOptionsLoader optionsLoader) {
            InitializeComponent();
            _optionsLoader = optionsLoader;
            Reload();
            SettingsHaveLoaded = true;
        }

        #region IConfigPage

        public UserControl ConfigFormCommonUserCtrl {
            get { return this; }
        }

        public string DisplayName {
            get { return "Switchboard"; }
        }

        /// <summary>
        /// A new one-item list is built on every read, so a caller that changes it does not affect
        /// later reads.
        /// </summary>
        public List<string> ListOfApplicationNames {
            get {
                List<string> list = new List<string>();
                list.Add("Switch.exe");
                return list;
            }
        }

        /// <summary>
        /// Matches the Tag of "950" that the designer sets on this control.
        /// </summary>
        public String HelpKeyword {
            get { return "950"; }
        }

        public String Help_CHM_FileName {
            get { return "configwizard.chm"; }
        }

        public String HelpTopic_HTM_URL_FileName {
            get { return @"Configure.htm"; }
        }

        /// <summary>
        /// Starts true and is never changed inside this class; only callers of the setter change
        /// it.
        /// </summary>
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

        public ConfigTypes ConfigType {
            get { return ConfigTypes.Both; }
        }

        /// <summary>
        /// Save settings to file
        /// </summary>
        public bool Save() {
            // Empty, non-numeric or out-of-range text ("" or "4x") is not saved: false is returned
            // with every loader field unchanged.
            int trunkGroups;
            if (!int.TryParse(textBoxTrunkGroups.Text, out trunkGroups))
                return false;
            // Only trunk groups is parsed; the other text boxes are stored verbatim, empty strings
            // included.
            _optionsLoader.GeneralTrunkGroups = trunkGroups;
            _optionsLoader.GeneralCallForward = textBoxCallForward.Text;
            _optionsLoader.GeneralCallForwardNoAnswer = textBoxCallForwardNoAnswer.Text;
            _optionsLoader.GeneralHuntGroups = textBoxHunt.Text;
            _optionsLoader.GeneralSpreCode = textBoxSpreCode.Text;
            _optionsLoader.GeneralVIPCode = textBoxVip.Text;
            _optionsLoader.GeneralIsCheckAbsenceEnabled = checkBoxCheckAbsence.Checked;
            _optionsLoader.GeneralIsMajorAlarmDetectionEnabled = checkBoxMajorAlarm.Checked;
            _optionsLoader.GeneralIsMinorAlarmDetection = checkBoxMinorAlarm.Checked;
            _optionsLoader.GeneralDbLookup = checkBoxNameLookup.Checked;

            // Once parsing has succeeded, the result comes only from the loader's save.
            return _optionsLoader.SaveGeneralOptions();
        }

        /// <summary>
        /// Load settings from default location
        /// </summary>
        public bool Reload() {
            // When loading fails, no control is touched and false is returned, so the controls
            // keep whatever was already in them.
            if (_optionsLoader.LoadGeneralOptions()) {
                // ToString gives plain digits, which int.TryParse in Save reads back unchanged.
                textBoxTrunkGroups.Text = _optionsLoader.GeneralTrunkGroups.ToString();
                textBoxCallForward.Text = _optionsLoader.GeneralCallForward;
                textBoxCallForwardNoAnswer.Text = _optionsLoader.GeneralCallForwardNoAnswer;
                textBoxHunt.Text = _optionsLoader.GeneralHuntGroups;
                textBoxSpreCode.Text = _optionsLoader.GeneralSpreCode;
                textBoxVip.Text = _optionsLoader.GeneralVIPCode;
                checkBoxCheckAbsence.Checked = _optionsLoader.GeneralIsCheckAbsenceEnabled;
                checkBoxMajorAlarm.Checked = _optionsLoader.GeneralIsMajorAlarmDetectionEnabled;
                checkBoxMinorAlarm.Checked = _optionsLoader.GeneralIsMinorAlarmDetection;
                checkBoxNameLookup.Checked = _optionsLoader.GeneralDbLookup;

                 return true;
            }
            return false;
        }
        #endregion

        #region UI EVENT HANDLERS

        /// <summary>
        /// Every text box and check box on the page routes here or to CheckBoxChanged, and both
        /// pass the sending control on to the base class's ContentChanged.
        /// </summary>
        private void TextBoxChanged(object sender, EventArgs e) {
            ContentChanged(sender, e);
        }
        private void CheckBoxChanged(object sender, EventArgs e) {
            ContentChanged(sender, e);
        }
        /// <summary>
        /// Focuses the trunk groups box on first load; it has the lowest tab index among the PBX
        /// text boxes.
        /// </summary>
        private void GeneralOptionsPage_Load(object sender, EventArgs e) {
            textBoxTrunkGroups.Select();
        }

        #endregion
    }
}
