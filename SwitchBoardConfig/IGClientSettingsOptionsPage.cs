/*
 * Presents a client's voice settings in a docked group box and moves them between the controls and
 * a SwitchboardOptionsLoader. The plug-in constructor shows that one loader instance is shared by
 * every page. The constructor asks the loader to load, the Load event copies loader values into
 * the controls, and leaving the group box validates the jitter buffer text and writes control
 * values back to the loader. Save then asks the loader to persist them. Each visibility change
 * hides some fields for the General configuration type and enables or disables the inputs from the
 * loader's IsIntuitionGatewaySelected flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Lorravo.Diagnostics;
using System.Reflection;

namespace Lorravo.Configuration
{
    /// <summary>
    /// Implements IConfigPage on top of BaseConfigUserControl, from which it inherits
    /// ContentChanged, SettingsHaveLoaded, CopyOfParentConfigFormCommon and the change event that
    /// the explicit interface event forwards to.
    /// </summary>
    public class IGClientSettingsOptionsPage : BaseConfigUserControl, IConfigPage
    {
        #region Members

        /// <summary>
        /// Options Loader
        /// </summary>
        private SwitchboardOptionsLoader _optionsLoader;
        /// <summary>
        /// Holds the result of the most recent jitter buffer check. Each validation resets it to
        /// true, and it is set to false when the text is out of range or cannot be parsed.
        /// </summary>
        private bool _isValid = true;
        /// <summary>
        /// Overwritten on every visibility change from the loader's IsIntuitionGatewaySelected
        /// flag; it starts true, so the page counts as available before it is first shown.
        /// </summary>
        private bool _isAnAvailableOption = true;

        /// <summary>
        /// Tables and Column Names
        /// </summary>
        private const string _codecTableName = "Codec";
        /// <summary>
        /// The column names are the combo box's display and value members.
        /// </summary>
        private const string _codecNamesColumnName = "Names";
        /// <summary>
        /// The combo box's SelectedValue is read from this column, and that value is what
        /// groupBoxVoiceSettings_Leave writes back to IgClientCodec.
        /// </summary>
        private const string _codecValuesColumnName = "Values";

        /// <summary>
        /// Form load verifier
        /// </summary>
        private bool FormIsLoaded;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="optionsLoader">The options loader</param>
        public IGClientSettingsOptionsPage(SwitchboardOptionsLoader optionsLoader)
        {
            // Creates the controls and wires their handlers. FormIsLoaded is still false here, so
            // any change event raised during this call skips ContentChanged.
            InitializeComponent();

            _optionsLoader = optionsLoader;
            // The loader reads the client options before the Load event copies them into the
            // controls; the true or false result is not checked.
            Reload();

            // From here on, the three change callbacks report edits through ContentChanged.
            FormIsLoaded = true;
            SettingsHaveLoaded = true;
        }

        #region IConfigPage Members

        /// <summary>
        /// The user control shown for this page
        /// </summary>
        public UserControl ConfigFormCommonUserCtrl
        {
            get { return this; }
        }

        /// <summary>
        /// Display name
        /// </summary>
        public String DisplayName
        {
            get { return "IG Client"; }
        }

        /// <summary>
        /// List of Application Names this page Fires For
        /// </summary>
        public System.Collections.Generic.List<String> ListOfApplicationNames
        {
            get
            {
                System.Collections.Generic.List<string> applicationNames = new System.Collections.Generic.List<string>();
                applicationNames.Add("Switch.exe");
                return applicationNames;
            }
        }

        /// <summary>
        /// Help Keyword
        /// </summary>
        public String HelpKeyword
        {
            // Returns "989", the same value the designer puts in this control's Tag.
            get { return (989).ToString(); }
        }

        /// <summary>
        /// Help CHM filename
        /// </summary>
        public String Help_CHM_FileName
        {
            get { return "configwizard.chm"; }
        }

        /// <summary>
        /// Help Topic (fallback) filename
        /// </summary>
        public String HelpTopic_HTM_URL_FileName
        {
            get { return "IG_Client_Settings.htm"; }
        }

        /// <summary>
        /// Do the contents of the page validate
        /// </summary>
        public Boolean IsValid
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

        /// <summary>
        /// Is this config page something that needs to be earched
        /// </summary>
        public Boolean IsAnAvailableOption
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

        /// <summary>
        /// Gets config type
        /// </summary>
        public ConfigTypes ConfigType
        {
            // Both keeps the page for either configuration type; VisibleChanged still hides the
            // codec, jitter buffer and type-of-service rows when the parent form's type is
            // General.
            get { return ConfigTypes.Both; }
        }

        /// <summary>
        /// Save the configuration
        /// </summary>
        /// <returns>bool</returns>
        public Boolean Save()
        {
            // Persists only what the loader already holds; this page copies control values into
            // the loader in groupBoxVoiceSettings_Leave, not here.
            return _optionsLoader.SaveIGClientSettingsOptions();
        }

        /// <summary>
        /// Reload the configuration
        /// </summary>
        /// <returns>bool</returns>
        public Boolean Reload()
        {
            // Returns the loader's own result; the controls are not refreshed here, only when the
            // Load event runs.
            if (_optionsLoader.LoadIGClientSettingsOptions() == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Settings change notification, passed on to the base control
        /// </summary>
        event OptionPageChangeSettings IConfigPage.OnOptionPageChangeSettings
        {
            add
            {
                // Subscribers added through IConfigPage are stored on the base control's event, so
                // there is one list of handlers for both access paths.
                base.OnOptionPageChangeSettings += value;
            }
            remove
            {
                base.OnOptionPageChangeSettings -= value;
            }
        }

        #endregion

        #region Callbacks
        /// <summary>
        /// Auxillary Callback
        /// </summary>
        private void ComboBoxChanged(object sender, System.EventArgs e)
        {
            // All three combo boxes route SelectedValueChanged here; events raised before the
            // constructor finishes are dropped.
            if (FormIsLoaded)
            {
                ContentChanged(sender, e);
            }
        }

        /// <summary>
        /// Textbox call back
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxChanged(object sender, System.EventArgs e)
        {
            // Receives TextChanged from the jitter buffer box, so each keystroke is reported, not
            // only values that later pass validation.
            if (FormIsLoaded)
            {
                ContentChanged(sender, e);
            }
        }

        /// <summary>
        /// Checkbox call back
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBoxChanged(object sender, System.EventArgs e)
        {
            if (FormIsLoaded)
            {
                ContentChanged(sender, e);
            }
        }

        /// <summary>
        /// Called when the user control is loaded.
        /// </summary>
        /// <param name="sender">Object sent.</param>
        /// <param name="e">Arguments sent.</param>
        private void IGClientSettingsOptionsPage_Load(object sender, EventArgs e)
        {
            LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Info("Loading IG Client Settings");

            // These two assignments sit outside any try block, so an exception from the loader
            // here ends the handler before the later fields are filled.
            checkBoxIntegrateWithNortelDevice.Checked = _optionsLoader.IgClientIsIntegrateNortelAudioDeviceEnabled ? true : false;
            comboBoxVoiceAudioDevice.Text = _optionsLoader.IgClientVoiceAudioDevice;

            //
            // Jitter buffer
            //
            try
            {
                // The jitter buffer, codec, type of service and sound card sections each have
                // their own try block, so a failure in one is logged and the next still runs.
                textBoxJitterBufferSize.Text = _optionsLoader.IgClientJitterBufferSize.ToString();
            }
            catch (Exception ea)
            {
                LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Error("Setting Jitter Buffer Size caused and exception: " + ea.ToString());
            }

            //
            // Codecs
            //
            DataSet ds = new DataSet();
            // A new table with two string columns is built on every Load: names for display and
            // values for selection.
            DataTable tableCodec = new DataTable();
            tableCodec.TableName = _codecTableName;
            tableCodec.Columns.Add(_codecNamesColumnName);
            tableCodec.Columns.Add(_codecValuesColumnName);
            
            try
            {
                int i;
                if (_optionsLoader.IgClientCodecNames != null)
                {
                    // Names and values are parallel lists read with the same index; names {A, B}
                    // and values {1, 2} give rows (A, 1) and (B, 2). If the values list has fewer
                    // entries, the indexed read throws, the catch logs it, and the combo box stays
                    // unbound because binding comes after the loop. A null names list skips the
                    // loop and binds an empty table.
                    for (i = 0; i < _optionsLoader.IgClientCodecNames.Count; i++)
                    {
                        tableCodec.Rows.Add(_optionsLoader.IgClientCodecNames[i], _optionsLoader.IgClientCodecCorrespondingValues[i]);
                    }
                }
                ds.Tables.Add(tableCodec);
                // Bound to the table itself, so the members are plain column names (Mono's
                // combo box does not follow a "Codec.Names" path through the DataSet).
                comboBoxCodec.DataSource = tableCodec;
                comboBoxCodec.DisplayMember = _codecNamesColumnName;
                comboBoxCodec.ValueMember = _codecValuesColumnName;

                // Must follow the DataSource and ValueMember assignments, because the lookup
                // matches the loader's codec against the Values column.
                comboBoxCodec.SelectedValue = _optionsLoader.IgClientCodec;
            }
            catch (Exception ea)
            {
                LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Error("Setting Codec options caused and exception: " + ea.ToString());
            }

            //
            // Settings up stuff for the combo boxes
            //
            try
            {
                int i;
                if (_optionsLoader.IgClientTypesOfService != null)
                {
                    // Items are appended to whatever the combo box already holds. A null list adds
                    // nothing, but the stored text below is still assigned.
                    for (i = 0; i < _optionsLoader.IgClientTypesOfService.Count; i++)
                    {
                        comboBoxTypeOfService.Items.Add(_optionsLoader.IgClientTypesOfService[i]);
                    }
                }
                comboBoxTypeOfService.Text = _optionsLoader.IgClientTypeOfService;
            }
            catch (Exception ea)
            {
                LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Error("Setting IG Client Type Of Service caused and exception: " + ea.ToString());
            }


            try
            {
                int i;
                if (_optionsLoader.IgClientSoundCards != null)
                {
                    for (i = 0; i < _optionsLoader.IgClientSoundCards.Count; i++)
                    {
                        // The device text set at the top of the handler is assigned again once the
                        // sound cards exist as items.
                        comboBoxVoiceAudioDevice.Items.Add(_optionsLoader.IgClientSoundCards[i]);
                    }
                }
                comboBoxVoiceAudioDevice.Text = _optionsLoader.IgClientVoiceAudioDevice;
            }
            catch (Exception ea)
            {
                LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Error("Setting IG Client Voice Audio Device caused and exception: " + ea.ToString());
            }

            // Leaves keyboard focus on the device combo box when the page loads.
            comboBoxVoiceAudioDevice.Select();

            LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Info("Loading IG Client Settings: Completed");
        }

        /// <summary>
        /// Called when the jitter buffer size is validated.
        /// </summary>
        /// <param name="sender">Object sent.</param>
        /// <param name="e">Arguments sent.</param>
        private void textBoxJitterBufferSize_Validating(object sender, CancelEventArgs e)
        {
            LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Info("Validating IG Client Settings");

            // Reset first so that a valid entry clears an earlier failure.
            IsValid = true;
            Int16 jitterBuffValue = -1;

            try
            {
                jitterBuffValue = Convert.ToInt16(textBoxJitterBufferSize.Text);
            }
            catch
            {
                // Every parse failure becomes -1, which the range check rejects: empty text,
                // "12.5" or "abc" fail to parse, and "40000" overflows Int16.
                jitterBuffValue = -1;
            }

            // The accepted range is 10 to 1000 inclusive: "10" and "1000" pass, while "9" and
            // "1001" fail.
            if ((jitterBuffValue < 10) || (jitterBuffValue > 1000))
            {
                MessageBox.Show("The jitter buffer size must be a whole number in the range of 10 to 1000.", CopyOfParentConfigFormCommon.ApplicationTitle + " - Configuration - " + this.CopyOfParentConfigFormCommon.ConfigType + " - Input Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                textBoxJitterBufferSize.Select();
                IsValid = false;
                // When this runs as the Validating event, Cancel keeps focus in the text box; when
                // called from the Leave handler, it only tells that handler not to store the
                // value.
                e.Cancel = true;
            }

            LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Info("Validating IG Client Settings: Completed");
        }

        /// <summary>
        /// Called when leaving the group box of voice settings
        /// </summary>
        /// <param name="sender">Object sent.</param>
        /// <param name="e">Arguments sent.</param>
        private void groupBoxVoiceSettings_Leave(object sender, EventArgs e)
        {
            LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Info("Leaving GroupBox Voice settings");

            // A new CancelEventArgs starts with Cancel false, so after the call it is true only if
            // the jitter text failed the check.
            CancelEventArgs cancelEvent = new CancelEventArgs();
            textBoxJitterBufferSize_Validating(sender, cancelEvent);

            // The checkbox, device, type of service and codec are stored even when the jitter
            // buffer is invalid; only the jitter value is held back.
            _optionsLoader.IgClientIsIntegrateNortelAudioDeviceEnabled = checkBoxIntegrateWithNortelDevice.Checked ? true : false;
            _optionsLoader.IgClientVoiceAudioDevice = comboBoxVoiceAudioDevice.Text;
            if (cancelEvent.Cancel == false)
            {
                // This second parse succeeds because the same text was just accepted as a whole
                // number from 10 to 1000.
                _optionsLoader.IgClientJitterBufferSize = Convert.ToInt16(textBoxJitterBufferSize.Text);
            }
            _optionsLoader.IgClientTypeOfService = comboBoxTypeOfService.Text;
            // SelectedValue is null when nothing is selected; the loader then keeps its codec.
            if (comboBoxCodec.SelectedValue != null)
                _optionsLoader.IgClientCodec = comboBoxCodec.SelectedValue.ToString();

            LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Info("Leaving GroupBox Voice settings: Completed");
        }

        /// <summary>
        /// Called when the user control changes visibility.
        /// </summary>
        /// <param name="sender">Object sent.</param>
        /// <param name="e">Arguments sent.</param>
        private void IGClientSettingsOptionsPage_VisibleChanged(object sender, EventArgs e)
        {
            // Runs whenever the page is shown or hidden, so the layout and enabled state follow
            // the parent form's type and the loader's gateway flag as read at that moment.
            LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Info("IG Client Settings Change in visibility");

            //
            // If GateKeeper hide user control items.
            //
            if ((CopyOfParentConfigFormCommon != null) && (CopyOfParentConfigFormCommon.ConfigType == ConfigTypes.General))
            {
                // Only codec, jitter buffer and type of service are hidden; the audio device combo
                // box and the checkbox stay visible.
                labelCodec.Visible = false;
                labelJitterBufferSize.Visible = false;
                labelTypeOfService.Visible = false;
                comboBoxCodec.Visible = false;
                textBoxJitterBufferSize.Visible = false;
                comboBoxTypeOfService.Visible = false;
            }
            else
            {
                // Also reached when CopyOfParentConfigFormCommon is null, so every field is shown
                // before a parent form is attached.
                labelCodec.Visible = true;
                labelJitterBufferSize.Visible = true;
                labelTypeOfService.Visible = true;
                comboBoxCodec.Visible = true;
                textBoxJitterBufferSize.Visible = true;
                comboBoxTypeOfService.Visible = true;
            }

            // Sets IsAnAvailableOption and the enabled state of all five inputs together, so a
            // page with disabled inputs also reports itself unavailable.
            if (_optionsLoader.IsIntuitionGatewaySelected == true)
            {
                IsAnAvailableOption = true;

                comboBoxCodec.Enabled = true;
                textBoxJitterBufferSize.Enabled = true;
                comboBoxTypeOfService.Enabled = true;
                comboBoxVoiceAudioDevice.Enabled = true;
                checkBoxIntegrateWithNortelDevice.Enabled = true;
            }
            else
            {
                IsAnAvailableOption = false;

                comboBoxCodec.Enabled = false;
                textBoxJitterBufferSize.Enabled = false;
                comboBoxTypeOfService.Enabled = false;
                comboBoxVoiceAudioDevice.Enabled = false;
                checkBoxIntegrateWithNortelDevice.Enabled = false;
            }

            LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Info("IG Client Settings Change in visibility: Completed");
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Its Leave event is the only place where control values are written back to the loader.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxVoiceSettings;
        private System.Windows.Forms.ComboBox comboBoxCodec;
        private System.Windows.Forms.Label labelVoiceAudioDevice;
        private System.Windows.Forms.Label labelTypeOfService;
        private System.Windows.Forms.Label labelJitterBufferSize;
        private System.Windows.Forms.Label labelCodec;
        private System.Windows.Forms.CheckBox checkBoxIntegrateWithNortelDevice;
        private System.Windows.Forms.TextBox textBoxJitterBufferSize;
        private System.Windows.Forms.ComboBox comboBoxVoiceAudioDevice;
        private System.Windows.Forms.ComboBox comboBoxTypeOfService;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer added non-control components; base.Dispose
            // disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxVoiceSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxIntegrateWithNortelDevice = new System.Windows.Forms.CheckBox();
            this.textBoxJitterBufferSize = new System.Windows.Forms.TextBox();
            this.comboBoxVoiceAudioDevice = new System.Windows.Forms.ComboBox();
            this.comboBoxTypeOfService = new System.Windows.Forms.ComboBox();
            this.comboBoxCodec = new System.Windows.Forms.ComboBox();
            this.labelVoiceAudioDevice = new System.Windows.Forms.Label();
            this.labelTypeOfService = new System.Windows.Forms.Label();
            this.labelJitterBufferSize = new System.Windows.Forms.Label();
            this.labelCodec = new System.Windows.Forms.Label();
            this.groupBoxVoiceSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxVoiceSettings
            // 
            this.groupBoxVoiceSettings.Controls.Add(this.checkBoxIntegrateWithNortelDevice);
            this.groupBoxVoiceSettings.Controls.Add(this.textBoxJitterBufferSize);
            this.groupBoxVoiceSettings.Controls.Add(this.comboBoxVoiceAudioDevice);
            this.groupBoxVoiceSettings.Controls.Add(this.comboBoxTypeOfService);
            this.groupBoxVoiceSettings.Controls.Add(this.comboBoxCodec);
            this.groupBoxVoiceSettings.Controls.Add(this.labelVoiceAudioDevice);
            this.groupBoxVoiceSettings.Controls.Add(this.labelTypeOfService);
            this.groupBoxVoiceSettings.Controls.Add(this.labelJitterBufferSize);
            this.groupBoxVoiceSettings.Controls.Add(this.labelCodec);
            this.groupBoxVoiceSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxVoiceSettings.Location = new System.Drawing.Point(5, 5);
            this.groupBoxVoiceSettings.Name = "groupBoxVoiceSettings";
            this.groupBoxVoiceSettings.Size = new System.Drawing.Size(374, 272);
            this.groupBoxVoiceSettings.TabIndex = 0;
            this.groupBoxVoiceSettings.TabStop = false;
            this.groupBoxVoiceSettings.Text = "IG client voice settings";
            this.groupBoxVoiceSettings.Leave += new System.EventHandler(this.groupBoxVoiceSettings_Leave);
            // 
            // checkBoxIntegrateWithNortelDevice
            // 
            this.checkBoxIntegrateWithNortelDevice.AutoSize = true;
            this.checkBoxIntegrateWithNortelDevice.Location = new System.Drawing.Point(23, 71);
            this.checkBoxIntegrateWithNortelDevice.Name = "checkBoxIntegrateWithNortelDevice";
            this.checkBoxIntegrateWithNortelDevice.Size = new System.Drawing.Size(193, 17);
            this.checkBoxIntegrateWithNortelDevice.TabIndex = 3;
            this.checkBoxIntegrateWithNortelDevice.Tag = "Write help message in here";
            this.checkBoxIntegrateWithNortelDevice.Text = "Supported Integrated Audio Device";
            this.checkBoxIntegrateWithNortelDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.checkBoxIntegrateWithNortelDevice.UseVisualStyleBackColor = true;
            this.checkBoxIntegrateWithNortelDevice.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // textBoxJitterBufferSize
            // 
            this.textBoxJitterBufferSize.Location = new System.Drawing.Point(219, 149);
            this.textBoxJitterBufferSize.Name = "textBoxJitterBufferSize";
            this.textBoxJitterBufferSize.Size = new System.Drawing.Size(146, 20);
            this.textBoxJitterBufferSize.TabIndex = 2;
            this.textBoxJitterBufferSize.Tag = "Write help message in here";
            this.textBoxJitterBufferSize.TextChanged += new System.EventHandler(this.TextBoxChanged);
            this.textBoxJitterBufferSize.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxJitterBufferSize_Validating);
            // 
            // comboBoxVoiceAudioDevice
            // 
            this.comboBoxVoiceAudioDevice.FormattingEnabled = true;
            this.comboBoxVoiceAudioDevice.Location = new System.Drawing.Point(23, 44);
            this.comboBoxVoiceAudioDevice.Name = "comboBoxVoiceAudioDevice";
            this.comboBoxVoiceAudioDevice.Size = new System.Drawing.Size(342, 21);
            this.comboBoxVoiceAudioDevice.TabIndex = 1;
            this.comboBoxVoiceAudioDevice.Tag = "Write help message in here";
            this.comboBoxVoiceAudioDevice.SelectedValueChanged += new System.EventHandler(this.ComboBoxChanged);
            // 
            // comboBoxTypeOfService
            // 
            this.comboBoxTypeOfService.FormattingEnabled = true;
            this.comboBoxTypeOfService.Location = new System.Drawing.Point(23, 234);
            this.comboBoxTypeOfService.Name = "comboBoxTypeOfService";
            this.comboBoxTypeOfService.Size = new System.Drawing.Size(167, 21);
            this.comboBoxTypeOfService.TabIndex = 1;
            this.comboBoxTypeOfService.Tag = "Write help message in here";
            this.comboBoxTypeOfService.SelectedValueChanged += new System.EventHandler(this.ComboBoxChanged);
            // 
            // comboBoxCodec
            // 
            this.comboBoxCodec.FormattingEnabled = true;
            this.comboBoxCodec.Location = new System.Drawing.Point(23, 148);
            this.comboBoxCodec.Name = "comboBoxCodec";
            this.comboBoxCodec.Size = new System.Drawing.Size(167, 21);
            this.comboBoxCodec.TabIndex = 1;
            this.comboBoxCodec.Tag = "Write help message in here";
            this.comboBoxCodec.SelectedValueChanged += new System.EventHandler(this.ComboBoxChanged);
            // 
            // labelVoiceAudioDevice
            // 
            this.labelVoiceAudioDevice.AutoSize = true;
            this.labelVoiceAudioDevice.Location = new System.Drawing.Point(6, 28);
            this.labelVoiceAudioDevice.Name = "labelVoiceAudioDevice";
            this.labelVoiceAudioDevice.Size = new System.Drawing.Size(101, 13);
            this.labelVoiceAudioDevice.TabIndex = 0;
            this.labelVoiceAudioDevice.Text = "Voice audio device:";
            // 
            // labelTypeOfService
            // 
            this.labelTypeOfService.AutoSize = true;
            this.labelTypeOfService.Location = new System.Drawing.Point(6, 218);
            this.labelTypeOfService.Name = "labelTypeOfService";
            this.labelTypeOfService.Size = new System.Drawing.Size(83, 13);
            this.labelTypeOfService.TabIndex = 0;
            this.labelTypeOfService.Text = "Type of service:";
            // 
            // labelJitterBufferSize
            // 
            this.labelJitterBufferSize.AutoSize = true;
            this.labelJitterBufferSize.Location = new System.Drawing.Point(202, 132);
            this.labelJitterBufferSize.Name = "labelJitterBufferSize";
            this.labelJitterBufferSize.Size = new System.Drawing.Size(83, 13);
            this.labelJitterBufferSize.TabIndex = 0;
            this.labelJitterBufferSize.Text = "Jitter buffer size:";
            // 
            // labelCodec
            // 
            this.labelCodec.AutoSize = true;
            this.labelCodec.Location = new System.Drawing.Point(6, 132);
            this.labelCodec.Name = "labelCodec";
            this.labelCodec.Size = new System.Drawing.Size(41, 13);
            this.labelCodec.TabIndex = 0;
            this.labelCodec.Text = "Codec:";
            // 
            // IGClientSettingsOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxVoiceSettings);
            this.MinimumSize = new System.Drawing.Size(384, 282);
            this.Name = "IGClientSettingsOptionsPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(384, 282);
            this.Tag = "989";
            this.Load += new System.EventHandler(this.IGClientSettingsOptionsPage_Load);
            this.VisibleChanged += new System.EventHandler(this.IGClientSettingsOptionsPage_VisibleChanged);
            this.groupBoxVoiceSettings.ResumeLayout(false);
            this.groupBoxVoiceSettings.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
