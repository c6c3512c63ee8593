namespace Lorravo.Configuration
{
    partial class CallRecordingOptionsPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxCallRecording = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxCallRecordingEnabled = new System.Windows.Forms.CheckBox();
            this.tabControlCallrecording = new System.Windows.Forms.TabControl();
            this.tabPageInterface = new System.Windows.Forms.TabPage();
            this.textBoxCallRecordingComServer = new System.Windows.Forms.TextBox();
            this.radioButtonUsesIDVRInterface = new System.Windows.Forms.RadioButton();
            this.radioButtonUsesStandardInterface = new System.Windows.Forms.RadioButton();
            this.labelCallRecordingComServer = new System.Windows.Forms.Label();
            this.labelInterfaceType = new System.Windows.Forms.Label();
            this.tabPageCaptureOptions = new System.Windows.Forms.TabPage();
            this.radioButtonCaptureAutomaticallyAllCalls = new System.Windows.Forms.RadioButton();
            this.radioButtonCaptureAutomaticallyPriorityCalls = new System.Windows.Forms.RadioButton();
            this.radioButtonCaptureOnRequest = new System.Windows.Forms.RadioButton();
            this.labelCaptureOptions = new System.Windows.Forms.Label();
            this.tabPageCallTagging = new System.Windows.Forms.TabPage();
            this.groupBoxCallTag = new System.Windows.Forms.GroupBox();
            this.checkBoxUseMachineID = new System.Windows.Forms.CheckBox();
            this.checkBoxUseOperatorID = new System.Windows.Forms.CheckBox();
            this.checkBoxUseCallerNumber = new System.Windows.Forms.CheckBox();
            this.checkBoxUseCLID = new System.Windows.Forms.CheckBox();
            this.checkBoxUseICIKey = new System.Windows.Forms.CheckBox();
            this.textBoxUserSpecifiedTag = new System.Windows.Forms.TextBox();
            this.labelUserSpecifiedTag = new System.Windows.Forms.Label();
            this.checkBoxEnableCallTagging = new System.Windows.Forms.CheckBox();
            this.groupBoxCallRecording.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControlCallrecording.SuspendLayout();
            this.tabPageInterface.SuspendLayout();
            this.tabPageCaptureOptions.SuspendLayout();
            this.tabPageCallTagging.SuspendLayout();
            this.groupBoxCallTag.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCallRecording
            // 
            this.groupBoxCallRecording.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxCallRecording.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxCallRecording.Location = new System.Drawing.Point(5, 5);
            this.groupBoxCallRecording.Name = "groupBoxCallRecording";
            this.groupBoxCallRecording.Size = new System.Drawing.Size(374, 272);
            this.groupBoxCallRecording.TabIndex = 0;
            this.groupBoxCallRecording.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.checkBoxCallRecordingEnabled, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabControlCallrecording, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(368, 253);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // checkBoxCallRecordingEnabled
            // 
            this.checkBoxCallRecordingEnabled.AccessibleDescription = "";
            this.checkBoxCallRecordingEnabled.AutoSize = true;
            this.checkBoxCallRecordingEnabled.Location = new System.Drawing.Point(3, 3);
            this.checkBoxCallRecordingEnabled.Name = "checkBoxCallRecordingEnabled";
            this.checkBoxCallRecordingEnabled.Size = new System.Drawing.Size(131, 17);
            this.checkBoxCallRecordingEnabled.TabIndex = 6;
            this.checkBoxCallRecordingEnabled.Tag = "Write help message in here";
            this.checkBoxCallRecordingEnabled.Text = "Call recording enabled";
            this.checkBoxCallRecordingEnabled.UseVisualStyleBackColor = true;
            this.checkBoxCallRecordingEnabled.CheckedChanged += new System.EventHandler(this.checkBoxCallRecordingEnabled_CheckedChanged);
            // 
            // tabControlCallrecording
            // 
            this.tabControlCallrecording.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlCallrecording.Controls.Add(this.tabPageInterface);
            this.tabControlCallrecording.Controls.Add(this.tabPageCaptureOptions);
            this.tabControlCallrecording.Controls.Add(this.tabPageCallTagging);
            this.tabControlCallrecording.Location = new System.Drawing.Point(3, 26);
            this.tabControlCallrecording.Name = "tabControlCallrecording";
            this.tabControlCallrecording.SelectedIndex = 0;
            this.tabControlCallrecording.Size = new System.Drawing.Size(362, 221);
            this.tabControlCallrecording.TabIndex = 7;
            // 
            // tabPageInterface
            // 
            this.tabPageInterface.Controls.Add(this.textBoxCallRecordingComServer);
            this.tabPageInterface.Controls.Add(this.radioButtonUsesIDVRInterface);
            this.tabPageInterface.Controls.Add(this.radioButtonUsesStandardInterface);
            this.tabPageInterface.Controls.Add(this.labelCallRecordingComServer);
            this.tabPageInterface.Controls.Add(this.labelInterfaceType);
            this.tabPageInterface.Location = new System.Drawing.Point(4, 25);
            this.tabPageInterface.Name = "tabPageInterface";
            this.tabPageInterface.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInterface.Size = new System.Drawing.Size(354, 192);
            this.tabPageInterface.TabIndex = 0;
            this.tabPageInterface.Text = "Interface";
            this.tabPageInterface.UseVisualStyleBackColor = true;
            // 
            // textBoxCallRecordingComServer
            // 
            this.textBoxCallRecordingComServer.Location = new System.Drawing.Point(6, 114);
            this.textBoxCallRecordingComServer.Name = "textBoxCallRecordingComServer";
            this.textBoxCallRecordingComServer.Size = new System.Drawing.Size(221, 20);
            this.textBoxCallRecordingComServer.TabIndex = 2;
            this.textBoxCallRecordingComServer.Tag = "Write help message in here";
            this.textBoxCallRecordingComServer.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // radioButtonUsesIDVRInterface
            // 
            this.radioButtonUsesIDVRInterface.AutoSize = true;
            this.radioButtonUsesIDVRInterface.Checked = true;
            this.radioButtonUsesIDVRInterface.Location = new System.Drawing.Point(22, 57);
            this.radioButtonUsesIDVRInterface.Name = "radioButtonUsesIDVRInterface";
            this.radioButtonUsesIDVRInterface.Size = new System.Drawing.Size(51, 17);
            this.radioButtonUsesIDVRInterface.TabIndex = 1;
            this.radioButtonUsesIDVRInterface.TabStop = true;
            this.radioButtonUsesIDVRInterface.Tag = "Write help message in here";
            this.radioButtonUsesIDVRInterface.Text = "IDVR";
            this.radioButtonUsesIDVRInterface.UseVisualStyleBackColor = true;
            this.radioButtonUsesIDVRInterface.CheckedChanged += new System.EventHandler(this.RadioButtonsChanged);
            // 
            // radioButtonUsesStandardInterface
            // 
            this.radioButtonUsesStandardInterface.AutoSize = true;
            this.radioButtonUsesStandardInterface.Location = new System.Drawing.Point(22, 34);
            this.radioButtonUsesStandardInterface.Name = "radioButtonUsesStandardInterface";
            this.radioButtonUsesStandardInterface.Size = new System.Drawing.Size(68, 17);
            this.radioButtonUsesStandardInterface.TabIndex = 1;
            this.radioButtonUsesStandardInterface.Tag = "Write help message in here";
            this.radioButtonUsesStandardInterface.Text = "Standard";
            this.radioButtonUsesStandardInterface.UseVisualStyleBackColor = true;
            this.radioButtonUsesStandardInterface.CheckedChanged += new System.EventHandler(this.RadioButtonsChanged);
            // 
            // labelCallRecordingComServer
            // 
            this.labelCallRecordingComServer.AutoSize = true;
            this.labelCallRecordingComServer.Location = new System.Drawing.Point(3, 98);
            this.labelCallRecordingComServer.Name = "labelCallRecordingComServer";
            this.labelCallRecordingComServer.Size = new System.Drawing.Size(177, 13);
            this.labelCallRecordingComServer.TabIndex = 0;
            this.labelCallRecordingComServer.Text = "Call recording communication server";
            // 
            // labelInterfaceType
            // 
            this.labelInterfaceType.AutoSize = true;
            this.labelInterfaceType.Location = new System.Drawing.Point(6, 12);
            this.labelInterfaceType.Name = "labelInterfaceType";
            this.labelInterfaceType.Size = new System.Drawing.Size(72, 13);
            this.labelInterfaceType.TabIndex = 0;
            this.labelInterfaceType.Text = "Interface type";
            // 
            // tabPageCaptureOptions
            // 
            this.tabPageCaptureOptions.Controls.Add(this.radioButtonCaptureAutomaticallyAllCalls);
            this.tabPageCaptureOptions.Controls.Add(this.radioButtonCaptureAutomaticallyPriorityCalls);
            this.tabPageCaptureOptions.Controls.Add(this.radioButtonCaptureOnRequest);
            this.tabPageCaptureOptions.Controls.Add(this.labelCaptureOptions);
            this.tabPageCaptureOptions.Location = new System.Drawing.Point(4, 25);
            this.tabPageCaptureOptions.Name = "tabPageCaptureOptions";
            this.tabPageCaptureOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCaptureOptions.Size = new System.Drawing.Size(354, 192);
            this.tabPageCaptureOptions.TabIndex = 1;
            this.tabPageCaptureOptions.Text = "Capture Options";
            this.tabPageCaptureOptions.UseVisualStyleBackColor = true;
            // 
            // radioButtonCaptureAutomaticallyAllCalls
            // 
            this.radioButtonCaptureAutomaticallyAllCalls.AutoSize = true;
            this.radioButtonCaptureAutomaticallyAllCalls.Checked = true;
            this.radioButtonCaptureAutomaticallyAllCalls.Location = new System.Drawing.Point(22, 80);
            this.radioButtonCaptureAutomaticallyAllCalls.Name = "radioButtonCaptureAutomaticallyAllCalls";
            this.radioButtonCaptureAutomaticallyAllCalls.Size = new System.Drawing.Size(163, 17);
            this.radioButtonCaptureAutomaticallyAllCalls.TabIndex = 3;
            this.radioButtonCaptureAutomaticallyAllCalls.TabStop = true;
            this.radioButtonCaptureAutomaticallyAllCalls.Tag = "Write help message in here";
            this.radioButtonCaptureAutomaticallyAllCalls.Text = "Automatically capture all calls";
            this.radioButtonCaptureAutomaticallyAllCalls.UseVisualStyleBackColor = true;
            this.radioButtonCaptureAutomaticallyAllCalls.CheckedChanged += new System.EventHandler(this.RadioButtonsChanged);
            // 
            // radioButtonCaptureAutomaticallyPriorityCalls
            // 
            this.radioButtonCaptureAutomaticallyPriorityCalls.AutoSize = true;
            this.radioButtonCaptureAutomaticallyPriorityCalls.Location = new System.Drawing.Point(22, 57);
            this.radioButtonCaptureAutomaticallyPriorityCalls.Name = "radioButtonCaptureAutomaticallyPriorityCalls";
            this.radioButtonCaptureAutomaticallyPriorityCalls.Size = new System.Drawing.Size(205, 17);
            this.radioButtonCaptureAutomaticallyPriorityCalls.TabIndex = 3;
            this.radioButtonCaptureAutomaticallyPriorityCalls.Tag = "Write help message in here";
            this.radioButtonCaptureAutomaticallyPriorityCalls.Text = "Automatically capture priority calls only";
            this.radioButtonCaptureAutomaticallyPriorityCalls.UseVisualStyleBackColor = true;
            this.radioButtonCaptureAutomaticallyPriorityCalls.CheckedChanged += new System.EventHandler(this.RadioButtonsChanged);
            // 
            // radioButtonCaptureOnRequest
            // 
            this.radioButtonCaptureOnRequest.AutoSize = true;
            this.radioButtonCaptureOnRequest.Location = new System.Drawing.Point(22, 34);
            this.radioButtonCaptureOnRequest.Name = "radioButtonCaptureOnRequest";
            this.radioButtonCaptureOnRequest.Size = new System.Drawing.Size(115, 17);
            this.radioButtonCaptureOnRequest.TabIndex = 4;
            this.radioButtonCaptureOnRequest.Tag = "Write help message in here";
            this.radioButtonCaptureOnRequest.Text = "Capture on request";
            this.radioButtonCaptureOnRequest.UseVisualStyleBackColor = true;
            this.radioButtonCaptureOnRequest.CheckedChanged += new System.EventHandler(this.RadioButtonsChanged);
            // 
            // labelCaptureOptions
            // 
            this.labelCaptureOptions.AutoSize = true;
            this.labelCaptureOptions.Location = new System.Drawing.Point(6, 12);
            this.labelCaptureOptions.Name = "labelCaptureOptions";
            this.labelCaptureOptions.Size = new System.Drawing.Size(81, 13);
            this.labelCaptureOptions.TabIndex = 2;
            this.labelCaptureOptions.Text = "Capture options";
            // 
            // tabPageCallTagging
            // 
            this.tabPageCallTagging.Controls.Add(this.groupBoxCallTag);
            this.tabPageCallTagging.Controls.Add(this.checkBoxEnableCallTagging);
            this.tabPageCallTagging.Location = new System.Drawing.Point(4, 25);
            this.tabPageCallTagging.Name = "tabPageCallTagging";
            this.tabPageCallTagging.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCallTagging.Size = new System.Drawing.Size(354, 192);
            this.tabPageCallTagging.TabIndex = 2;
            this.tabPageCallTagging.Text = "Call Tagging";
            this.tabPageCallTagging.UseVisualStyleBackColor = true;
            // 
            // groupBoxCallTag
            // 
            this.groupBoxCallTag.Controls.Add(this.checkBoxUseMachineID);
            this.groupBoxCallTag.Controls.Add(this.checkBoxUseOperatorID);
            this.groupBoxCallTag.Controls.Add(this.checkBoxUseCallerNumber);
            this.groupBoxCallTag.Controls.Add(this.checkBoxUseCLID);
            this.groupBoxCallTag.Controls.Add(this.checkBoxUseICIKey);
            this.groupBoxCallTag.Controls.Add(this.textBoxUserSpecifiedTag);
            this.groupBoxCallTag.Controls.Add(this.labelUserSpecifiedTag);
            this.groupBoxCallTag.Location = new System.Drawing.Point(6, 26);
            this.groupBoxCallTag.Name = "groupBoxCallTag";
            this.groupBoxCallTag.Size = new System.Drawing.Size(345, 163);
            this.groupBoxCallTag.TabIndex = 6;
            this.groupBoxCallTag.TabStop = false;
            this.groupBoxCallTag.Text = "Call tag";
            // 
            // checkBoxUseMachineID
            // 
            this.checkBoxUseMachineID.AutoSize = true;
            this.checkBoxUseMachineID.Location = new System.Drawing.Point(9, 140);
            this.checkBoxUseMachineID.Name = "checkBoxUseMachineID";
            this.checkBoxUseMachineID.Size = new System.Drawing.Size(102, 17);
            this.checkBoxUseMachineID.TabIndex = 2;
            this.checkBoxUseMachineID.Tag = "Write help message in here";
            this.checkBoxUseMachineID.Text = "Use machine ID";
            this.checkBoxUseMachineID.UseVisualStyleBackColor = true;
            this.checkBoxUseMachineID.CheckedChanged += new System.EventHandler(this.checkBoxUseMachineID_CheckedChanged);
            // 
            // checkBoxUseOperatorID
            // 
            this.checkBoxUseOperatorID.AutoSize = true;
            this.checkBoxUseOperatorID.Location = new System.Drawing.Point(9, 124);
            this.checkBoxUseOperatorID.Name = "checkBoxUseOperatorID";
            this.checkBoxUseOperatorID.Size = new System.Drawing.Size(101, 17);
            this.checkBoxUseOperatorID.TabIndex = 2;
            this.checkBoxUseOperatorID.Tag = "Write help message in here";
            this.checkBoxUseOperatorID.Text = "Use operator ID";
            this.checkBoxUseOperatorID.UseVisualStyleBackColor = true;
            this.checkBoxUseOperatorID.CheckedChanged += new System.EventHandler(this.checkBoxUseOperatorID_CheckedChanged);
            // 
            // checkBoxUseCallerNumber
            // 
            this.checkBoxUseCallerNumber.AutoSize = true;
            this.checkBoxUseCallerNumber.Location = new System.Drawing.Point(9, 108);
            this.checkBoxUseCallerNumber.Name = "checkBoxUseCallerNumber";
            this.checkBoxUseCallerNumber.Size = new System.Drawing.Size(111, 17);
            this.checkBoxUseCallerNumber.TabIndex = 2;
            this.checkBoxUseCallerNumber.Tag = "Write help message in here";
            this.checkBoxUseCallerNumber.Text = "Use caller number";
            this.checkBoxUseCallerNumber.UseVisualStyleBackColor = true;
            this.checkBoxUseCallerNumber.CheckedChanged += new System.EventHandler(this.checkBoxUseCallerNumber_CheckedChanged);
            // 
            // checkBoxUseCLID
            // 
            this.checkBoxUseCLID.AutoSize = true;
            this.checkBoxUseCLID.Location = new System.Drawing.Point(9, 92);
            this.checkBoxUseCLID.Name = "checkBoxUseCLID";
            this.checkBoxUseCLID.Size = new System.Drawing.Size(72, 17);
            this.checkBoxUseCLID.TabIndex = 2;
            this.checkBoxUseCLID.Tag = "Write help message in here";
            this.checkBoxUseCLID.Text = "Use CLID";
            this.checkBoxUseCLID.UseVisualStyleBackColor = true;
            this.checkBoxUseCLID.CheckedChanged += new System.EventHandler(this.checkBoxUseCLID_CheckedChanged);
            // 
            // checkBoxUseICIKey
            // 
            this.checkBoxUseICIKey.AutoSize = true;
            this.checkBoxUseICIKey.Location = new System.Drawing.Point(9, 75);
            this.checkBoxUseICIKey.Name = "checkBoxUseICIKey";
            this.checkBoxUseICIKey.Size = new System.Drawing.Size(81, 17);
            this.checkBoxUseICIKey.TabIndex = 2;
            this.checkBoxUseICIKey.Tag = "Write help message in here";
            this.checkBoxUseICIKey.Text = "Use ICI key";
            this.checkBoxUseICIKey.UseVisualStyleBackColor = true;
            this.checkBoxUseICIKey.CheckedChanged += new System.EventHandler(this.checkBoxUseICIKey_CheckedChanged);
            // 
            // textBoxUserSpecifiedTag
            // 
            this.textBoxUserSpecifiedTag.Location = new System.Drawing.Point(9, 40);
            this.textBoxUserSpecifiedTag.Name = "textBoxUserSpecifiedTag";
            this.textBoxUserSpecifiedTag.Size = new System.Drawing.Size(241, 20);
            this.textBoxUserSpecifiedTag.TabIndex = 1;
            this.textBoxUserSpecifiedTag.Tag = "Write help message in here";
            this.textBoxUserSpecifiedTag.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // labelUserSpecifiedTag
            // 
            this.labelUserSpecifiedTag.AutoSize = true;
            this.labelUserSpecifiedTag.Location = new System.Drawing.Point(6, 24);
            this.labelUserSpecifiedTag.Name = "labelUserSpecifiedTag";
            this.labelUserSpecifiedTag.Size = new System.Drawing.Size(92, 13);
            this.labelUserSpecifiedTag.TabIndex = 0;
            this.labelUserSpecifiedTag.Text = "User specified tag";
            // 
            // checkBoxEnableCallTagging
            // 
            this.checkBoxEnableCallTagging.AutoSize = true;
            this.checkBoxEnableCallTagging.Location = new System.Drawing.Point(6, 3);
            this.checkBoxEnableCallTagging.Name = "checkBoxEnableCallTagging";
            this.checkBoxEnableCallTagging.Size = new System.Drawing.Size(122, 17);
            this.checkBoxEnableCallTagging.TabIndex = 5;
            this.checkBoxEnableCallTagging.Tag = "Write help message in here";
            this.checkBoxEnableCallTagging.Text = "Call tagging enabled";
            this.checkBoxEnableCallTagging.UseVisualStyleBackColor = true;
            this.checkBoxEnableCallTagging.CheckedChanged += new System.EventHandler(this.checkBoxEnableCallTagging_CheckedChanged);
            // 
            // CallRecordingOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCallRecording);
            this.MinimumSize = new System.Drawing.Size(384, 282);
            this.Name = "CallRecordingOptionsPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(384, 282);
            this.Tag = "";
            this.Load += new System.EventHandler(this.CallRecordingOptionsPage_Load);
            this.groupBoxCallRecording.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabControlCallrecording.ResumeLayout(false);
            this.tabPageInterface.ResumeLayout(false);
            this.tabPageInterface.PerformLayout();
            this.tabPageCaptureOptions.ResumeLayout(false);
            this.tabPageCaptureOptions.PerformLayout();
            this.tabPageCallTagging.ResumeLayout(false);
            this.tabPageCallTagging.PerformLayout();
            this.groupBoxCallTag.ResumeLayout(false);
            this.groupBoxCallTag.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxCallRecording;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox checkBoxCallRecordingEnabled;
        private System.Windows.Forms.TabControl tabControlCallrecording;
        private System.Windows.Forms.TabPage tabPageInterface;
        private System.Windows.Forms.TextBox textBoxCallRecordingComServer;
        private System.Windows.Forms.RadioButton radioButtonUsesIDVRInterface;
        private System.Windows.Forms.RadioButton radioButtonUsesStandardInterface;
        private System.Windows.Forms.Label labelCallRecordingComServer;
        private System.Windows.Forms.Label labelInterfaceType;
        private System.Windows.Forms.TabPage tabPageCaptureOptions;
        private System.Windows.Forms.RadioButton radioButtonCaptureAutomaticallyAllCalls;
        private System.Windows.Forms.RadioButton radioButtonCaptureAutomaticallyPriorityCalls;
        private System.Windows.Forms.RadioButton radioButtonCaptureOnRequest;
        private System.Windows.Forms.Label labelCaptureOptions;
        private System.Windows.Forms.TabPage tabPageCallTagging;
        private System.Windows.Forms.GroupBox groupBoxCallTag;
        private System.Windows.Forms.CheckBox checkBoxUseMachineID;
        private System.Windows.Forms.CheckBox checkBoxUseOperatorID;
        private System.Windows.Forms.CheckBox checkBoxUseCallerNumber;
        private System.Windows.Forms.CheckBox checkBoxUseCLID;
        private System.Windows.Forms.CheckBox checkBoxUseICIKey;
        private System.Windows.Forms.TextBox textBoxUserSpecifiedTag;
        private System.Windows.Forms.Label labelUserSpecifiedTag;
        private System.Windows.Forms.CheckBox checkBoxEnableCallTagging;
    }
}
