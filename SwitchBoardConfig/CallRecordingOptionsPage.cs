/*
 * Provides the call recording page of the switchboard configuration tool. The page exposes fixed
 * names and help details, and hands every load and save to the SwitchboardOptionsLoader passed to
 * its constructor. It forwards its change event to the base control's event. Every check box,
 * radio button and text box handler passes its change on to ContentChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;
using Lorravo.IniManagement;



namespace Lorravo.Configuration
{
    public partial class CallRecordingOptionsPage : BaseConfigUserControl, IConfigPage
    {
        /// <summary>
        /// Set once in the constructor before Reload uses it, so a null loader makes construction
        /// throw.
        /// </summary>
        private SwitchboardOptionsLoader _optionsLoader;

        #region IConfigPage Members
        /// <summary>
        /// Handlers attached through IConfigPage go onto the base control's event, so both routes
        /// share one handler list.
        /// </summary>
        event OptionPageChangeSettings IConfigPage.OnOptionPageChangeSettings
        {
            add
            {
                base.OnOptionPageChangeSettings += value;
            }

            remove
            {
                base.OnOptionPageChangeSettings -= value;
            }
        }

        public UserControl ConfigFormCommonUserCtrl
        {
            get { return this; }
        }

        public string DisplayName
        {
            get { return "Call Recording"; }
        }

        public List<string> ListOfApplicationNames
        {
            // Builds a new one-item list on every read, so a caller can change it without
            // affecting later reads.
            get
            {
                List<string> listOfApplications = new List<string>();
                listOfApplications.Add("Switch.exe");
                return listOfApplications;
            }
        }

        public string HelpKeyword
        {
            get { return "987"; }
        }

        public string Help_CHM_FileName
        {
            get { return "configwizard.chm"; }
        }

        public string HelpTopic_HTM_URL_FileName
        {
            get { return "What_is_Switchboard_Module_.htm"; }
        }

        #region Public Properties

        
        private bool _isValid = true;
        /// <summary>
        /// Starts true and is changed only by callers through the setter.
        /// </summary>
        public bool IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }

        private bool _isAnAvailableOption = true;
        public bool IsAnAvailableOption
        {
            get { return _isAnAvailableOption; }
            set { _isAnAvailableOption = value; }
        }

       

        public ConfigTypes ConfigType
        {
            get { return ConfigTypes.Both; }
        }

        #endregion

        public bool Save()
        {

            // Returns the loader's result directly; this method reads no control values itself.
            return _optionsLoader.SaveCallRecordingOptions();

        }


        #endregion

        #region Constructors


        public CallRecordingOptionsPage(SwitchboardOptionsLoader optionsLoader)
        {
            // Controls must exist before Reload runs, so InitializeComponent comes first.
            InitializeComponent();
            _optionsLoader = optionsLoader;
            Reload(); 
            // Set after Reload whether or not the load succeeded.
            SettingsHaveLoaded = true;

        }

        #endregion

        #region IConfigPage Members

        public bool Reload()
        {
           
            // Returns false when the loader fails, with no other handling here.
            if (_optionsLoader.LoadCallRecordingOptions())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion


        private void checkBoxCallRecordingEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Like every handler below, this passes its own sender and args to ContentChanged
            // unchanged.
            ContentChanged(sender,e);
        }

        private void RadioButtonsChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void TextBoxChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void checkBoxEnableCallTagging_CheckedChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void checkBoxUseICIKey_CheckedChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void checkBoxUseCLID_CheckedChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void checkBoxUseCallerNumber_CheckedChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void checkBoxUseOperatorID_CheckedChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void checkBoxUseMachineID_CheckedChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void CallRecordingOptionsPage_Load(object sender, EventArgs e)
        {
            // Gives the enable check box focus when the page first loads.
            checkBoxCallRecordingEnabled.Select();
        }

     
    }
}
