/*
 * A Windows Forms options page for priority call notification, hosted by the configuration tool
 * through IConfigPage. The constructor builds the controls, keeps the shared
 * SwitchboardOptionsLoader, loads its priority call options and then sets SettingsHaveLoaded.
 * Every edit on the page is passed to the base ContentChanged. Save and Reload hand off to the
 * loader, and each time the page's visibility changes, the IG timeout field is enabled or disabled
 * from two loader flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace Lorravo.Configuration
{
    public class PriorityCallNotificationOptionsPage : BaseConfigUserControl, IConfigPage
    {

        #region Control declaration

        private IContainer components = null;
        private GroupBox groupBoxPriorityCallNotification; 
        private Label labelTimeAllowedBetweenRings;
        private NumericUpDown numericUpDownTimeAllowedBetweenRings;
        private CheckBox checkBoxPriorityCallNotification;
        private TabControl tabControlAlertOptions;
        private TabPage tabPageAlertOptions;
        private TextBox textBoxWAVEFile;
        private RadioButton radioButtonAutoAnswerPlayWarningEnabled;
        private RadioButton radioButtonAutoAnswerPriorityCallEnabled;
        private Label labelWAVEFile;
        private TabPage tabPageAfterCallOptions;
        private RadioButton radioButtonLeavePriorityCallsOnHold;
        private RadioButton radioButtonAutoConnectPriorityHeldCall;
        private TabPage tabPageNonPriorityCallOptions;
        private RadioButton radioButtonAutoPresentCallDialog;
        private Button buttonBrowseForWAVEFile;
        private CheckBox checkBoxPlayWAVEToCallerEnabled;
        private RadioButton radioButtonShowNonPriorityCallDialog;
        private RadioButton radioButtonAutoConnectNonPriorityHeldCall;
        private Label labelIGNoPriorityCallTimeOut;
        private NumericUpDown numericUpDownIGNoPriorityCallTimeOut;
        private Button buttonPlaySound;

        #endregion

        /// <summary>
        /// Set once by the constructor and read by Save, Reload and the visibility handler. It must
        /// not be null, because the constructor already calls Reload on it.
        /// </summary>
        private SwitchboardOptionsLoader _optionsLoader;
        /// <summary>
        /// Both flags start true and change only through the public setters.
        /// </summary>
        private bool _isValid = true;
        private bool _isAnAvailableOption = true;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Required Designer Code

        /// <summary>
        /// The IG timeout field runs from 2 to 6 in steps of 0.5, since decimal(5,0,0,65536) has
        /// scale 1, and shows one decimal place. The rings field keeps the NumericUpDown default
        /// range and starts at 15. The radio buttons are mutually exclusive only within their own
        /// tab page.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxPriorityCallNotification = new System.Windows.Forms.GroupBox();
            this.tabControlAlertOptions = new System.Windows.Forms.TabControl();
            this.tabPageAlertOptions = new System.Windows.Forms.TabPage();
            this.buttonPlaySound = new System.Windows.Forms.Button();
            this.checkBoxPlayWAVEToCallerEnabled = new System.Windows.Forms.CheckBox();
            this.buttonBrowseForWAVEFile = new System.Windows.Forms.Button();
            this.textBoxWAVEFile = new System.Windows.Forms.TextBox();
            this.radioButtonAutoPresentCallDialog = new System.Windows.Forms.RadioButton();
            this.radioButtonAutoAnswerPlayWarningEnabled = new System.Windows.Forms.RadioButton();
            this.radioButtonAutoAnswerPriorityCallEnabled = new System.Windows.Forms.RadioButton();
            this.labelWAVEFile = new System.Windows.Forms.Label();
            this.tabPageAfterCallOptions = new System.Windows.Forms.TabPage();
            this.radioButtonLeavePriorityCallsOnHold = new System.Windows.Forms.RadioButton();
            this.radioButtonAutoConnectPriorityHeldCall = new System.Windows.Forms.RadioButton();
            this.tabPageNonPriorityCallOptions = new System.Windows.Forms.TabPage();
            this.labelIGNoPriorityCallTimeOut = new System.Windows.Forms.Label();
            this.numericUpDownIGNoPriorityCallTimeOut = new System.Windows.Forms.NumericUpDown();
            this.radioButtonShowNonPriorityCallDialog = new System.Windows.Forms.RadioButton();
            this.radioButtonAutoConnectNonPriorityHeldCall = new System.Windows.Forms.RadioButton();
            this.labelTimeAllowedBetweenRings = new System.Windows.Forms.Label();
            this.numericUpDownTimeAllowedBetweenRings = new System.Windows.Forms.NumericUpDown();
            this.checkBoxPriorityCallNotification = new System.Windows.Forms.CheckBox();
            this.groupBoxPriorityCallNotification.SuspendLayout();
            this.tabControlAlertOptions.SuspendLayout();
            this.tabPageAlertOptions.SuspendLayout();
            this.tabPageAfterCallOptions.SuspendLayout();
            this.tabPageNonPriorityCallOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIGNoPriorityCallTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeAllowedBetweenRings)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxPriorityCallNotification
            // 
            this.groupBoxPriorityCallNotification.Controls.Add(this.tabControlAlertOptions);
            this.groupBoxPriorityCallNotification.Controls.Add(this.labelTimeAllowedBetweenRings);
            this.groupBoxPriorityCallNotification.Controls.Add(this.numericUpDownTimeAllowedBetweenRings);
            this.groupBoxPriorityCallNotification.Controls.Add(this.checkBoxPriorityCallNotification);
            this.groupBoxPriorityCallNotification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPriorityCallNotification.Location = new System.Drawing.Point(5, 5);
            this.groupBoxPriorityCallNotification.Name = "groupBoxPriorityCallNotification";
            this.groupBoxPriorityCallNotification.Size = new System.Drawing.Size(374, 272);
            this.groupBoxPriorityCallNotification.TabIndex = 0;
            this.groupBoxPriorityCallNotification.TabStop = false;
            // 
            // tabControlAlertOptions
            // 
            this.tabControlAlertOptions.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlAlertOptions.Controls.Add(this.tabPageAlertOptions);
            this.tabControlAlertOptions.Controls.Add(this.tabPageAfterCallOptions);
            this.tabControlAlertOptions.Controls.Add(this.tabPageNonPriorityCallOptions);
            this.tabControlAlertOptions.Location = new System.Drawing.Point(6, 75);
            this.tabControlAlertOptions.Name = "tabControlAlertOptions";
            this.tabControlAlertOptions.SelectedIndex = 0;
            this.tabControlAlertOptions.Size = new System.Drawing.Size(362, 188);
            this.tabControlAlertOptions.TabIndex = 9;
            this.tabControlAlertOptions.Tag = "Write help message in here";
            // 
            // tabPageAlertOptions
            // 
            this.tabPageAlertOptions.Controls.Add(this.buttonPlaySound);
            this.tabPageAlertOptions.Controls.Add(this.checkBoxPlayWAVEToCallerEnabled);
            this.tabPageAlertOptions.Controls.Add(this.buttonBrowseForWAVEFile);
            this.tabPageAlertOptions.Controls.Add(this.textBoxWAVEFile);
            this.tabPageAlertOptions.Controls.Add(this.radioButtonAutoPresentCallDialog);
            this.tabPageAlertOptions.Controls.Add(this.radioButtonAutoAnswerPlayWarningEnabled);
            this.tabPageAlertOptions.Controls.Add(this.radioButtonAutoAnswerPriorityCallEnabled);
            this.tabPageAlertOptions.Controls.Add(this.labelWAVEFile);
            this.tabPageAlertOptions.Location = new System.Drawing.Point(4, 25);
            this.tabPageAlertOptions.Name = "tabPageAlertOptions";
            this.tabPageAlertOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAlertOptions.Size = new System.Drawing.Size(354, 159);
            this.tabPageAlertOptions.TabIndex = 0;
            this.tabPageAlertOptions.Text = "Alert options";
            this.tabPageAlertOptions.UseVisualStyleBackColor = true;
            // 
            // buttonPlaySound
            // 
            this.buttonPlaySound.Location = new System.Drawing.Point(279, 104);
            this.buttonPlaySound.Name = "buttonPlaySound";
            this.buttonPlaySound.Size = new System.Drawing.Size(64, 23);
            this.buttonPlaySound.TabIndex = 8;
            this.buttonPlaySound.Text = "Play";
            this.buttonPlaySound.UseVisualStyleBackColor = true;
            // 
            // checkBoxPlayWAVEToCallerEnabled
            // 
            this.checkBoxPlayWAVEToCallerEnabled.AutoSize = true;
            this.checkBoxPlayWAVEToCallerEnabled.Location = new System.Drawing.Point(64, 101);
            this.checkBoxPlayWAVEToCallerEnabled.Name = "checkBoxPlayWAVEToCallerEnabled";
            this.checkBoxPlayWAVEToCallerEnabled.Size = new System.Drawing.Size(122, 17);
            this.checkBoxPlayWAVEToCallerEnabled.TabIndex = 4;
            this.checkBoxPlayWAVEToCallerEnabled.Tag = "Write help message in here";
            this.checkBoxPlayWAVEToCallerEnabled.Text = "Play to current caller";
            this.checkBoxPlayWAVEToCallerEnabled.UseVisualStyleBackColor = true;
            this.checkBoxPlayWAVEToCallerEnabled.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // buttonBrowseForWAVEFile
            // 
            this.buttonBrowseForWAVEFile.Location = new System.Drawing.Point(279, 75);
            this.buttonBrowseForWAVEFile.Name = "buttonBrowseForWAVEFile";
            this.buttonBrowseForWAVEFile.Size = new System.Drawing.Size(64, 23);
            this.buttonBrowseForWAVEFile.TabIndex = 3;
            this.buttonBrowseForWAVEFile.Tag = "Write help message in here";
            this.buttonBrowseForWAVEFile.Text = "Browse ...";
            this.buttonBrowseForWAVEFile.UseVisualStyleBackColor = true;
            // 
            // textBoxWAVEFile
            // 
            this.textBoxWAVEFile.Location = new System.Drawing.Point(64, 75);
            this.textBoxWAVEFile.Name = "textBoxWAVEFile";
            this.textBoxWAVEFile.Size = new System.Drawing.Size(209, 20);
            this.textBoxWAVEFile.TabIndex = 2;
            this.textBoxWAVEFile.Tag = "Write help message in here";
            this.textBoxWAVEFile.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // radioButtonAutoPresentCallDialog
            // 
            this.radioButtonAutoPresentCallDialog.AutoSize = true;
            this.radioButtonAutoPresentCallDialog.Location = new System.Drawing.Point(21, 52);
            this.radioButtonAutoPresentCallDialog.Name = "radioButtonAutoPresentCallDialog";
            this.radioButtonAutoPresentCallDialog.Size = new System.Drawing.Size(113, 17);
            this.radioButtonAutoPresentCallDialog.TabIndex = 1;
            this.radioButtonAutoPresentCallDialog.Tag = "Write help message in here";
            this.radioButtonAutoPresentCallDialog.Text = "Present priority call";
            this.radioButtonAutoPresentCallDialog.UseVisualStyleBackColor = true;
            this.radioButtonAutoPresentCallDialog.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
            // 
            // radioButtonAutoAnswerPlayWarningEnabled
            // 
            this.radioButtonAutoAnswerPlayWarningEnabled.AutoSize = true;
            this.radioButtonAutoAnswerPlayWarningEnabled.Location = new System.Drawing.Point(21, 29);
            this.radioButtonAutoAnswerPlayWarningEnabled.Name = "radioButtonAutoAnswerPlayWarningEnabled";
            this.radioButtonAutoAnswerPlayWarningEnabled.Size = new System.Drawing.Size(149, 17);
            this.radioButtonAutoAnswerPlayWarningEnabled.TabIndex = 1;
            this.radioButtonAutoAnswerPlayWarningEnabled.Tag = "Write help message in here";
            this.radioButtonAutoAnswerPlayWarningEnabled.Text = "Automatically play warning";
            this.radioButtonAutoAnswerPlayWarningEnabled.UseVisualStyleBackColor = true;
            this.radioButtonAutoAnswerPlayWarningEnabled.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
            // 
            // radioButtonAutoAnswerPriorityCallEnabled
            // 
            this.radioButtonAutoAnswerPriorityCallEnabled.AutoSize = true;
            this.radioButtonAutoAnswerPriorityCallEnabled.Location = new System.Drawing.Point(21, 6);
            this.radioButtonAutoAnswerPriorityCallEnabled.Name = "radioButtonAutoAnswerPriorityCallEnabled";
            this.radioButtonAutoAnswerPriorityCallEnabled.Size = new System.Drawing.Size(176, 17);
            this.radioButtonAutoAnswerPriorityCallEnabled.TabIndex = 1;
            this.radioButtonAutoAnswerPriorityCallEnabled.Tag = "Write help message in here";
            this.radioButtonAutoAnswerPriorityCallEnabled.Text = "Automatically answer priority call";
            this.radioButtonAutoAnswerPriorityCallEnabled.UseVisualStyleBackColor = true;
            this.radioButtonAutoAnswerPriorityCallEnabled.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
            // 
            // labelWAVEFile
            // 
            this.labelWAVEFile.AutoSize = true;
            this.labelWAVEFile.Location = new System.Drawing.Point(3, 80);
            this.labelWAVEFile.Name = "labelWAVEFile";
            this.labelWAVEFile.Size = new System.Drawing.Size(54, 13);
            this.labelWAVEFile.TabIndex = 0;
            this.labelWAVEFile.Text = "Sound file";
            // 
            // tabPageAfterCallOptions
            // 
            this.tabPageAfterCallOptions.Controls.Add(this.radioButtonLeavePriorityCallsOnHold);
            this.tabPageAfterCallOptions.Controls.Add(this.radioButtonAutoConnectPriorityHeldCall);
            this.tabPageAfterCallOptions.Location = new System.Drawing.Point(4, 25);
            this.tabPageAfterCallOptions.Name = "tabPageAfterCallOptions";
            this.tabPageAfterCallOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAfterCallOptions.Size = new System.Drawing.Size(354, 159);
            this.tabPageAfterCallOptions.TabIndex = 1;
            this.tabPageAfterCallOptions.Text = "After call options";
            this.tabPageAfterCallOptions.UseVisualStyleBackColor = true;
            // 
            // radioButtonLeavePriorityCallsOnHold
            // 
            this.radioButtonLeavePriorityCallsOnHold.AutoSize = true;
            this.radioButtonLeavePriorityCallsOnHold.Location = new System.Drawing.Point(21, 29);
            this.radioButtonLeavePriorityCallsOnHold.Name = "radioButtonLeavePriorityCallsOnHold";
            this.radioButtonLeavePriorityCallsOnHold.Size = new System.Drawing.Size(117, 17);
            this.radioButtonLeavePriorityCallsOnHold.TabIndex = 3;
            this.radioButtonLeavePriorityCallsOnHold.Tag = "Write help message in here";
            this.radioButtonLeavePriorityCallsOnHold.Text = "Leave calls on hold";
            this.radioButtonLeavePriorityCallsOnHold.UseVisualStyleBackColor = true;
            this.radioButtonLeavePriorityCallsOnHold.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
            // 
            // radioButtonAutoConnectPriorityHeldCall
            // 
            this.radioButtonAutoConnectPriorityHeldCall.AutoSize = true;
            this.radioButtonAutoConnectPriorityHeldCall.Location = new System.Drawing.Point(21, 6);
            this.radioButtonAutoConnectPriorityHeldCall.Name = "radioButtonAutoConnectPriorityHeldCall";
            this.radioButtonAutoConnectPriorityHeldCall.Size = new System.Drawing.Size(171, 17);
            this.radioButtonAutoConnectPriorityHeldCall.TabIndex = 4;
            this.radioButtonAutoConnectPriorityHeldCall.Tag = "Write help message in here";
            this.radioButtonAutoConnectPriorityHeldCall.Text = "Automatically connect held call";
            this.radioButtonAutoConnectPriorityHeldCall.UseVisualStyleBackColor = true;
            this.radioButtonAutoConnectPriorityHeldCall.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
            // 
            // tabPageNonPriorityCallOptions
            // 
            this.tabPageNonPriorityCallOptions.Controls.Add(this.labelIGNoPriorityCallTimeOut);
            this.tabPageNonPriorityCallOptions.Controls.Add(this.numericUpDownIGNoPriorityCallTimeOut);
            this.tabPageNonPriorityCallOptions.Controls.Add(this.radioButtonShowNonPriorityCallDialog);
            this.tabPageNonPriorityCallOptions.Controls.Add(this.radioButtonAutoConnectNonPriorityHeldCall);
            this.tabPageNonPriorityCallOptions.Location = new System.Drawing.Point(4, 25);
            this.tabPageNonPriorityCallOptions.Name = "tabPageNonPriorityCallOptions";
            this.tabPageNonPriorityCallOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNonPriorityCallOptions.Size = new System.Drawing.Size(354, 159);
            this.tabPageNonPriorityCallOptions.TabIndex = 2;
            this.tabPageNonPriorityCallOptions.Text = "Non priority call options";
            this.tabPageNonPriorityCallOptions.UseVisualStyleBackColor = true;
            // 
            // labelIGNoPriorityCallTimeOut
            // 
            this.labelIGNoPriorityCallTimeOut.AutoSize = true;
            this.labelIGNoPriorityCallTimeOut.Location = new System.Drawing.Point(101, 64);
            this.labelIGNoPriorityCallTimeOut.Name = "labelIGNoPriorityCallTimeOut";
            this.labelIGNoPriorityCallTimeOut.Size = new System.Drawing.Size(174, 13);
            this.labelIGNoPriorityCallTimeOut.TabIndex = 10;
            this.labelIGNoPriorityCallTimeOut.Text = "IG no priority call time out (seconds)";
            // 
            // numericUpDownIGNoPriorityCallTimeOut
            // 
            this.numericUpDownIGNoPriorityCallTimeOut.DecimalPlaces = 1;
            this.numericUpDownIGNoPriorityCallTimeOut.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDownIGNoPriorityCallTimeOut.Location = new System.Drawing.Point(21, 62);
            this.numericUpDownIGNoPriorityCallTimeOut.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDownIGNoPriorityCallTimeOut.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownIGNoPriorityCallTimeOut.Name = "numericUpDownIGNoPriorityCallTimeOut";
            this.numericUpDownIGNoPriorityCallTimeOut.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownIGNoPriorityCallTimeOut.TabIndex = 9;
            this.numericUpDownIGNoPriorityCallTimeOut.Tag = "Write help message in here";
            this.numericUpDownIGNoPriorityCallTimeOut.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownIGNoPriorityCallTimeOut.ValueChanged += new System.EventHandler(this.NumericUpDownChanged);
            // 
            // radioButtonShowNonPriorityCallDialog
            // 
            this.radioButtonShowNonPriorityCallDialog.AutoSize = true;
            this.radioButtonShowNonPriorityCallDialog.Location = new System.Drawing.Point(21, 29);
            this.radioButtonShowNonPriorityCallDialog.Name = "radioButtonShowNonPriorityCallDialog";
            this.radioButtonShowNonPriorityCallDialog.Size = new System.Drawing.Size(156, 17);
            this.radioButtonShowNonPriorityCallDialog.TabIndex = 5;
            this.radioButtonShowNonPriorityCallDialog.Tag = "Write help message in here";
            this.radioButtonShowNonPriorityCallDialog.Text = "Show non priority call dialog";
            this.radioButtonShowNonPriorityCallDialog.UseVisualStyleBackColor = true;
            this.radioButtonShowNonPriorityCallDialog.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
            // 
            // radioButtonAutoConnectNonPriorityHeldCall
            // 
            this.radioButtonAutoConnectNonPriorityHeldCall.AutoSize = true;
            this.radioButtonAutoConnectNonPriorityHeldCall.Location = new System.Drawing.Point(21, 6);
            this.radioButtonAutoConnectNonPriorityHeldCall.Name = "radioButtonAutoConnectNonPriorityHeldCall";
            this.radioButtonAutoConnectNonPriorityHeldCall.Size = new System.Drawing.Size(171, 17);
            this.radioButtonAutoConnectNonPriorityHeldCall.TabIndex = 6;
            this.radioButtonAutoConnectNonPriorityHeldCall.Tag = "Write help message in here";
            this.radioButtonAutoConnectNonPriorityHeldCall.Text = "Automatically connect held call";
            this.radioButtonAutoConnectNonPriorityHeldCall.UseVisualStyleBackColor = true;
            this.radioButtonAutoConnectNonPriorityHeldCall.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
            // 
            // labelTimeAllowedBetweenRings
            // 
            this.labelTimeAllowedBetweenRings.AutoSize = true;
            this.labelTimeAllowedBetweenRings.Location = new System.Drawing.Point(51, 45);
            this.labelTimeAllowedBetweenRings.Name = "labelTimeAllowedBetweenRings";
            this.labelTimeAllowedBetweenRings.Size = new System.Drawing.Size(187, 13);
            this.labelTimeAllowedBetweenRings.TabIndex = 8;
            this.labelTimeAllowedBetweenRings.Text = "Time allowed between rings (seconds)";
            // 
            // numericUpDownTimeAllowedBetweenRings
            // 
            this.numericUpDownTimeAllowedBetweenRings.Location = new System.Drawing.Point(6, 38);
            this.numericUpDownTimeAllowedBetweenRings.Name = "numericUpDownTimeAllowedBetweenRings";
            this.numericUpDownTimeAllowedBetweenRings.Size = new System.Drawing.Size(39, 20);
            this.numericUpDownTimeAllowedBetweenRings.TabIndex = 7;
            this.numericUpDownTimeAllowedBetweenRings.Tag = "Write help message in here";
            this.numericUpDownTimeAllowedBetweenRings.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownTimeAllowedBetweenRings.ValueChanged += new System.EventHandler(this.NumericUpDownChanged);
            // 
            // checkBoxPriorityCallNotification
            // 
            this.checkBoxPriorityCallNotification.AutoSize = true;
            this.checkBoxPriorityCallNotification.Location = new System.Drawing.Point(6, 10);
            this.checkBoxPriorityCallNotification.Name = "checkBoxPriorityCallNotification";
            this.checkBoxPriorityCallNotification.Size = new System.Drawing.Size(225, 17);
            this.checkBoxPriorityCallNotification.TabIndex = 5;
            this.checkBoxPriorityCallNotification.Tag = "Write help message in here";
            this.checkBoxPriorityCallNotification.Text = "Priority Call Notification on this PC enabled";
            this.checkBoxPriorityCallNotification.UseVisualStyleBackColor = true;
            this.checkBoxPriorityCallNotification.CheckedChanged += new System.EventHandler(this.checkBoxPriorityCallNotification_CheckedChanged);
            // 
            // PriorityCallNotificationOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxPriorityCallNotification);
            this.MinimumSize = new System.Drawing.Size(384, 282);
            this.Name = "PriorityCallNotificationOptionsPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(384, 282);
            this.Tag = "988";
            this.VisibleChanged += new System.EventHandler(this.PriorityCallNotificationOptionsPage_VisibleChanged);
            this.Load += new System.EventHandler(this.PriorityCallNotificationOptionsPage_Load);
            this.groupBoxPriorityCallNotification.ResumeLayout(false);
            this.groupBoxPriorityCallNotification.PerformLayout();
            this.tabControlAlertOptions.ResumeLayout(false);
            this.tabPageAlertOptions.ResumeLayout(false);
            this.tabPageAlertOptions.PerformLayout();
            this.tabPageAfterCallOptions.ResumeLayout(false);
            this.tabPageAfterCallOptions.PerformLayout();
            this.tabPageNonPriorityCallOptions.ResumeLayout(false);
            this.tabPageNonPriorityCallOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIGNoPriorityCallTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeAllowedBetweenRings)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// InitializeComponent must run first so the controls exist. SettingsHaveLoaded is set only
        /// after Reload, and Reload's result is ignored.
        /// </summary>
        public PriorityCallNotificationOptionsPage(SwitchboardOptionsLoader optionsLoader)
        {
            InitializeComponent();
            _optionsLoader = optionsLoader;
            Reload();
            SettingsHaveLoaded = true;
        }

        #region IConfigPage Members

        public UserControl ConfigFormCommonUserCtrl
        {
            get { return this; }
        }

        public string DisplayName
        {
            get { return "Priority Call Notification"; }
        }

        /// <summary>
        /// Builds a new list on every call, so a caller that changes it affects nothing else.
        /// </summary>
        public List<string> ListOfApplicationNames
        {
            get
            {
                List<string> listOfApplicationNames = new List<string>();
                listOfApplicationNames.Add("Switch.exe");
                return listOfApplicationNames;
            }
        }

        public string HelpKeyword
        {
            // Matches the "988" Tag that InitializeComponent sets on the page.
            get { return "988"; }
        }

        public string Help_CHM_FileName
        {
            get { return "configwizard.chm"; }
        }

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

        /// <summary>
        /// Routes interface subscriptions to the base class event, so listeners added through
        /// IConfigPage get the base class notifications.
        /// </summary>
        event OptionPageChangeSettings IConfigPage.OnOptionPageChangeSettings
        {
            add { base.OnOptionPageChangeSettings += value; }
            remove { base.OnOptionPageChangeSettings -= value; }
        }

        public bool Save()
        {
            return _optionsLoader.SavePriorityCallNotificationOptions();
        }

        /// <summary>
        /// Returns false only when the loader reports that loading failed.
        /// </summary>
        public bool Reload()
        {
            if (_optionsLoader.LoadPriorityCallNotificationOptions() == false)
            {
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Each change handler here forwards sender and args unchanged to ContentChanged.
        /// </summary>
        private void checkBoxPriorityCallNotification_CheckedChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void NumericUpDownChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void RadioButtonChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void TextBoxChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void CheckBoxChanged(object sender, EventArgs e)
        {
            ContentChanged(sender, e);
        }

        private void PriorityCallNotificationOptionsPage_Load(object sender, EventArgs e)
        {
            // Gives the enable checkbox focus when the page first loads.
            checkBoxPriorityCallNotification.Select();
        }

        private void PriorityCallNotificationOptionsPage_VisibleChanged(object sender, EventArgs e)
        {
            // The timeout is editable only when both loader flags are true. The check runs on
            // every visibility change, hiding included.
            if (_optionsLoader.IsIntuitionGatewaySelected == true &&
                _optionsLoader.IsSoundHardwareSelected == true)
            {
                numericUpDownIGNoPriorityCallTimeOut.Enabled = true;
            }
            else
            {
                numericUpDownIGNoPriorityCallTimeOut.Enabled = false;
            }
        }

    }
}
