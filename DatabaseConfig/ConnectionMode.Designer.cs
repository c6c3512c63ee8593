using System.Windows.Forms;
using Lorravo.Resources.Language;

namespace Lorravo.Configuration
{
    partial class ConnectionMode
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
            // Only the designer container is disposed here. The options loader is not owned by
            // this control and is left alone.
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
            this.groupBoxSystemLogin = new System.Windows.Forms.GroupBox();
            this.radioButtonSystemIntegrated = new System.Windows.Forms.RadioButton();
            this.radioButtonSystemStandard = new System.Windows.Forms.RadioButton();
            this.groupBoxDatabaseLogin = new System.Windows.Forms.GroupBox();
            this.radioButtonDatabaseInternal = new System.Windows.Forms.RadioButton();
            this.radioButtonDatabaseIntegrated = new System.Windows.Forms.RadioButton();
            this.groupBoxSystemLogin.SuspendLayout();
            this.groupBoxDatabaseLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSystemLogin
            // 
            this.groupBoxSystemLogin.Controls.Add(this.radioButtonSystemIntegrated);
            this.groupBoxSystemLogin.Controls.Add(this.radioButtonSystemStandard);
            this.groupBoxSystemLogin.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxSystemLogin.Location = new System.Drawing.Point(5, 5);
            this.groupBoxSystemLogin.Name = "groupBoxSystemLogin";
            this.groupBoxSystemLogin.Size = new System.Drawing.Size(229, 96);
            this.groupBoxSystemLogin.TabIndex = 0;
            this.groupBoxSystemLogin.TabStop = false;
            this.groupBoxSystemLogin.Text = "Intuition system login";
            // 
            // radioButtonSystemIntegrated
            // 
            this.radioButtonSystemIntegrated.AutoSize = true;
            this.radioButtonSystemIntegrated.Location = new System.Drawing.Point(35, 57);
            this.radioButtonSystemIntegrated.Name = "radioButtonSystemIntegrated";
            this.radioButtonSystemIntegrated.Size = new System.Drawing.Size(73, 17);
            this.radioButtonSystemIntegrated.TabIndex = 1;
            this.radioButtonSystemIntegrated.TabStop = true;
            this.radioButtonSystemIntegrated.Tag = "Write help message in here";
            this.radioButtonSystemIntegrated.Text = "Integrated";
            this.radioButtonSystemIntegrated.UseVisualStyleBackColor = true;
            this.radioButtonSystemIntegrated.CheckedChanged += new System.EventHandler(this.AnyRadioButtons_CheckedChanged);
            // 
            // radioButtonSystemStandard
            // 
            this.radioButtonSystemStandard.AutoSize = true;
            this.radioButtonSystemStandard.Location = new System.Drawing.Point(35, 34);
            this.radioButtonSystemStandard.Name = "radioButtonSystemStandard";
            this.radioButtonSystemStandard.Size = new System.Drawing.Size(68, 17);
            this.radioButtonSystemStandard.TabIndex = 0;
            this.radioButtonSystemStandard.TabStop = true;
            this.radioButtonSystemStandard.Tag = "Write help message in here";
            this.radioButtonSystemStandard.Text = "Standard";
            this.radioButtonSystemStandard.UseVisualStyleBackColor = true;
            this.radioButtonSystemStandard.CheckedChanged += new System.EventHandler(this.AnyRadioButtons_CheckedChanged);
            // 
            // groupBoxDatabaseLogin
            // 
            this.groupBoxDatabaseLogin.Controls.Add(this.radioButtonDatabaseInternal);
            this.groupBoxDatabaseLogin.Controls.Add(this.radioButtonDatabaseIntegrated);
            this.groupBoxDatabaseLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDatabaseLogin.Location = new System.Drawing.Point(5, 101);
            this.groupBoxDatabaseLogin.Name = "groupBoxDatabaseLogin";
            this.groupBoxDatabaseLogin.Size = new System.Drawing.Size(229, 84);
            this.groupBoxDatabaseLogin.TabIndex = 1;
            this.groupBoxDatabaseLogin.TabStop = false;
            this.groupBoxDatabaseLogin.Text = "Intuition database login";
            // 
            // radioButtonDatabaseInternal
            // 
            this.radioButtonDatabaseInternal.AutoSize = true;
            this.radioButtonDatabaseInternal.Location = new System.Drawing.Point(35, 51);
            this.radioButtonDatabaseInternal.Name = "radioButtonDatabaseInternal";
            this.radioButtonDatabaseInternal.Size = new System.Drawing.Size(149, 17);
            this.radioButtonDatabaseInternal.TabIndex = 2;
            this.radioButtonDatabaseInternal.TabStop = true;
            this.radioButtonDatabaseInternal.Tag = "Write help message in here";
            this.radioButtonDatabaseInternal.Text = "Internal database account";
            this.radioButtonDatabaseInternal.UseVisualStyleBackColor = true;
            this.radioButtonDatabaseInternal.CheckedChanged += new System.EventHandler(this.AnyRadioButtons_CheckedChanged);
            // 
            // radioButtonDatabaseIntegrated
            // 
            this.radioButtonDatabaseIntegrated.AutoSize = true;
            this.radioButtonDatabaseIntegrated.Location = new System.Drawing.Point(35, 27);
            this.radioButtonDatabaseIntegrated.Name = "radioButtonDatabaseIntegrated";
            this.radioButtonDatabaseIntegrated.Size = new System.Drawing.Size(73, 17);
            this.radioButtonDatabaseIntegrated.TabIndex = 1;
            this.radioButtonDatabaseIntegrated.TabStop = true;
            this.radioButtonDatabaseIntegrated.Tag = "Write help message in here";
            this.radioButtonDatabaseIntegrated.Text = "Integrated";
            this.radioButtonDatabaseIntegrated.UseVisualStyleBackColor = true;
            this.radioButtonDatabaseIntegrated.CheckedChanged += new System.EventHandler(this.AnyRadioButtons_CheckedChanged);
            // 
            // ConnectionMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxDatabaseLogin);
            this.Controls.Add(this.groupBoxSystemLogin);
            this.MinimumSize = new System.Drawing.Size(239, 190);
            this.Name = "ConnectionMode";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(239, 190);
            this.groupBoxSystemLogin.ResumeLayout(false);
            this.groupBoxSystemLogin.PerformLayout();
            this.groupBoxDatabaseLogin.ResumeLayout(false);
            this.groupBoxDatabaseLogin.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

        /// <summary>
        /// This is assigned in the constructor before Reload uses it. The plugin passes the same
        /// instance to every page.
        /// </summary>
        private DatabaseOptionsLoader _optionsLoader;
        private GroupBox groupBoxSystemLogin;
        private RadioButton radioButtonSystemIntegrated;
        private RadioButton radioButtonSystemStandard;
        private GroupBox groupBoxDatabaseLogin;
        private RadioButton radioButtonDatabaseInternal;
        private RadioButton radioButtonDatabaseIntegrated;
    }
}
