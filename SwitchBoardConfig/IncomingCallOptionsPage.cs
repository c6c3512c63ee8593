/*
 * Provides a settings page for incoming call notification: whether to play a sound, on which audio
 * device, which wav file, and whether and how often to repeat it. The constructor fills the device
 * list from the loader, then Reload copies the stored options into the controls. Save does the
 * reverse: it copies every control value into the loader and then asks the loader to persist them.
 * Two CheckedChanged handlers enable the sound and repeat-delay panels only when the check boxes
 * allow it. Every edit is reported through the base ContentChanged.
 */
using System;
using System.Collections.Generic;
using System.Media;
using System.Windows.Forms;
using System.IO;
using Lorravo.Diagnostics;
using Lorravo.Configuration;

namespace Lorravo.Configuration
{
    public partial class IncomingCallOptionsPage: BaseConfigUserControl, IConfigPage
    {
        
        private bool _isValid = true;
     
        private bool _isAnAvailableOption = true;
        
        private SwitchboardOptionsLoader _optionsLoader;

          
        public IncomingCallOptionsPage(SwitchboardOptionsLoader optionsLoader)
        {
            InitializeComponent();
            _optionsLoader = optionsLoader;
            // The sound cards the Hardware page loaded; Reload selects the saved one among them.
            comboBoxAudioDevice.Items.AddRange(_optionsLoader.HardwareSoundCards.ToArray());
            // Runs before SettingsHaveLoaded is set to true, and the change handlers here have no
            // guard of their own, so the assignments made inside Reload reach ContentChanged
            // before that flag is set.
            Reload();
            SettingsHaveLoaded = true;
        }

        public UserControl ConfigFormCommonUserCtrl
        {
            get { return this; }
        }

        public string DisplayName
        {
            get { return "Incoming Calls"; }
        }

        public List<string> ListOfApplicationNames
        {
            get 
            { List<string> listOfAppNames = new List<string>();
                listOfAppNames.Add("Switch.exe");
                return listOfAppNames;
            }
        }

        public string HelpKeyword
        {
            get { return "955"; }
        }

        public string Help_CHM_FileName
        {
            get { return "configwizard.chm"; }
        }

        public string HelpTopic_HTM_URL_FileName
        {
            get { return "Configuration_-_Incoming_Ca.htm"; }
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
            // Every control value is copied into the loader first, so the loader holds what the
            // page shows when SaveIncomingCallOptions is called.
            _optionsLoader.IncomingCallPlaySignal = checkBoxPlayIncomingCallSignal.Checked;
            _optionsLoader.IncomingCallAudioDevice = comboBoxAudioDevice.Text;
            _optionsLoader.IncomingCallSoundFile = textBoxSoundFile.Text;
            _optionsLoader.IncomingCallRepeatSignal = checkBoxRepeatCallSignal.Checked;
            // The control's Minimum and Maximum keep the value between 100 and 5000, so the cast
            // to int always fits.
            _optionsLoader.IncomingCallRepeatDelay = (int)numericUpDownRepeatDelay.Value;
            return _optionsLoader.SaveIncomingCallOptions();
        }

        public bool Reload()
        {
            if (_optionsLoader.LoadIncomingCallOptions())
            {
                checkBoxPlayIncomingCallSignal.Checked = _optionsLoader.IncomingCallPlaySignal;
                // IndexOf returns -1 when the saved device is not among the listed cards, and a
                // SelectedIndex of -1 leaves no device selected.
                comboBoxAudioDevice.SelectedIndex = comboBoxAudioDevice.Items.IndexOf(_optionsLoader.IncomingCallAudioDevice);
                textBoxSoundFile.Text = _optionsLoader.IncomingCallSoundFile;
                checkBoxRepeatCallSignal.Checked = _optionsLoader.IncomingCallRepeatSignal;
                // NumericUpDown throws ArgumentOutOfRangeException for values outside 100 to 5000,
                // so the stored delay must lie in that range.
                numericUpDownRepeatDelay.Value = _optionsLoader.IncomingCallRepeatDelay;
                return true;
            }
            return false;
        }

        private void checkBoxRepeatCallSignal_CheckedChanged(object sender, EventArgs e)
        {
            // Both handlers compute the same expression, so the delay panel is enabled only when
            // both boxes are checked; for example, play on with repeat off leaves it disabled.
            tableLayoutRepeatDelay.Enabled = checkBoxPlayIncomingCallSignal.Checked && checkBoxRepeatCallSignal.Checked;
        }

        private void checkBoxPlayIncomingCallSignal_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the panel also disables the device, file and repeat controls inside it but
            // keeps their values, and Save still writes those values.
            tableLayoutPlayCall.Enabled = checkBoxPlayIncomingCallSignal.Checked;
            tableLayoutRepeatDelay.Enabled = checkBoxPlayIncomingCallSignal.Checked && checkBoxRepeatCallSignal.Checked;
        }



        #region Event Handlers

        private void buttonBrowseFile_Click(object sender, EventArgs e)
        {
            // Only wav files are offered, matching what SoundPlayer plays; the dialog starts from
            // the current path, and cancelling leaves the text box unchanged.
            openFileDialog.Filter = "Wav Files|*.wav";
            openFileDialog.FileName = textBoxSoundFile.Text;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Changing the text raises TextChanged, which reports the edit through
                // ContentChanged.
                textBoxSoundFile.Text = openFileDialog.FileName;
            }
        }

        private void buttonPlaySound_Click(object sender, EventArgs e)
        {
            // A path that does not exist is ignored and no message is shown.
            if (File.Exists(textBoxSoundFile.Text))
            {
                groupBoxIncomingCallSignal.Enabled = false; //Do not allow changes while the file is playing
                SoundPlayer player = new SoundPlayer();
                try
                {
                    player.SoundLocation = textBoxSoundFile.Text;
                    // PlaySync returns only when the sound ends, so the group box stays disabled
                    // for the whole playback.
                    player.PlaySync();
                }
                finally
                {
                    // Re-enables the group box and frees the player even when loading or playing
                    // the file throws; the exception itself still leaves the handler.
                    groupBoxIncomingCallSignal.Enabled = true;
                    player.Dispose(); 
                }
            }
        }

        private void CheckBoxchanged(object sender, EventArgs e)
        {
            // This handler and the three below report every change, including those Reload makes,
            // since none of them checks a loaded flag.
            base.ContentChanged(sender, e);
        }

        private void ComboBoxChanged(object sender, EventArgs e)
        {
            base.ContentChanged(sender, e);
        }

        private void TextBoxChanged(object sender, EventArgs e)
        {
            base.ContentChanged(sender, e);
        }

        private void NumericUpDownChanged(object sender, EventArgs e)
        {
            base.ContentChanged(sender, e);
        }

        private void IncomingCallOptionsPage_Load(object sender, EventArgs e)
        {
           // Puts the initial focus on the first check box.
           checkBoxPlayIncomingCallSignal.Select();
        }

        event OptionPageChangeSettings IConfigPage.OnOptionPageChangeSettings
        {
            // Forwards subscriptions to the base class event.
            add { base.OnOptionPageChangeSettings += value; }
            remove { base.OnOptionPageChangeSettings -= value; }
        }

        #endregion Event Handlers

    }
}
