/*
 * Provides a settings page that shows and edits a headset integration flag and a voice audio
 * device, both held by a SwitchboardOptionsLoader. The constructor asks the loader to load its
 * stored values. The Load handler then copies those values into the check box and combo box, and
 * fills the combo with the loader's sound card list. Control values flow back to the loader only
 * when focus leaves the group box, and Save persists whatever the loader holds at that moment.
 * FormIsLoaded keeps the change handlers from reporting the values the Load handler sets itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using Lorravo.Diagnostics;

namespace Lorravo.Configuration
{
    public partial class IPAttendantClientSettingsOptionsPage : BaseConfigUserControl, IConfigPage
    {

        /// <summary>
        /// Holds the settings this page works on: it is read in the Load handler and written in
        /// groupBoxVoiceSettings_Leave.
        /// </summary>
        private SwitchboardOptionsLoader _optionsLoader;
        /// <summary>
        /// Stays false until the last steps of IGClientSettingsOptionsPage_Load, so the Checked and
        /// Text assignments made there produce no ContentChanged calls.
        /// </summary>
        private bool FormIsLoaded = false;  // We need this so that existent controls do not raise ContentChanged() events when
                                    // setting their initial values

        private bool _isValid = true;
     
        private bool _isAnAvailableOption = true;

        public IPAttendantClientSettingsOptionsPage(SwitchboardOptionsLoader optionsLoader)
        {
            InitializeComponent();
            _optionsLoader = optionsLoader;
            // Reload only has the loader read its stored options; the controls are filled later by
            // the Load handler, and the result is not checked here.
            Reload();
            SettingsHaveLoaded = true;
        }

        public UserControl ConfigFormCommonUserCtrl
        {
            get { return this; }
        }

        public string DisplayName
        {
            get { return "IP Attendant Client"; }
        }

        public List<string> ListOfApplicationNames
        {
            get
            {
                // A new list is built on each read, so a caller that changes it does not affect
                // later reads.
                List<string> listOfAppNames = new List<string>();
                listOfAppNames.Add("Switch.exe");
                return listOfAppNames;
            }
        }

        public string HelpKeyword
        {
            // Matches the Tag the designer sets on this control.
            get { return "989"; }
        }

        public string Help_CHM_FileName
        {
            get { return "configwizard.chm"; }
        }

        public string HelpTopic_HTM_URL_FileName
        {
            get { return "IG_Client_Settings.htm"; }
        }

        public bool IsValid
        {
            get
            {
                return _isValid;
            }
            set
            {
                _isValid = value;
            }
        }

        public bool IsAnAvailableOption
        {
            get
            {
                return _isAnAvailableOption;
            }
            set
            {
                _isAnAvailableOption = value;
            }
        }

        public ConfigTypes ConfigType
        {
            get { return ConfigTypes.Both; }
        }

        public bool Save()
        {
            // Persists what the loader currently holds; control values reach it only in
            // groupBoxVoiceSettings_Leave, so edits are included only after focus has left the
            // group box.
            return _optionsLoader.SaveIPAttendantClientSettingsOptions();
        }

        public bool Reload()
        {
            if (_optionsLoader.LoadIPAttendantClientSettingsOptions())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Every time a control state is modificated by the user, we raise the ContentChanged event
        /// </summary>
        private void ComboBoxChanged(object sender, EventArgs e)
        {
            if (FormIsLoaded)  // Prevent control initialization to raise the event
            {
                ContentChanged(sender, e);
            }
        }

        /// <summary>
        /// Every time a control state is modificated by the user, we raise the ContentChanged event
        /// </summary>
        private void TextBoxChanged(object sender, EventArgs e)
        {
            if (FormIsLoaded)  // Prevent control initialization to raise the event
            {
                ContentChanged(sender, e);
            }
        }

        /// <summary>
        /// Every time a control state is modificated by the user, we raise the ContentChanged event
        /// </summary>
        private void CheckBoxChanged(object sender, EventArgs e)
        {
            if (FormIsLoaded)  // Prevent control initialization to raise the event
            {
                ContentChanged(sender, e);
            }
        }

        private void IGClientSettingsOptionsPage_Load(object sender, EventArgs e)
        {
            LogManager.Chapter(MethodBase.GetCurrentMethod().Module.Name).Info("Loading IP Attendant Client Settings");
            // Copies the stored flag into the check box; FormIsLoaded is still false here, so
            // CheckBoxChanged does not report it.
            if (_optionsLoader.IPAttendantHeadsetIntegration)
            {
                checkBoxIntegrateWithNortelDevice.Checked = true;
            }
            else
            {
                checkBoxIntegrateWithNortelDevice.Checked = false;
            }
            try
            {
                if (_optionsLoader.IgClientSoundCards != null)
                {
                    // Each stored sound card is appended as a combo item; a null list leaves the
                    // combo empty, but the saved device text is still set below.
                    for (int i = 0; i < _optionsLoader.IgClientSoundCards.Count; i++)
                    {
                        comboBoxVoiceAudioDevice.Items.Add(_optionsLoader.IgClientSoundCards[i]);
                    }

                }
                // Setting Text rather than SelectedIndex lets a saved device that is not in the
                // list still appear, since the combo keeps its default free-text style.
                comboBoxVoiceAudioDevice.Text = _optionsLoader.IPAttendantAudioDevice;
            }
            catch (Exception ex)
            {
                // A failure while filling the combo is logged and swallowed, so the focus call and
                // FormIsLoaded below still run.
                LogManager.Chapter(MethodBase.GetCurrentMethod().Module.Name).Error("Setting IP Attendant Client Voice Audio Device caused an exception: " + ex.ToString());
            }
            // Gives the combo box the initial focus.
            this.comboBoxVoiceAudioDevice.Select();
            FormIsLoaded = true;
            LogManager.Chapter(MethodBase.GetCurrentMethod().Module.Name).Info("Loading IP Attendant Client Settings: Completed");
        }

        private void IGClientSettingsOptionsPage_VisibleChanged(object sender, EventArgs e)
        {
            // Availability is recomputed each time visibility changes; for example, if
            // IsIPAttendantSelected is false when the page is shown, IsAnAvailableOption becomes
            // false.
            if (_optionsLoader.IsIPAttendantSelected)
            {
                IsAnAvailableOption = true;
            }
            else
            {
                IsAnAvailableOption = false;
            }
        }

        #region IConfigPage Members

        event OptionPageChangeSettings IConfigPage.OnOptionPageChangeSettings
        {
            // Forwards subscriptions to the base class event, so IConfigPage callers and the base
            // class share one invocation list.
            add { base.OnOptionPageChangeSettings += value; }
            remove { base.OnOptionPageChangeSettings -= value; }
        }

        #endregion

        private void groupBoxVoiceSettings_Leave(object sender, EventArgs e)
        {
            // This is the only place this page writes control values into the loader, and Save
            // depends on it having run.
            _optionsLoader.IPAttendantHeadsetIntegration = checkBoxIntegrateWithNortelDevice.Checked;
            _optionsLoader.IPAttendantAudioDevice = comboBoxVoiceAudioDevice.Text;
        }
    }
}
