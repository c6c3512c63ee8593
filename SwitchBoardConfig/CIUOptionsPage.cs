/*
 * A WinForms settings page with an alert tone group (volume and pitch track bars, an enable check
 * box) and a handset type group of three radio buttons, hosted through IConfigPage. The
 * constructor builds the controls, then calls Reload on the shared SwitchboardOptionsLoader, then
 * marks the settings as loaded. Save and Reload only forward to the loader and return its result.
 * Every control change event is routed to the inherited ContentChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Lorravo.Configuration
{
    public class CIUOptionsPage : BaseConfigUserControl, IConfigPage
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it unless
        /// something else sets it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBoxAlertTone;
        private System.Windows.Forms.Label labelPitch;
        private System.Windows.Forms.Label labelVolume;
        private System.Windows.Forms.TrackBar trackBarAlertTonePitch;
        private System.Windows.Forms.TrackBar trackBarAlertToneVolume;
        private System.Windows.Forms.CheckBox checkBoxAlertToneEnabled;
        private System.Windows.Forms.GroupBox groupBoxHandset;
        private System.Windows.Forms.RadioButton radioButtonUsesLiberationHandset;
        private System.Windows.Forms.RadioButton radioButtonUsesPlantronicsHandset;
        private System.Windows.Forms.RadioButton radioButtonUsesGlobalHandset;
        private bool _isValid = true;
        private bool _isAnAvailableOption = true;

        private SwitchboardOptionsLoader _optionsLoader;

        /// <summary>
        /// Controls are created before Reload runs, and SettingsHaveLoaded is set after Reload
        /// returns, whatever result it gave.
        /// </summary>
        public CIUOptionsPage(SwitchboardOptionsLoader optionsLoader)
        {
            InitializeComponent();

            _optionsLoader = optionsLoader;

            this.Reload();

            SettingsHaveLoaded = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region IConfigPage Members

        public UserControl ConfigFormCommonUserCtrl
        {
            get
            {
                return this;
            }
        }

        public string DisplayName
        {
            get
            {
                return "CIU";
            }
        }

        /// <summary>
        /// A new list is built on each get, so a caller that changes it does not affect later
        /// calls.
        /// </summary>
        public List<string> ListOfApplicationNames
        {
            get 
            {
                List<string> applicationNames = new List<string>();
                applicationNames.Add("Switch.exe");
                return applicationNames;
            }
        }

        public string HelpKeyword
        {
            get { return "986"; }
        }


        public string Help_CHM_FileName
        {
            get { return "configwizard.chm"; }
        }


        public string HelpTopic_HTM_URL_FileName
        {
            get { return "What_is_Switchboard_Module_.htm"; }
        }



        /// <summary>
        /// Starts true, and nothing in this class sets it to false.
        /// </summary>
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
            get
            {
                return ConfigTypes.Both;
            }
        }

        /// <summary>
        /// The loader's result is returned as is, and no control value is read here.
        /// </summary>
        public bool Save()
        {
            return _optionsLoader.SaveCIUOptions();
        }

        public bool Reload()
        {
            return _optionsLoader.LoadCIUOptions();
        }

        /// <summary>
        /// Subscribing through the interface attaches to the base class event, so both routes reach
        /// the same handlers.
        /// </summary>
        event OptionPageChangeSettings IConfigPage.OnOptionPageChangeSettings
        {
            add { base.OnOptionPageChangeSettings += value; }
            remove{ base.OnOptionPageChangeSettings -= value; }
        }

        #endregion


        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxAlertTone = new System.Windows.Forms.GroupBox();
            this.checkBoxAlertToneEnabled = new System.Windows.Forms.CheckBox();
            this.labelPitch = new System.Windows.Forms.Label();
            this.labelVolume = new System.Windows.Forms.Label();
            this.trackBarAlertTonePitch = new System.Windows.Forms.TrackBar();
            this.trackBarAlertToneVolume = new System.Windows.Forms.TrackBar();
            this.groupBoxHandset = new System.Windows.Forms.GroupBox();
            this.radioButtonUsesLiberationHandset = new System.Windows.Forms.RadioButton();
            this.radioButtonUsesPlantronicsHandset = new System.Windows.Forms.RadioButton();
            this.radioButtonUsesGlobalHandset = new System.Windows.Forms.RadioButton();
            this.groupBoxAlertTone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAlertTonePitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAlertToneVolume)).BeginInit();
            this.groupBoxHandset.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAlertTone
            // 
            this.groupBoxAlertTone.Controls.Add(this.checkBoxAlertToneEnabled);
            this.groupBoxAlertTone.Controls.Add(this.labelPitch);
            this.groupBoxAlertTone.Controls.Add(this.labelVolume);
            this.groupBoxAlertTone.Controls.Add(this.trackBarAlertTonePitch);
            this.groupBoxAlertTone.Controls.Add(this.trackBarAlertToneVolume);
            this.groupBoxAlertTone.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxAlertTone.Location = new System.Drawing.Point(5, 5);
            this.groupBoxAlertTone.Name = "groupBoxAlertTone";
            this.groupBoxAlertTone.Size = new System.Drawing.Size(374, 142);
            this.groupBoxAlertTone.TabIndex = 0;
            this.groupBoxAlertTone.TabStop = false;
            this.groupBoxAlertTone.Text = "Alert tone";
            // 
            // checkBoxAlertToneEnabled
            // 
            this.checkBoxAlertToneEnabled.AutoSize = true;
            this.checkBoxAlertToneEnabled.Location = new System.Drawing.Point(64, 109);
            this.checkBoxAlertToneEnabled.Name = "checkBoxAlertToneEnabled";
            this.checkBoxAlertToneEnabled.Size = new System.Drawing.Size(65, 17);
            this.checkBoxAlertToneEnabled.TabIndex = 3;
            this.checkBoxAlertToneEnabled.Tag = "Write help message in here";
            this.checkBoxAlertToneEnabled.Text = "Enabled";
            this.checkBoxAlertToneEnabled.UseVisualStyleBackColor = true;
            this.checkBoxAlertToneEnabled.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // labelPitch
            // 
            this.labelPitch.AutoSize = true;
            this.labelPitch.Location = new System.Drawing.Point(14, 76);
            this.labelPitch.Name = "labelPitch";
            this.labelPitch.Size = new System.Drawing.Size(31, 13);
            this.labelPitch.TabIndex = 2;
            this.labelPitch.Text = "Pitch";
            // 
            // labelVolume
            // 
            this.labelVolume.AutoSize = true;
            this.labelVolume.Location = new System.Drawing.Point(14, 27);
            this.labelVolume.Name = "labelVolume";
            this.labelVolume.Size = new System.Drawing.Size(42, 13);
            this.labelVolume.TabIndex = 2;
            this.labelVolume.Text = "Volume";
            // 
            // trackBarAlertTonePitch
            // 
            this.trackBarAlertTonePitch.Location = new System.Drawing.Point(55, 71);
            this.trackBarAlertTonePitch.Name = "trackBarAlertTonePitch";
            this.trackBarAlertTonePitch.Size = new System.Drawing.Size(313, 42);
            this.trackBarAlertTonePitch.TabIndex = 0;
            this.trackBarAlertTonePitch.Tag = "Write help message in here";
            this.trackBarAlertTonePitch.ValueChanged += new System.EventHandler(this.trackBarVolume_ValueChanged);
            // 
            // trackBarAlertToneVolume
            // 
            this.trackBarAlertToneVolume.Location = new System.Drawing.Point(55, 23);
            this.trackBarAlertToneVolume.Name = "trackBarAlertToneVolume";
            this.trackBarAlertToneVolume.Size = new System.Drawing.Size(313, 42);
            this.trackBarAlertToneVolume.TabIndex = 0;
            this.trackBarAlertToneVolume.Tag = "Write help message in here";
            this.trackBarAlertToneVolume.ValueChanged += new System.EventHandler(this.trackBarVolume_ValueChanged);
            // 
            // groupBoxHandset
            // 
            this.groupBoxHandset.Controls.Add(this.radioButtonUsesLiberationHandset);
            this.groupBoxHandset.Controls.Add(this.radioButtonUsesPlantronicsHandset);
            this.groupBoxHandset.Controls.Add(this.radioButtonUsesGlobalHandset);
            this.groupBoxHandset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxHandset.Location = new System.Drawing.Point(5, 147);
            this.groupBoxHandset.Name = "groupBoxHandset";
            this.groupBoxHandset.Size = new System.Drawing.Size(374, 130);
            this.groupBoxHandset.TabIndex = 2;
            this.groupBoxHandset.TabStop = false;
            this.groupBoxHandset.Text = "Handset or headset type";
            // 
            // radioButtonUsesLiberationHandset
            // 
            this.radioButtonUsesLiberationHandset.AutoSize = true;
            this.radioButtonUsesLiberationHandset.Location = new System.Drawing.Point(9, 83);
            this.radioButtonUsesLiberationHandset.Name = "radioButtonUsesLiberationHandset";
            this.radioButtonUsesLiberationHandset.Size = new System.Drawing.Size(112, 17);
            this.radioButtonUsesLiberationHandset.TabIndex = 0;
            this.radioButtonUsesLiberationHandset.TabStop = true;
            this.radioButtonUsesLiberationHandset.Tag = "Write help message in here";
            this.radioButtonUsesLiberationHandset.Text = "Liberation headset";
            this.radioButtonUsesLiberationHandset.UseVisualStyleBackColor = true;
            this.radioButtonUsesLiberationHandset.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
            // 
            // radioButtonUsesPlantronicsHandset
            // 
            this.radioButtonUsesPlantronicsHandset.AutoSize = true;
            this.radioButtonUsesPlantronicsHandset.Location = new System.Drawing.Point(9, 51);
            this.radioButtonUsesPlantronicsHandset.Name = "radioButtonUsesPlantronicsHandset";
            this.radioButtonUsesPlantronicsHandset.Size = new System.Drawing.Size(118, 17);
            this.radioButtonUsesPlantronicsHandset.TabIndex = 0;
            this.radioButtonUsesPlantronicsHandset.TabStop = true;
            this.radioButtonUsesPlantronicsHandset.Tag = "Write help message in here";
            this.radioButtonUsesPlantronicsHandset.Text = "Plantronics headset";
            this.radioButtonUsesPlantronicsHandset.UseVisualStyleBackColor = true;
            this.radioButtonUsesPlantronicsHandset.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
            // 
            // radioButtonUsesGlobalHandset
            // 
            this.radioButtonUsesGlobalHandset.AutoSize = true;
            this.radioButtonUsesGlobalHandset.Location = new System.Drawing.Point(9, 19);
            this.radioButtonUsesGlobalHandset.Name = "radioButtonUsesGlobalHandset";
            this.radioButtonUsesGlobalHandset.Size = new System.Drawing.Size(109, 17);
            this.radioButtonUsesGlobalHandset.TabIndex = 0;
            this.radioButtonUsesGlobalHandset.TabStop = true;
            this.radioButtonUsesGlobalHandset.Tag = "Write help message in here";
            this.radioButtonUsesGlobalHandset.Text = "Standard handset";
            this.radioButtonUsesGlobalHandset.UseVisualStyleBackColor = true;
            this.radioButtonUsesGlobalHandset.CheckedChanged += new System.EventHandler(this.RadioButtonChanged);
            // 
            // CIUOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxHandset);
            this.Controls.Add(this.groupBoxAlertTone);
            this.MinimumSize = new System.Drawing.Size(384, 282);
            this.Name = "CIUOptionsPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(384, 282);
            this.Tag = "";
            this.Load += new System.EventHandler(this.CIUOptionsPage_Load);
            this.groupBoxAlertTone.ResumeLayout(false);
            this.groupBoxAlertTone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAlertTonePitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAlertToneVolume)).EndInit();
            this.groupBoxHandset.ResumeLayout(false);
            this.groupBoxHandset.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Both track bars use this handler, pitch as well as volume.
        /// </summary>
        private void trackBarVolume_ValueChanged(object sender, System.EventArgs e)
        {
            this.ContentChanged(sender, e);
        }

        private void CheckBoxChanged(object sender, System.EventArgs e)
        {
            this.ContentChanged(sender, e);
        }

        private void RadioButtonChanged(object sender, System.EventArgs e)
        {
            this.ContentChanged(sender, e);
        }

        /// <summary>
        /// On Load, focus goes to the Enabled check box instead of a track bar, even though the
        /// track bars have the lower TabIndex.
        /// </summary>
        private void CIUOptionsPage_Load(object sender, EventArgs e)
        {
            checkBoxAlertToneEnabled.Select();
        }
    }
}
