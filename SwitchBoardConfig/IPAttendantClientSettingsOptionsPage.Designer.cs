using Lorravo.Configuration;
namespace Lorravo.Configuration
{
    public partial class IPAttendantClientSettingsOptionsPage : BaseConfigUserControl, IConfigPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxVoiceSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxIntegrateWithNortelDevice = new System.Windows.Forms.CheckBox();
            this.comboBoxVoiceAudioDevice = new System.Windows.Forms.ComboBox();
            this.labelVoiceAudioDevice = new System.Windows.Forms.Label();
            this.groupBoxVoiceSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxVoiceSettings
            // 
            this.groupBoxVoiceSettings.Controls.Add(this.checkBoxIntegrateWithNortelDevice);
            this.groupBoxVoiceSettings.Controls.Add(this.comboBoxVoiceAudioDevice);
            this.groupBoxVoiceSettings.Controls.Add(this.labelVoiceAudioDevice);
            this.groupBoxVoiceSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxVoiceSettings.Location = new System.Drawing.Point(5, 5);
            this.groupBoxVoiceSettings.Name = "groupBoxVoiceSettings";
            this.groupBoxVoiceSettings.Size = new System.Drawing.Size(374, 272);
            this.groupBoxVoiceSettings.TabIndex = 0;
            this.groupBoxVoiceSettings.TabStop = false;
            this.groupBoxVoiceSettings.Text = "IP Attendant client voice settings";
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
            this.checkBoxIntegrateWithNortelDevice.UseVisualStyleBackColor = true;
            this.checkBoxIntegrateWithNortelDevice.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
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
            // labelVoiceAudioDevice
            // 
            this.labelVoiceAudioDevice.AutoSize = true;
            this.labelVoiceAudioDevice.Location = new System.Drawing.Point(6, 28);
            this.labelVoiceAudioDevice.Name = "labelVoiceAudioDevice";
            this.labelVoiceAudioDevice.Size = new System.Drawing.Size(101, 13);
            this.labelVoiceAudioDevice.TabIndex = 0;
            this.labelVoiceAudioDevice.Text = "Voice audio device:";
            // 
            // IPAttendantClientSettingsOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxVoiceSettings);
            this.MinimumSize = new System.Drawing.Size(384, 282);
            this.Name = "IPAttendantClientSettingsOptionsPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(384, 282);
            this.Tag = "989";
            this.Load += new System.EventHandler(this.IGClientSettingsOptionsPage_Load);
            this.VisibleChanged += new System.EventHandler(this.IGClientSettingsOptionsPage_VisibleChanged);
            this.groupBoxVoiceSettings.ResumeLayout(false);
            this.groupBoxVoiceSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBoxVoiceSettings;
        private System.Windows.Forms.Label labelVoiceAudioDevice;
        private System.Windows.Forms.CheckBox checkBoxIntegrateWithNortelDevice;
        private System.Windows.Forms.ComboBox comboBoxVoiceAudioDevice;
        #endregion
    }
}
