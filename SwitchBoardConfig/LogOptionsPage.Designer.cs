using System;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;

namespace Lorravo.Configuration {
    /// <summary> 
    /// The log page regarding the switchboard settings
    /// </summary>
    partial class LogOptionsPage {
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
            this.groupBoxLog = new System.Windows.Forms.GroupBox();
            this.checkBoxLogUSBHeadset = new System.Windows.Forms.CheckBox();
            this.checkBoxPBXFrames = new System.Windows.Forms.CheckBox();
            this.groupBoxLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxLog
            // 
            this.groupBoxLog.Controls.Add(this.checkBoxLogUSBHeadset);
            this.groupBoxLog.Controls.Add(this.checkBoxPBXFrames);
            this.groupBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxLog.Location = new System.Drawing.Point(5, 5);
            this.groupBoxLog.Name = "groupBoxLog";
            this.groupBoxLog.Size = new System.Drawing.Size(374, 272);
            this.groupBoxLog.TabIndex = 0;
            this.groupBoxLog.TabStop = false;
            this.groupBoxLog.Text = "Log";
            // 
            // checkBoxLogUSBHeadset
            // 
            this.checkBoxLogUSBHeadset.AutoSize = true;
            this.checkBoxLogUSBHeadset.Location = new System.Drawing.Point(6, 43);
            this.checkBoxLogUSBHeadset.Name = "checkBoxLogUSBHeadset";
            this.checkBoxLogUSBHeadset.Size = new System.Drawing.Size(230, 17);
            this.checkBoxLogUSBHeadset.TabIndex = 0;
            this.checkBoxLogUSBHeadset.Tag = "Write help message in here";
            this.checkBoxLogUSBHeadset.Text = "USB headset integration (requires LogServ)";
            this.checkBoxLogUSBHeadset.UseVisualStyleBackColor = true;
            this.checkBoxLogUSBHeadset.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // checkBoxPBXFrames
            // 
            this.checkBoxPBXFrames.AutoSize = true;
            this.checkBoxPBXFrames.Location = new System.Drawing.Point(7, 20);
            this.checkBoxPBXFrames.Name = "checkBoxPBXFrames";
            this.checkBoxPBXFrames.Size = new System.Drawing.Size(170, 17);
            this.checkBoxPBXFrames.TabIndex = 0;
            this.checkBoxPBXFrames.Tag = "Write help message in here";
            this.checkBoxPBXFrames.Text = "PBX frames (requires LogServ)";
            this.checkBoxPBXFrames.UseVisualStyleBackColor = true;
            this.checkBoxPBXFrames.CheckedChanged += new System.EventHandler(this.CheckBoxChanged);
            // 
            // LogOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxLog);
            this.MinimumSize = new System.Drawing.Size(384, 282);
            this.Name = "LogOptionsPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(384, 282);
            this.Tag = "985";
            this.VisibleChanged += new System.EventHandler(this.LogOptionsPage_VisibleChanged);
            this.Load += new System.EventHandler(this.LogOptionsPage_Load);
            this.groupBoxLog.ResumeLayout(false);
            this.groupBoxLog.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxLog;
        private System.Windows.Forms.CheckBox checkBoxLogUSBHeadset;
        private System.Windows.Forms.CheckBox checkBoxPBXFrames;
    }
}
