using Lorravo.Configuration;
namespace Lorravo.Configuration
{
    public partial class IncomingCallOptionsPage : BaseConfigUserControl, IConfigPage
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
            this.groupBoxIncomingCallSignal = new System.Windows.Forms.GroupBox();
            this.tableLayoutRepeatDelay = new System.Windows.Forms.TableLayoutPanel();
            this.labelRepeatDelay = new System.Windows.Forms.Label();
            this.numericUpDownRepeatDelay = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPlayCall = new System.Windows.Forms.TableLayoutPanel();
            this.labelAudioDevice = new System.Windows.Forms.Label();
            this.checkBoxRepeatCallSignal = new System.Windows.Forms.CheckBox();
            this.comboBoxAudioDevice = new System.Windows.Forms.ComboBox();
            this.labelSoundFile = new System.Windows.Forms.Label();
            this.buttonBrowseFile = new System.Windows.Forms.Button();
            this.buttonPlaySound = new System.Windows.Forms.Button();
            this.textBoxSoundFile = new System.Windows.Forms.TextBox();
            this.checkBoxPlayIncomingCallSignal = new System.Windows.Forms.CheckBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupBoxIncomingCallSignal.SuspendLayout();
            this.tableLayoutRepeatDelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepeatDelay)).BeginInit();
            this.tableLayoutPlayCall.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxIncomingCallSignal
            // 
            this.groupBoxIncomingCallSignal.Controls.Add(this.tableLayoutRepeatDelay);
            this.groupBoxIncomingCallSignal.Controls.Add(this.tableLayoutPlayCall);
            this.groupBoxIncomingCallSignal.Controls.Add(this.checkBoxPlayIncomingCallSignal);
            this.groupBoxIncomingCallSignal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxIncomingCallSignal.Location = new System.Drawing.Point(5, 5);
            this.groupBoxIncomingCallSignal.Name = "groupBoxIncomingCallSignal";
            this.groupBoxIncomingCallSignal.Size = new System.Drawing.Size(374, 272);
            this.groupBoxIncomingCallSignal.TabIndex = 0;
            this.groupBoxIncomingCallSignal.TabStop = false;
            this.groupBoxIncomingCallSignal.Text = "Incoming call notification";
            // 
            // tableLayoutRepeatDelay
            // 
            this.tableLayoutRepeatDelay.ColumnCount = 1;
            this.tableLayoutRepeatDelay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutRepeatDelay.Controls.Add(this.labelRepeatDelay, 0, 0);
            this.tableLayoutRepeatDelay.Controls.Add(this.numericUpDownRepeatDelay, 0, 1);
            this.tableLayoutRepeatDelay.Enabled = false;
            this.tableLayoutRepeatDelay.Location = new System.Drawing.Point(27, 180);
            this.tableLayoutRepeatDelay.Name = "tableLayoutRepeatDelay";
            this.tableLayoutRepeatDelay.RowCount = 2;
            this.tableLayoutRepeatDelay.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutRepeatDelay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutRepeatDelay.Size = new System.Drawing.Size(104, 43);
            this.tableLayoutRepeatDelay.TabIndex = 7;
            // 
            // labelRepeatDelay
            // 
            this.labelRepeatDelay.AutoSize = true;
            this.labelRepeatDelay.Location = new System.Drawing.Point(3, 0);
            this.labelRepeatDelay.Name = "labelRepeatDelay";
            this.labelRepeatDelay.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.labelRepeatDelay.Size = new System.Drawing.Size(92, 17);
            this.labelRepeatDelay.TabIndex = 0;
            this.labelRepeatDelay.Text = "Repeat delay (ms)";
            // 
            // numericUpDownRepeatDelay
            // 
            this.numericUpDownRepeatDelay.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownRepeatDelay.Location = new System.Drawing.Point(3, 20);
            this.numericUpDownRepeatDelay.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.numericUpDownRepeatDelay.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownRepeatDelay.Name = "numericUpDownRepeatDelay";
            this.numericUpDownRepeatDelay.Size = new System.Drawing.Size(98, 20);
            this.numericUpDownRepeatDelay.TabIndex = 1;
            this.numericUpDownRepeatDelay.Tag = "Write help message in here";
            this.numericUpDownRepeatDelay.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownRepeatDelay.ValueChanged += new System.EventHandler(this.NumericUpDownChanged);
            // 
            // tableLayoutPlayCall
            // 
            this.tableLayoutPlayCall.ColumnCount = 3;
            this.tableLayoutPlayCall.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 61.64384F));
            this.tableLayoutPlayCall.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.90411F));
            this.tableLayoutPlayCall.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.17808F));
            this.tableLayoutPlayCall.Controls.Add(this.labelAudioDevice, 0, 0);
            this.tableLayoutPlayCall.Controls.Add(this.checkBoxRepeatCallSignal, 0, 4);
            this.tableLayoutPlayCall.Controls.Add(this.comboBoxAudioDevice, 0, 1);
            this.tableLayoutPlayCall.Controls.Add(this.labelSoundFile, 0, 2);
            this.tableLayoutPlayCall.Controls.Add(this.buttonBrowseFile, 1, 3);
            this.tableLayoutPlayCall.Controls.Add(this.buttonPlaySound, 2, 3);
            this.tableLayoutPlayCall.Controls.Add(this.textBoxSoundFile, 0, 3);
            this.tableLayoutPlayCall.Enabled = false;
            this.tableLayoutPlayCall.Location = new System.Drawing.Point(3, 52);
            this.tableLayoutPlayCall.Name = "tableLayoutPlayCall";
            this.tableLayoutPlayCall.RowCount = 5;
            this.tableLayoutPlayCall.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPlayCall.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPlayCall.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPlayCall.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPlayCall.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPlayCall.Size = new System.Drawing.Size(365, 112);
            this.tableLayoutPlayCall.TabIndex = 6;
            // 
            // labelAudioDevice
            // 
            this.labelAudioDevice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAudioDevice.AutoSize = true;
            this.tableLayoutPlayCall.SetColumnSpan(this.labelAudioDevice, 3);
            this.labelAudioDevice.Location = new System.Drawing.Point(3, 0);
            this.labelAudioDevice.Name = "labelAudioDevice";
            this.labelAudioDevice.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.labelAudioDevice.Size = new System.Drawing.Size(72, 17);
            this.labelAudioDevice.TabIndex = 1;
            this.labelAudioDevice.Text = "Audio device:";
            // 
            // checkBoxRepeatCallSignal
            // 
            this.checkBoxRepeatCallSignal.AutoSize = true;
            this.tableLayoutPlayCall.SetColumnSpan(this.checkBoxRepeatCallSignal, 3);
            this.checkBoxRepeatCallSignal.Location = new System.Drawing.Point(3, 93);
            this.checkBoxRepeatCallSignal.Name = "checkBoxRepeatCallSignal";
            this.checkBoxRepeatCallSignal.Size = new System.Drawing.Size(250, 17);
            this.checkBoxRepeatCallSignal.TabIndex = 5;
            this.checkBoxRepeatCallSignal.Tag = "Write help message in here";
            this.checkBoxRepeatCallSignal.Text = "Repeat incoming call notification until answered";
            this.checkBoxRepeatCallSignal.UseVisualStyleBackColor = true;
            this.checkBoxRepeatCallSignal.CheckedChanged += new System.EventHandler(this.CheckBoxchanged);
            this.checkBoxRepeatCallSignal.CheckedChanged += new System.EventHandler(this.checkBoxRepeatCallSignal_CheckedChanged);
            // 
            // comboBoxAudioDevice
            // 
            this.tableLayoutPlayCall.SetColumnSpan(this.comboBoxAudioDevice, 3);
            this.comboBoxAudioDevice.FormattingEnabled = true;
            this.comboBoxAudioDevice.Location = new System.Drawing.Point(3, 20);
            this.comboBoxAudioDevice.Name = "comboBoxAudioDevice";
            this.comboBoxAudioDevice.Size = new System.Drawing.Size(283, 21);
            this.comboBoxAudioDevice.TabIndex = 2;
            this.comboBoxAudioDevice.Tag = "Write help message in here";
            this.comboBoxAudioDevice.TextChanged += new System.EventHandler(this.ComboBoxChanged);
            // 
            // labelSoundFile
            // 
            this.labelSoundFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSoundFile.AutoSize = true;
            this.tableLayoutPlayCall.SetColumnSpan(this.labelSoundFile, 3);
            this.labelSoundFile.Location = new System.Drawing.Point(3, 44);
            this.labelSoundFile.Name = "labelSoundFile";
            this.labelSoundFile.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.labelSoundFile.Size = new System.Drawing.Size(57, 17);
            this.labelSoundFile.TabIndex = 3;
            this.labelSoundFile.Text = "Sound file:";
            // 
            // buttonBrowseFile
            // 
            this.buttonBrowseFile.Location = new System.Drawing.Point(228, 64);
            this.buttonBrowseFile.Name = "buttonBrowseFile";
            this.buttonBrowseFile.Size = new System.Drawing.Size(63, 23);
            this.buttonBrowseFile.TabIndex = 6;
            this.buttonBrowseFile.Tag = "Open file";
            this.buttonBrowseFile.Text = "Browse ...";
            this.buttonBrowseFile.UseVisualStyleBackColor = true;
            this.buttonBrowseFile.Click += new System.EventHandler(this.buttonBrowseFile_Click);
            // 
            // buttonPlaySound
            // 
            this.buttonPlaySound.Location = new System.Drawing.Point(297, 64);
            this.buttonPlaySound.Name = "buttonPlaySound";
            this.buttonPlaySound.Size = new System.Drawing.Size(64, 23);
            this.buttonPlaySound.TabIndex = 7;
            this.buttonPlaySound.Text = "Play";
            this.buttonPlaySound.UseVisualStyleBackColor = true;
            this.buttonPlaySound.Click += new System.EventHandler(this.buttonPlaySound_Click);
            // 
            // textBoxSoundFile
            // 
            this.textBoxSoundFile.Location = new System.Drawing.Point(3, 64);
            this.textBoxSoundFile.Name = "textBoxSoundFile";
            this.textBoxSoundFile.Size = new System.Drawing.Size(219, 20);
            this.textBoxSoundFile.TabIndex = 8;
            this.textBoxSoundFile.Tag = "Write help message in here";
            this.textBoxSoundFile.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // checkBoxPlayIncomingCallSignal
            // 
            this.checkBoxPlayIncomingCallSignal.AutoSize = true;
            this.checkBoxPlayIncomingCallSignal.Location = new System.Drawing.Point(6, 29);
            this.checkBoxPlayIncomingCallSignal.Name = "checkBoxPlayIncomingCallSignal";
            this.checkBoxPlayIncomingCallSignal.Size = new System.Drawing.Size(164, 17);
            this.checkBoxPlayIncomingCallSignal.TabIndex = 0;
            this.checkBoxPlayIncomingCallSignal.Tag = "Write help message in here";
            this.checkBoxPlayIncomingCallSignal.Text = "Play incoming call notification";
            this.checkBoxPlayIncomingCallSignal.UseVisualStyleBackColor = true;
            this.checkBoxPlayIncomingCallSignal.CheckedChanged += new System.EventHandler(this.CheckBoxchanged);
            this.checkBoxPlayIncomingCallSignal.CheckedChanged += new System.EventHandler(this.checkBoxPlayIncomingCallSignal_CheckedChanged);
            // 
            // IncomingCallOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxIncomingCallSignal);
            this.MinimumSize = new System.Drawing.Size(384, 282);
            this.Name = "IncomingCallOptionsPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(384, 282);
            this.Tag = "955";
            this.Load += new System.EventHandler(this.IncomingCallOptionsPage_Load);
            this.groupBoxIncomingCallSignal.ResumeLayout(false);
            this.groupBoxIncomingCallSignal.PerformLayout();
            this.tableLayoutRepeatDelay.ResumeLayout(false);
            this.tableLayoutRepeatDelay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRepeatDelay)).EndInit();
            this.tableLayoutPlayCall.ResumeLayout(false);
            this.tableLayoutPlayCall.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBoxIncomingCallSignal;
        private System.Windows.Forms.CheckBox checkBoxRepeatCallSignal;
        private System.Windows.Forms.Label labelSoundFile;
        private System.Windows.Forms.ComboBox comboBoxAudioDevice;
        private System.Windows.Forms.Label labelAudioDevice;
        private System.Windows.Forms.CheckBox checkBoxPlayIncomingCallSignal;
        private System.Windows.Forms.Button buttonBrowseFile;
        private System.Windows.Forms.Button buttonPlaySound;
        private System.Windows.Forms.TableLayoutPanel tableLayoutRepeatDelay;
        private System.Windows.Forms.Label labelRepeatDelay;
        private System.Windows.Forms.NumericUpDown numericUpDownRepeatDelay;
        private System.Windows.Forms.TextBox textBoxSoundFile;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPlayCall;
        #endregion
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
