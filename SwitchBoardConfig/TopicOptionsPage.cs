/*
 * Shows a single search URL text box in a docked group box as one configuration page, and
 * delegates Save and Reload to the topic methods of the SwitchboardOptionsLoader passed to the
 * constructor. The constructor builds the controls, asks the loader to load, and then sets
 * SettingsHaveLoaded. The Load event focuses the text box, and each text change is reported at
 * once through the inherited ContentChanged. There is no loaded flag, so no change is filtered out
 * during construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorravo.Configuration
{
    /// <summary>
    /// Implements IConfigPage on top of BaseConfigUserControl, which supplies ContentChanged,
    /// SettingsHaveLoaded and the change event that the interface event forwards to.
    /// </summary>
    public class TopicOptionsPage : BaseConfigUserControl, IConfigPage
    {
        #region Members

        /// <summary>
        /// Options Loader
        /// </summary>
        private SwitchboardOptionsLoader _optionsLoader;
        /// <summary>
        /// Starts true, and only the IsValid setter changes it, so the page counts as valid unless
        /// a caller sets it otherwise.
        /// </summary>
        private bool _isValid = true;
        /// <summary>
        /// Only the IsAnAvailableOption setter changes it; no handler in this class updates it from
        /// loader state.
        /// </summary>
        private bool _isAnAvailableOption = true;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="optionsLoader"></param>
        public TopicOptionsPage(SwitchboardOptionsLoader optionsLoader)
        {
            InitializeComponent();

            _optionsLoader = optionsLoader;
            // The loader's result is ignored, so a failed load still lets construction finish and
            // marks the settings as loaded.
            Reload();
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
            get { return "Topic"; }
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
            // Returns "980", matching the Tag the designer sets on this control.
            get { return (980).ToString(); }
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
            get { return "What_is_Switchboard_Module_.htm"; }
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
            get { return ConfigTypes.Both; }
        }

        /// <summary>
        /// Save the configuration
        /// </summary>
        /// <returns>bool</returns>
        public Boolean Save()
        {
            // Returns the loader's topic save result unchanged.
            return _optionsLoader.SaveTopicOptions();
        }

        /// <summary>
        /// Reload the configuration
        /// </summary>
        /// <returns>bool</returns>
        public Boolean Reload()
        {
            // Passes the loader's load result through; the text box is not touched here.
            if (_optionsLoader.LoadTopicOptions() == true)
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
                // Subscribers added through IConfigPage are kept on the base control's event.
                base.OnOptionPageChangeSettings += value;
            }
            remove
            {
                base.OnOptionPageChangeSettings -= value;
            }
        }

        #endregion

        #region Callback

        /// <summary>
        /// Auxillary change callback.
        /// </summary>
        /// <param name="sender">Object sent.</param>
        /// <param name="e">Arguments sent.</param>
        private void textBoxSearchURL_TextChanged(object sender, EventArgs e)
        {
            // Unlike the callbacks on the client settings page, this handler has no guard, so
            // every text change is reported, including one made in code.
            ContentChanged(sender, e);
        }

        private void TopicOptionsPage_Load(object sender, EventArgs e)
        {
            // Puts focus on the page's only input when the page first loads.
            textBoxSearchURL.Select();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Docked to fill the page inside its 5-pixel padding.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxSetting;
        private System.Windows.Forms.Label labelSearchURL;
        private System.Windows.Forms.TextBox textBoxSearchURL;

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
            this.groupBoxSetting = new System.Windows.Forms.GroupBox();
            this.labelSearchURL = new System.Windows.Forms.Label();
            this.textBoxSearchURL = new System.Windows.Forms.TextBox();
            this.groupBoxSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSetting
            // 
            this.groupBoxSetting.Controls.Add(this.labelSearchURL);
            this.groupBoxSetting.Controls.Add(this.textBoxSearchURL);
            this.groupBoxSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSetting.Location = new System.Drawing.Point(5, 5);
            this.groupBoxSetting.Name = "groupBoxSetting";
            this.groupBoxSetting.Size = new System.Drawing.Size(374, 272);
            this.groupBoxSetting.TabIndex = 3;
            this.groupBoxSetting.TabStop = false;
            this.groupBoxSetting.Text = "Topic";
            // 
            // labelSearchURL
            // 
            this.labelSearchURL.AutoSize = true;
            this.labelSearchURL.Location = new System.Drawing.Point(6, 33);
            this.labelSearchURL.Name = "labelSearchURL";
            this.labelSearchURL.Size = new System.Drawing.Size(66, 13);
            this.labelSearchURL.TabIndex = 3;
            this.labelSearchURL.Text = "Search URL";
            // 
            // textBoxSearchURL
            // 
            this.textBoxSearchURL.Location = new System.Drawing.Point(78, 30);
            this.textBoxSearchURL.Name = "textBoxSearchURL";
            this.textBoxSearchURL.Size = new System.Drawing.Size(287, 20);
            this.textBoxSearchURL.TabIndex = 2;
            this.textBoxSearchURL.Tag = "Write help message in here";
            this.textBoxSearchURL.TextChanged += new System.EventHandler(this.textBoxSearchURL_TextChanged);
            // 
            // TopicOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxSetting);
            this.MinimumSize = new System.Drawing.Size(384, 282);
            this.Name = "TopicOptionsPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(384, 282);
            this.Tag = "980";
            this.Load += new System.EventHandler(this.TopicOptionsPage_Load);
            this.groupBoxSetting.ResumeLayout(false);
            this.groupBoxSetting.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
