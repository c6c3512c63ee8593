using System;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;

namespace Lorravo.Configuration {
    /// <summary> 
    /// The general page regarding the switchboard settings
    /// </summary>
    partial class GeneralOptionsPage {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.textBoxSpreCode = new System.Windows.Forms.TextBox();
            this.groupBoxPBXSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelPbxSettings = new System.Windows.Forms.TableLayoutPanel();
            this.labelTrunkGroups = new System.Windows.Forms.Label();
            this.labelCFWD = new System.Windows.Forms.Label();
            this.labelCFNA = new System.Windows.Forms.Label();
            this.labelHunt = new System.Windows.Forms.Label();
            this.labelSpreCode = new System.Windows.Forms.Label();
            this.textBoxTrunkGroups = new System.Windows.Forms.TextBox();
            this.textBoxCallForward = new System.Windows.Forms.TextBox();
            this.textBoxCallForwardNoAnswer = new System.Windows.Forms.TextBox();
            this.textBoxHunt = new System.Windows.Forms.TextBox();
            this.labelVip = new System.Windows.Forms.Label();
            this.textBoxVip = new System.Windows.Forms.TextBox();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxNameLookup = new System.Windows.Forms.CheckBox();
            this.checkBoxMajorAlarm = new System.Windows.Forms.CheckBox();
            this.checkBoxCheckAbsence = new System.Windows.Forms.CheckBox();
            this.checkBoxMinorAlarm = new System.Windows.Forms.CheckBox();
            this.groupBoxPBXSettings.SuspendLayout();
            this.tableLayoutPanelPbxSettings.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxSpreCode
            // 
            this.textBoxSpreCode.Location = new System.Drawing.Point(123, 107);
            this.textBoxSpreCode.Name = "textBoxSpreCode";
            this.textBoxSpreCode.Size = new System.Drawing.Size(100, 20);
            this.textBoxSpreCode.TabIndex = 9;
            this.textBoxSpreCode.Tag = "Write help message in here";
            this.textBoxSpreCode.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // groupBoxPBXSettings
            // 
            this.groupBoxPBXSettings.Controls.Add(this.tableLayoutPanelPbxSettings);
            this.groupBoxPBXSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxPBXSettings.Location = new System.Drawing.Point(5, 5);
            this.groupBoxPBXSettings.Name = "groupBoxPBXSettings";
            this.groupBoxPBXSettings.Size = new System.Drawing.Size(374, 178);
            this.groupBoxPBXSettings.TabIndex = 0;
            this.groupBoxPBXSettings.TabStop = false;
            this.groupBoxPBXSettings.Text = "PBX settings";
            // 
            // tableLayoutPanelPbxSettings
            // 
            this.tableLayoutPanelPbxSettings.ColumnCount = 2;
            this.tableLayoutPanelPbxSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPbxSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPbxSettings.Controls.Add(this.labelTrunkGroups, 0, 0);
            this.tableLayoutPanelPbxSettings.Controls.Add(this.labelCFWD, 0, 1);
            this.tableLayoutPanelPbxSettings.Controls.Add(this.labelCFNA, 0, 2);
            this.tableLayoutPanelPbxSettings.Controls.Add(this.labelHunt, 0, 3);
            this.tableLayoutPanelPbxSettings.Controls.Add(this.labelSpreCode, 0, 4);
            this.tableLayoutPanelPbxSettings.Controls.Add(this.textBoxTrunkGroups, 1, 0);
            this.tableLayoutPanelPbxSettings.Controls.Add(this.textBoxCallForward, 1, 1);
            this.tableLayoutPanelPbxSettings.Controls.Add(this.textBoxCallForwardNoAnswer, 1, 2);
            this.tableLayoutPanelPbxSettings.Controls.Add(this.textBoxHunt, 1, 3);
            this.tableLayoutPanelPbxSettings.Controls.Add(this.textBoxSpreCode, 1, 4);
            this.tableLayoutPanelPbxSettings.Controls.Add(this.labelVip, 0, 5);
            this.tableLayoutPanelPbxSettings.Controls.Add(this.textBoxVip, 1, 5);
            this.tableLayoutPanelPbxSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelPbxSettings.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelPbxSettings.Name = "tableLayoutPanelPbxSettings";
            this.tableLayoutPanelPbxSettings.RowCount = 6;
            this.tableLayoutPanelPbxSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPbxSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPbxSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPbxSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPbxSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPbxSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelPbxSettings.Size = new System.Drawing.Size(368, 155);
            this.tableLayoutPanelPbxSettings.TabIndex = 0;
            // 
            // labelTrunkGroups
            // 
            this.labelTrunkGroups.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTrunkGroups.AutoSize = true;
            this.labelTrunkGroups.Location = new System.Drawing.Point(3, 6);
            this.labelTrunkGroups.Name = "labelTrunkGroups";
            this.labelTrunkGroups.Size = new System.Drawing.Size(70, 13);
            this.labelTrunkGroups.TabIndex = 0;
            this.labelTrunkGroups.Text = "Trunk groups";
            // 
            // labelCFWD
            // 
            this.labelCFWD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCFWD.AutoSize = true;
            this.labelCFWD.Location = new System.Drawing.Point(3, 32);
            this.labelCFWD.Name = "labelCFWD";
            this.labelCFWD.Size = new System.Drawing.Size(62, 13);
            this.labelCFWD.TabIndex = 1;
            this.labelCFWD.Text = "Call forward";
            // 
            // labelCFNA
            // 
            this.labelCFNA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCFNA.AutoSize = true;
            this.labelCFNA.Location = new System.Drawing.Point(3, 58);
            this.labelCFNA.Name = "labelCFNA";
            this.labelCFNA.Size = new System.Drawing.Size(114, 13);
            this.labelCFNA.TabIndex = 2;
            this.labelCFNA.Text = "Call forward no answer";
            // 
            // labelHunt
            // 
            this.labelHunt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHunt.AutoSize = true;
            this.labelHunt.Location = new System.Drawing.Point(3, 84);
            this.labelHunt.Name = "labelHunt";
            this.labelHunt.Size = new System.Drawing.Size(30, 13);
            this.labelHunt.TabIndex = 3;
            this.labelHunt.Text = "Hunt";
            // 
            // labelSpreCode
            // 
            this.labelSpreCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSpreCode.AutoSize = true;
            this.labelSpreCode.Location = new System.Drawing.Point(3, 110);
            this.labelSpreCode.Name = "labelSpreCode";
            this.labelSpreCode.Size = new System.Drawing.Size(63, 13);
            this.labelSpreCode.TabIndex = 4;
            this.labelSpreCode.Text = "SPRE code";
            // 
            // textBoxTrunkGroups
            // 
            this.textBoxTrunkGroups.Location = new System.Drawing.Point(123, 3);
            this.textBoxTrunkGroups.Name = "textBoxTrunkGroups";
            this.textBoxTrunkGroups.Size = new System.Drawing.Size(100, 20);
            this.textBoxTrunkGroups.TabIndex = 5;
            this.textBoxTrunkGroups.Tag = "Trunk groups - this should show how word wrapping works on this control!!!!";
            this.textBoxTrunkGroups.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // textBoxCallForward
            // 
            this.textBoxCallForward.Location = new System.Drawing.Point(123, 29);
            this.textBoxCallForward.Name = "textBoxCallForward";
            this.textBoxCallForward.Size = new System.Drawing.Size(100, 20);
            this.textBoxCallForward.TabIndex = 6;
            this.textBoxCallForward.Tag = "Call Forward";
            this.textBoxCallForward.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // textBoxCallForwardNoAnswer
            // 
            this.textBoxCallForwardNoAnswer.Location = new System.Drawing.Point(123, 55);
            this.textBoxCallForwardNoAnswer.Name = "textBoxCallForwardNoAnswer";
            this.textBoxCallForwardNoAnswer.Size = new System.Drawing.Size(100, 20);
            this.textBoxCallForwardNoAnswer.TabIndex = 7;
            this.textBoxCallForwardNoAnswer.Tag = "Write help message in here";
            this.textBoxCallForwardNoAnswer.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // textBoxHunt
            // 
            this.textBoxHunt.Location = new System.Drawing.Point(123, 81);
            this.textBoxHunt.Name = "textBoxHunt";
            this.textBoxHunt.Size = new System.Drawing.Size(100, 20);
            this.textBoxHunt.TabIndex = 8;
            this.textBoxHunt.Tag = "Write help message in here";
            this.textBoxHunt.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // labelVip
            // 
            this.labelVip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVip.AutoSize = true;
            this.labelVip.Location = new System.Drawing.Point(3, 136);
            this.labelVip.Name = "labelVip";
            this.labelVip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelVip.Size = new System.Drawing.Size(24, 13);
            this.labelVip.TabIndex = 1;
            this.labelVip.Text = "VIP";
            // 
            // textBoxVip
            // 
            this.textBoxVip.Location = new System.Drawing.Point(123, 133);
            this.textBoxVip.Name = "textBoxVip";
            this.textBoxVip.Size = new System.Drawing.Size(100, 20);
            this.textBoxVip.TabIndex = 10;
            this.textBoxVip.Tag = "Write help message in here";
            this.textBoxVip.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxOptions.Location = new System.Drawing.Point(5, 183);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(374, 94);
            this.groupBoxOptions.TabIndex = 1;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Options";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.checkBoxNameLookup, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxMajorAlarm, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxCheckAbsence, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxMinorAlarm, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(368, 46);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // checkBoxNameLookup
            // 
            this.checkBoxNameLookup.AutoSize = true;
            this.checkBoxNameLookup.Location = new System.Drawing.Point(3, 3);
            this.checkBoxNameLookup.Name = "checkBoxNameLookup";
            this.checkBoxNameLookup.Size = new System.Drawing.Size(89, 17);
            this.checkBoxNameLookup.TabIndex = 0;
            this.checkBoxNameLookup.Tag = "Write help message in here";
            this.checkBoxNameLookup.Text = "Name lookup";
            this.checkBoxNameLookup.UseVisualStyleBackColor = true;
            this.checkBoxNameLookup.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // checkBoxMajorAlarm
            // 
            this.checkBoxMajorAlarm.AutoSize = true;
            this.checkBoxMajorAlarm.Location = new System.Drawing.Point(110, 3);
            this.checkBoxMajorAlarm.Name = "checkBoxMajorAlarm";
            this.checkBoxMajorAlarm.Size = new System.Drawing.Size(120, 17);
            this.checkBoxMajorAlarm.TabIndex = 1;
            this.checkBoxMajorAlarm.Tag = "Write help message in here";
            this.checkBoxMajorAlarm.Text = "Major alarms display";
            this.checkBoxMajorAlarm.UseVisualStyleBackColor = true;
            this.checkBoxMajorAlarm.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // checkBoxCheckAbsence
            // 
            this.checkBoxCheckAbsence.AutoSize = true;
            this.checkBoxCheckAbsence.Location = new System.Drawing.Point(3, 26);
            this.checkBoxCheckAbsence.Name = "checkBoxCheckAbsence";
            this.checkBoxCheckAbsence.Size = new System.Drawing.Size(101, 17);
            this.checkBoxCheckAbsence.TabIndex = 2;
            this.checkBoxCheckAbsence.Tag = "Write help message in here";
            this.checkBoxCheckAbsence.Text = "Check absence";
            this.checkBoxCheckAbsence.UseVisualStyleBackColor = true;
            this.checkBoxCheckAbsence.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // checkBoxMinorAlarm
            // 
            this.checkBoxMinorAlarm.AutoSize = true;
            this.checkBoxMinorAlarm.Location = new System.Drawing.Point(110, 26);
            this.checkBoxMinorAlarm.Name = "checkBoxMinorAlarm";
            this.checkBoxMinorAlarm.Size = new System.Drawing.Size(120, 17);
            this.checkBoxMinorAlarm.TabIndex = 3;
            this.checkBoxMinorAlarm.Tag = "Write help message in here";
            this.checkBoxMinorAlarm.Text = "Minor alarms display";
            this.checkBoxMinorAlarm.UseVisualStyleBackColor = true;
            this.checkBoxMinorAlarm.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // GeneralOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.groupBoxPBXSettings);
            this.MinimumSize = new System.Drawing.Size(384, 282);
            this.Name = "GeneralOptionsPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(384, 282);
            this.Tag = "950";
            this.Load += new System.EventHandler(this.GeneralOptionsPage_Load);
            this.groupBoxPBXSettings.ResumeLayout(false);
            this.tableLayoutPanelPbxSettings.ResumeLayout(false);
            this.tableLayoutPanelPbxSettings.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxPBXSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPbxSettings;
        private System.Windows.Forms.Label labelTrunkGroups;
        private System.Windows.Forms.Label labelCFWD;
        private System.Windows.Forms.Label labelCFNA;
        private System.Windows.Forms.Label labelHunt;
        private System.Windows.Forms.Label labelSpreCode;
        private System.Windows.Forms.TextBox textBoxTrunkGroups;
        private System.Windows.Forms.TextBox textBoxCallForward;
        private System.Windows.Forms.TextBox textBoxCallForwardNoAnswer;
        private System.Windows.Forms.TextBox textBoxHunt;
        private System.Windows.Forms.GroupBox groupBoxOptions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox checkBoxNameLookup;
        private System.Windows.Forms.CheckBox checkBoxMajorAlarm;
        private System.Windows.Forms.CheckBox checkBoxCheckAbsence;
        private System.Windows.Forms.CheckBox checkBoxMinorAlarm;
        private System.Windows.Forms.TextBox textBoxSpreCode;
        private System.Windows.Forms.Label labelVip;
        private System.Windows.Forms.TextBox textBoxVip;
    }
}
