/*
 * Lets the user either fill in server, database and Windows authentication for a fixed-name data
 * source, or pick an existing data source from the list the loader reads. The constructor fills
 * the combo box and then calls Reload, which copies the loader's values into the controls. Save
 * copies the controls back into the loader and has it write them. The change handlers enable the
 * part that matches the chosen radio button, flag empty fields through the error providers and
 * report every edit through ContentChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lorravo.Configuration
{
    public partial class DSNSelectionPage : BaseConfigUserControl, IConfigPage
    {
        /// <summary>
        /// Shared with the caller; every read and write of settings goes through this loader.
        /// </summary>
        private DatabaseOptionsLoader _optionsLoader;
        protected bool Modified;

        /// <summary>
        /// Both default to true; in the code shown only the public setters change them.
        /// </summary>
        private bool _isValid = true;
        private bool _isAnAvailableOption = true;

        /// <summary>
        /// The constructor for the DSNSelectionPage class
        /// </summary>
        /// <param name="databaseOptionsLoader"></param>
        public DSNSelectionPage(DatabaseOptionsLoader databaseOptionsLoader)
        {
            InitializeComponent();
            _optionsLoader = databaseOptionsLoader;
            // The items must be in place before Reload, because Reload looks up the saved name in
            // them by IndexOf.
            comboBoxDataSource.Items.AddRange(_optionsLoader.AvailableDatasources());
            Reload();
            // Set only after Reload, because Reload pushes values into the controls and their
            // change events fire while it runs.
            base.SettingsHaveLoaded = true;
        }

        public UserControl ConfigFormCommonUserCtrl
        {
            get
            {
                // The page itself is the control the host form shows.
                return this;
            }
        }

        public string DisplayName
        {
            get { return "Database"; }
        }

        public System.Collections.Generic.List<string> ListOfApplicationNames
        {
            // A new list is built on every call.
            get { return new System.Collections.Generic.List<string>(new string[] { "Switch.exe" }); }
        }

        public string HelpKeyword
        {
            get { return "995"; }
        }

        public string Help_CHM_FileName
        {
            get { return "configwizard.chm"; }
        }

        public string HelpTopic_HTM_URL_FileName
        {
            get { return "Database_Connection_Configu.htm"; }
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
        /// Runs only when the parent form's ConfigType is System. Windows authentication maps to
        /// INT and anything else to DIR, and the modes are written at once. Save calls this after
        /// it copies the checkbox, so the value read here is the one just entered.
        /// </summary>
        private void OverrideLoginOptions()
        {
            if (base.CopyOfParentConfigFormCommon != null && base.CopyOfParentConfigFormCommon.ConfigType == ConfigTypes.System)
            {
                if (_optionsLoader.WindowsAuthentication)
                {
                    _optionsLoader.DbLogInMode = DBLoginModes.INT;
                }
                else
                {
                    _optionsLoader.DbLogInMode = DBLoginModes.DIR;
                }

                _optionsLoader.SaveLoginModes();
            }
        }

        /// <summary>
        /// Set the content of the options loader and then save the data
        /// </summary>
        public bool Save()
        {
            // In new-connection mode the fixed name is stored; otherwise whatever the combo text
            // holds, typed or selected. Server, database and authentication are copied in both
            // modes.
            if (radioButtonNewConnection.Checked == true)
            {
                _optionsLoader.DatasourceName = "Intuition";
            }
            else
            {
                _optionsLoader.DatasourceName = comboBoxDataSource.Text;
            }

            _optionsLoader.DatabaseName = textBoxDatabaseName.Text;
            _optionsLoader.ServerName = textBoxServerName.Text;
            _optionsLoader.WindowsAuthentication = checkBoxWindowsAuthentication.Checked;

            OverrideLoginOptions();

            return _optionsLoader.SaveConnection();
        }

        /// <summary>
        /// Write the content of the options loader to the view.
        /// </summary>
        public bool Reload()
        {  
            // If the loader fails, the controls are left as they were and false is returned.
            if (_optionsLoader.LoadConnection())
            {
                // IndexOf gives -1 for a name not in the list, which clears the selection. For
                // example, a saved name at index 2 selects that item and checks the
                // existing-source radio button.
                comboBoxDataSource.SelectedIndex = comboBoxDataSource.Items.IndexOf(_optionsLoader.DatasourceName);
                radioButtonExistingDatasource.Checked = comboBoxDataSource.SelectedIndex > -1;

                checkBoxWindowsAuthentication.Checked = _optionsLoader.WindowsAuthentication;
                textBoxDatabaseName.Text = _optionsLoader.DatabaseName;
                textBoxServerName.Text = _optionsLoader.ServerName;

                return true;
            }

            return false;
        }

        /// <summary>
        /// The two radio buttons share a group box, so switching either one changes this button's
        /// Checked state too. That makes this handler run on every switch.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            tableLayoutNewConnection.Enabled = radioButtonNewConnection.Checked;
            comboBoxDataSource.Enabled = radioButtonExistingDatasource.Checked;
            CheckNewConnection();
            base.ContentChanged(sender,e);
        }

        /// <summary>
        /// A field holding only whitespace counts as empty. When the existing-source option is
        /// chosen, both error marks are removed.
        /// </summary>
        private void CheckNewConnection()
        {
            if (radioButtonNewConnection.Checked)
            {
                if (textBoxDatabaseName.Text.Trim() == "")
                {
                    errorProviderDatabaseName.SetError(textBoxDatabaseName, "You must enter a database name to configure the Intuition data source");
                }
                else
                {
                    errorProviderDatabaseName.Clear();
                }

                if (textBoxServerName.Text.Trim() == "")
                {
                    errorProviderServerName.SetError(textBoxServerName, "You must enter a server name to configure the Intuition data source");
                }
                else
                {
                    errorProviderServerName.Clear();
                }
            }
            else
            {
                errorProviderDatabaseName.Clear();
                errorProviderServerName.Clear();
            }
        }

        private void checkBoxWindowsAuthentication_CheckedChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void radioButtonNewConnection_CheckedChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        /// <summary>
        /// Re-checks on every keystroke, so the error mark appears or clears as the user types.
        /// </summary>
        private void textBoxServerName_TextChanged(object sender, EventArgs e)
        {
            CheckNewConnection();
            ContentChanged(sender, e);
        }

        private void textBoxDatabaseName_TextChanged(object sender, EventArgs e)
        {
            CheckNewConnection();
            ContentChanged(sender, e);
        }

        private void checkBoxWindowsAuthentication_TextChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void comboBoxDataSource_TextChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void DSNSelectionPage_Validating(object sender, CancelEventArgs e)
        {
            if (radioButtonNewConnection.Checked)
            {
                if (textBoxServerName.Text.Trim().Length == 0)
                {
                    return;
                }

                if (textBoxDatabaseName.Text.Trim().Length == 0)
                {
                }
            }
        }
        
        /// <summary>
        /// Subscriptions made through the interface are passed on to the OnOptionPageChangeSettings
        /// event.
        /// </summary>
        event OptionPageChangeSettings IConfigPage.OnOptionPageChangeSettings
        {
            add {   OnOptionPageChangeSettings += value;    }

            remove {   OnOptionPageChangeSettings -= value; } 
        }
    }
}
