/*
 * Presents a settings page with two pairs of radio buttons, one choosing a DirLoginModes value and
 * one a DBLoginModes value, and carries them to and from the DatabaseOptionsLoader passed to the
 * constructor. Construction fills the buttons from the stored modes through Reload. Save writes
 * the buttons back to the loader's DirLogInMode and DbLogInMode and returns the result of
 * SaveLoginModes. Every button toggle is passed to ContentChanged, and handlers added to the
 * page's change event go to the base control's event.
 */
using Lorravo.Resources.Language;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lorravo.Configuration
{
    /// <summary>
    /// Save picks INT when the system Integrated button is checked and STD otherwise; for
    /// DBLoginModes it picks INT or DIR the same way from the database buttons.
    /// </summary>
    public enum DirLoginModes
    {
        INT,
        STD
    }

    public enum DBLoginModes
    {
        INT,
        DIR
    }

    public partial class ConnectionMode : BaseConfigUserControl, IConfigPage
    {
        private bool _isValid = true;
        private bool _isAnAvailableOption = true;

        public ConnectionMode(DatabaseOptionsLoader optionsLoader)
        {
            InitializeComponent();
            _optionsLoader = optionsLoader;

            Reload();

            // Set after Reload, whose button changes already raise CheckedChanged and reach
            // ContentChanged while loading.
            SettingsHaveLoaded = true;
        }

        #region IConfigPage Members

        public UserControl ConfigFormCommonUserCtrl
        {
            get { return this; }
        }

        public string DisplayName
        {
            get { return "Connection Modes"; }
        }

        public List<string> ListOfApplicationNames
        {
            get
            {
                List<string> newList = new List<string>();
                newList.Add("Switch.exe");
                return newList;
            }
        }

        public string HelpKeyword
        {
            get { return "996"; }
        }

        public string Help_CHM_FileName
        {
            get { return "configwizard.chm"; }
        }

        public string HelpTopic_HTM_URL_FileName
        {
            get { return "How_Do_I_Log-Off_of_Outset_.htm"; }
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

        /// <summary>
        /// Even when neither button of a pair is checked, the else branches still write STD or DIR.
        /// </summary>
        public bool Save()
        {
            if (radioButtonSystemIntegrated.Checked)
                _optionsLoader.DirLogInMode = DirLoginModes.INT;
            else
                _optionsLoader.DirLogInMode = DirLoginModes.STD;

            if (radioButtonDatabaseIntegrated.Checked)
                _optionsLoader.DbLogInMode = DBLoginModes.INT;
            else
                _optionsLoader.DbLogInMode = DBLoginModes.DIR;
            return _optionsLoader.SaveLoginModes();
        }

        /// <summary>
        /// Returns false and leaves the buttons untouched when LoadLoginModes fails.
        /// </summary>
        public bool Reload()
        {
            if (_optionsLoader.LoadLoginModes())
            {
                radioButtonSystemIntegrated.Checked = _optionsLoader.DirLogInMode == DirLoginModes.INT;
                radioButtonSystemStandard.Checked = _optionsLoader.DirLogInMode == DirLoginModes.STD;

                radioButtonDatabaseIntegrated.Checked = _optionsLoader.DbLogInMode == DBLoginModes.INT;
                radioButtonDatabaseInternal.Checked = _optionsLoader.DbLogInMode == DBLoginModes.DIR;
                return true;
            }
            return false;
        }

        event OptionPageChangeSettings IConfigPage.OnOptionPageChangeSettings
        {
            add { base.OnOptionPageChangeSettings += value; }
            remove { base.OnOptionPageChangeSettings -= value; }
        }
        #endregion

        /// <summary>
        /// One click raises CheckedChanged on both the newly checked button and the one it
        /// unchecks, so ContentChanged runs twice.
        /// </summary>
        private void AnyRadioButtons_CheckedChanged(object sender, System.EventArgs e)
        {
            ContentChanged(sender, e);
        }
    }
}
