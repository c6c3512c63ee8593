namespace Lorravo.Configuration {
    partial class HardwareOptionsPage {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.comboBoxCommunicationPort = new System.Windows.Forms.ComboBox();
            this.groupBoxPSAInterface = new System.Windows.Forms.GroupBox();
            this.comboBoxPSADevice = new System.Windows.Forms.ComboBox();
            this.radioButtonPSAUsesMultimedia = new System.Windows.Forms.RadioButton();
            this.radioButtonPSAUsesNone = new System.Windows.Forms.RadioButton();
            this.groupBoxPBXInterface = new System.Windows.Forms.GroupBox();
            this.labelCommunicationsPort = new System.Windows.Forms.Label();
            this.radioButtonPBXUsesIntuition = new System.Windows.Forms.RadioButton();
            this.radioButtonPBXUsesCIU = new System.Windows.Forms.RadioButton();
            this.radioButtonPBXUsesM2250MIB = new System.Windows.Forms.RadioButton();
            this.radioButtonPBXUsesM2250 = new System.Windows.Forms.RadioButton();
            this.RadioButtonPBXUsesIPAttendant = new System.Windows.Forms.RadioButton();
            this.groupBoxPSAInterface.SuspendLayout();
            this.groupBoxPBXInterface.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxCommunicationPort
            // 
            this.comboBoxCommunicationPort.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxCommunicationPort.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxCommunicationPort.FormattingEnabled = true;
            this.comboBoxCommunicationPort.Location = new System.Drawing.Point(248, 122);
            this.comboBoxCommunicationPort.Name = "comboBoxCommunicationPort";
            this.comboBoxCommunicationPort.Size = new System.Drawing.Size(117, 21);
            this.comboBoxCommunicationPort.TabIndex = 4;
            this.comboBoxCommunicationPort.Tag = "Write help message in here";
            this.comboBoxCommunicationPort.Validating += new System.ComponentModel.CancelEventHandler(this.comboBoxCommunicationPort_Validating);
            this.comboBoxCommunicationPort.TextChanged += new System.EventHandler(this.ComboBoxChanged);
            // 
            // groupBoxPSAInterface
            // 
            this.groupBoxPSAInterface.AutoSize = true;
            this.groupBoxPSAInterface.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxPSAInterface.Controls.Add(this.comboBoxPSADevice);
            this.groupBoxPSAInterface.Controls.Add(this.radioButtonPSAUsesMultimedia);
            this.groupBoxPSAInterface.Controls.Add(this.radioButtonPSAUsesNone);
            this.groupBoxPSAInterface.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxPSAInterface.Location = new System.Drawing.Point(5, 195);
            this.groupBoxPSAInterface.Name = "groupBoxPSAInterface";
            this.groupBoxPSAInterface.Size = new System.Drawing.Size(374, 82);
            this.groupBoxPSAInterface.TabIndex = 2;
            this.groupBoxPSAInterface.TabStop = false;
            this.groupBoxPSAInterface.Text = "PSA interface";
            // 
            // comboBoxPSADevice
            // 
            this.comboBoxPSADevice.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.comboBoxPSADevice.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxPSADevice.FormattingEnabled = true;
            this.comboBoxPSADevice.Location = new System.Drawing.Point(117, 42);
            this.comboBoxPSADevice.Name = "comboBoxPSADevice";
            this.comboBoxPSADevice.Size = new System.Drawing.Size(248, 21);
            this.comboBoxPSADevice.TabIndex = 7;
            this.comboBoxPSADevice.Tag = "Write help message in here";
            this.comboBoxPSADevice.Validating += new System.ComponentModel.CancelEventHandler(this.comboBoxPSADevice_Validating);
            this.comboBoxPSADevice.TextChanged += new System.EventHandler(this.ComboBoxChanged);
            // 
            // radioButtonPSAUsesMultimedia
            // 
            this.radioButtonPSAUsesMultimedia.AutoSize = true;
            this.radioButtonPSAUsesMultimedia.Location = new System.Drawing.Point(9, 46);
            this.radioButtonPSAUsesMultimedia.Name = "radioButtonPSAUsesMultimedia";
            this.radioButtonPSAUsesMultimedia.Size = new System.Drawing.Size(75, 17);
            this.radioButtonPSAUsesMultimedia.TabIndex = 6;
            this.radioButtonPSAUsesMultimedia.TabStop = true;
            this.radioButtonPSAUsesMultimedia.Tag = "Write help message in here";
            this.radioButtonPSAUsesMultimedia.Text = "Multimedia";
            this.radioButtonPSAUsesMultimedia.UseVisualStyleBackColor = true;
            this.radioButtonPSAUsesMultimedia.CheckedChanged += new System.EventHandler(this.radioButtonChanged);
            // 
            // radioButtonPSAUsesNone
            // 
            this.radioButtonPSAUsesNone.AutoSize = true;
            this.radioButtonPSAUsesNone.Location = new System.Drawing.Point(9, 19);
            this.radioButtonPSAUsesNone.Name = "radioButtonPSAUsesNone";
            this.radioButtonPSAUsesNone.Size = new System.Drawing.Size(51, 17);
            this.radioButtonPSAUsesNone.TabIndex = 5;
            this.radioButtonPSAUsesNone.TabStop = true;
            this.radioButtonPSAUsesNone.Tag = "Write help message in here";
            this.radioButtonPSAUsesNone.Text = "None";
            this.radioButtonPSAUsesNone.UseVisualStyleBackColor = true;
            this.radioButtonPSAUsesNone.CheckedChanged += new System.EventHandler(this.radioButtonChanged);
            // 
            // groupBoxPBXInterface
            // 
            this.groupBoxPBXInterface.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxPBXInterface.Controls.Add(this.RadioButtonPBXUsesIPAttendant);
            this.groupBoxPBXInterface.Controls.Add(this.labelCommunicationsPort);
            this.groupBoxPBXInterface.Controls.Add(this.comboBoxCommunicationPort);
            this.groupBoxPBXInterface.Controls.Add(this.radioButtonPBXUsesIntuition);
            this.groupBoxPBXInterface.Controls.Add(this.radioButtonPBXUsesCIU);
            this.groupBoxPBXInterface.Controls.Add(this.radioButtonPBXUsesM2250MIB);
            this.groupBoxPBXInterface.Controls.Add(this.radioButtonPBXUsesM2250);
            this.groupBoxPBXInterface.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxPBXInterface.Location = new System.Drawing.Point(5, 5);
            this.groupBoxPBXInterface.Name = "groupBoxPBXInterface";
            this.groupBoxPBXInterface.Size = new System.Drawing.Size(374, 184);
            this.groupBoxPBXInterface.TabIndex = 1;
            this.groupBoxPBXInterface.TabStop = false;
            this.groupBoxPBXInterface.Text = "PBX interface";
            // 
            // labelCommunicationsPort
            // 
            this.labelCommunicationsPort.AutoSize = true;
            this.labelCommunicationsPort.Location = new System.Drawing.Point(230, 106);
            this.labelCommunicationsPort.Name = "labelCommunicationsPort";
            this.labelCommunicationsPort.Size = new System.Drawing.Size(105, 13);
            this.labelCommunicationsPort.TabIndex = 2;
            this.labelCommunicationsPort.Text = "Communications port";
            // 
            // radioButtonPBXUsesIntuition
            // 
            this.radioButtonPBXUsesIntuition.AutoSize = true;
            this.radioButtonPBXUsesIntuition.Location = new System.Drawing.Point(9, 96);
            this.radioButtonPBXUsesIntuition.Name = "radioButtonPBXUsesIntuition";
            this.radioButtonPBXUsesIntuition.Size = new System.Drawing.Size(105, 17);
            this.radioButtonPBXUsesIntuition.TabIndex = 3;
            this.radioButtonPBXUsesIntuition.TabStop = true;
            this.radioButtonPBXUsesIntuition.Tag = "Write help message in here";
            this.radioButtonPBXUsesIntuition.Text = "Intuition gateway";
            this.radioButtonPBXUsesIntuition.UseVisualStyleBackColor = true;
            this.radioButtonPBXUsesIntuition.CheckedChanged += new System.EventHandler(this.radioButtonChanged);
            // 
            // radioButtonPBXUsesCIU
            // 
            this.radioButtonPBXUsesCIU.AutoSize = true;
            this.radioButtonPBXUsesCIU.Location = new System.Drawing.Point(9, 73);
            this.radioButtonPBXUsesCIU.Name = "radioButtonPBXUsesCIU";
            this.radioButtonPBXUsesCIU.Size = new System.Drawing.Size(87, 17);
            this.radioButtonPBXUsesCIU.TabIndex = 2;
            this.radioButtonPBXUsesCIU.TabStop = true;
            this.radioButtonPBXUsesCIU.Tag = "Write help message in here";
            this.radioButtonPBXUsesCIU.Text = "CIU interface";
            this.radioButtonPBXUsesCIU.UseVisualStyleBackColor = true;
            this.radioButtonPBXUsesCIU.CheckedChanged += new System.EventHandler(this.radioButtonChanged);
            // 
            // radioButtonPBXUsesM2250MIB
            // 
            this.radioButtonPBXUsesM2250MIB.AutoSize = true;
            this.radioButtonPBXUsesM2250MIB.Location = new System.Drawing.Point(9, 50);
            this.radioButtonPBXUsesM2250MIB.Name = "radioButtonPBXUsesM2250MIB";
            this.radioButtonPBXUsesM2250MIB.Size = new System.Drawing.Size(130, 17);
            this.radioButtonPBXUsesM2250MIB.TabIndex = 1;
            this.radioButtonPBXUsesM2250MIB.TabStop = true;
            this.radioButtonPBXUsesM2250MIB.Tag = "Write help message in here";
            this.radioButtonPBXUsesM2250MIB.Text = "M2250 - MIB interface";
            this.radioButtonPBXUsesM2250MIB.UseVisualStyleBackColor = true;
            this.radioButtonPBXUsesM2250MIB.CheckedChanged += new System.EventHandler(this.radioButtonChanged);
            // 
            // radioButtonPBXUsesM2250
            // 
            this.radioButtonPBXUsesM2250.AutoSize = true;
            this.radioButtonPBXUsesM2250.Location = new System.Drawing.Point(9, 27);
            this.radioButtonPBXUsesM2250.Name = "radioButtonPBXUsesM2250";
            this.radioButtonPBXUsesM2250.Size = new System.Drawing.Size(102, 17);
            this.radioButtonPBXUsesM2250.TabIndex = 0;
            this.radioButtonPBXUsesM2250.TabStop = true;
            this.radioButtonPBXUsesM2250.Tag = "Write help message in here";
            this.radioButtonPBXUsesM2250.Text = "M2250 interface";
            this.radioButtonPBXUsesM2250.UseVisualStyleBackColor = true;
            this.radioButtonPBXUsesM2250.CheckedChanged += new System.EventHandler(this.radioButtonChanged);
            // 
            // RadioButtonPBXUsesIPAttendant
            // 
            this.RadioButtonPBXUsesIPAttendant.AutoSize = true;
            this.RadioButtonPBXUsesIPAttendant.Location = new System.Drawing.Point(9, 119);
            this.RadioButtonPBXUsesIPAttendant.Name = "RadioButtonPBXUsesIPAttendant";
            this.RadioButtonPBXUsesIPAttendant.Size = new System.Drawing.Size(84, 17);
            this.RadioButtonPBXUsesIPAttendant.TabIndex = 5;
            this.RadioButtonPBXUsesIPAttendant.TabStop = true;
            this.RadioButtonPBXUsesIPAttendant.Tag = "";
            this.RadioButtonPBXUsesIPAttendant.Text = "IP Attendant";
            this.RadioButtonPBXUsesIPAttendant.UseVisualStyleBackColor = true;
            this.RadioButtonPBXUsesIPAttendant.CheckedChanged += new System.EventHandler(this.radioButtonChanged);
            // 
            // HardwareOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxPSAInterface);
            this.Controls.Add(this.groupBoxPBXInterface);
            this.MinimumSize = new System.Drawing.Size(384, 282);
            this.Name = "HardwareOptionsPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(384, 282);
            this.Tag = "975";
            this.groupBoxPSAInterface.ResumeLayout(false);
            this.groupBoxPSAInterface.PerformLayout();
            this.groupBoxPBXInterface.ResumeLayout(false);
            this.groupBoxPBXInterface.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxCommunicationPort;
        private System.Windows.Forms.GroupBox groupBoxPSAInterface;
        private System.Windows.Forms.ComboBox comboBoxPSADevice;
        private System.Windows.Forms.RadioButton radioButtonPSAUsesMultimedia;
        private System.Windows.Forms.RadioButton radioButtonPSAUsesNone;
        private System.Windows.Forms.GroupBox groupBoxPBXInterface;
        private System.Windows.Forms.RadioButton radioButtonPBXUsesIntuition;
        private System.Windows.Forms.RadioButton radioButtonPBXUsesCIU;
        private System.Windows.Forms.RadioButton radioButtonPBXUsesM2250MIB;
        private System.Windows.Forms.RadioButton radioButtonPBXUsesM2250;
        private System.Windows.Forms.Label labelCommunicationsPort;
        private System.Windows.Forms.RadioButton RadioButtonPBXUsesIPAttendant;
    }
}
