namespace Lorravo.Configuration
{
    partial class PSAOptionsPage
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

        private void InitializeComponent()
        {
            this.groupBoxPSAMonitor = new System.Windows.Forms.GroupBox();
            this.checkBoxMonitorPSA = new System.Windows.Forms.CheckBox();
            this.groupBoxPSAProfiles = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAddPSAProfile = new System.Windows.Forms.Button();
            this.buttonDeletePSAProfile = new System.Windows.Forms.Button();
            this.dataGridViewPSAProfile = new System.Windows.Forms.DataGridView();
            this.groupBoxPSAMonitor.SuspendLayout();
            this.groupBoxPSAProfiles.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPSAProfile)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxPSAMonitor
            // 
            this.groupBoxPSAMonitor.Controls.Add(this.checkBoxMonitorPSA);
            this.groupBoxPSAMonitor.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxPSAMonitor.Location = new System.Drawing.Point(5, 5);
            this.groupBoxPSAMonitor.Name = "groupBoxPSAMonitor";
            this.groupBoxPSAMonitor.Size = new System.Drawing.Size(374, 41);
            this.groupBoxPSAMonitor.TabIndex = 0;
            this.groupBoxPSAMonitor.TabStop = false;
            // 
            // checkBoxMonitorPSA
            // 
            this.checkBoxMonitorPSA.AutoSize = true;
            this.checkBoxMonitorPSA.Location = new System.Drawing.Point(7, 13);
            this.checkBoxMonitorPSA.Name = "checkBoxMonitorPSA";
            this.checkBoxMonitorPSA.Size = new System.Drawing.Size(167, 17);
            this.checkBoxMonitorPSA.TabIndex = 1;
            this.checkBoxMonitorPSA.Tag = "Write help message in here";
            this.checkBoxMonitorPSA.Text = "Play PSA message in headset";
            this.checkBoxMonitorPSA.UseVisualStyleBackColor = true;
            this.checkBoxMonitorPSA.CheckedChanged += new System.EventHandler(this.checkBoxMonitorPSA_CheckedChanged);
            // 
            // groupBoxPSAProfiles
            // 
            this.groupBoxPSAProfiles.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxPSAProfiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPSAProfiles.Location = new System.Drawing.Point(5, 46);
            this.groupBoxPSAProfiles.Name = "groupBoxPSAProfiles";
            this.groupBoxPSAProfiles.Size = new System.Drawing.Size(374, 231);
            this.groupBoxPSAProfiles.TabIndex = 1;
            this.groupBoxPSAProfiles.TabStop = false;
            this.groupBoxPSAProfiles.Text = "Profiles";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.buttonAddPSAProfile, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonDeletePSAProfile, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewPSAProfile, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(368, 212);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // buttonAddPSAProfile
            // 
            this.buttonAddPSAProfile.Location = new System.Drawing.Point(3, 190);
            this.buttonAddPSAProfile.Name = "buttonAddPSAProfile";
            this.buttonAddPSAProfile.Size = new System.Drawing.Size(55, 19);
            this.buttonAddPSAProfile.TabIndex = 6;
            this.buttonAddPSAProfile.Tag = "Write help message in here";
            this.buttonAddPSAProfile.Text = "Add";
            this.buttonAddPSAProfile.UseVisualStyleBackColor = true;
            // 
            // buttonDeletePSAProfile
            // 
            this.buttonDeletePSAProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeletePSAProfile.Location = new System.Drawing.Point(310, 190);
            this.buttonDeletePSAProfile.Name = "buttonDeletePSAProfile";
            this.buttonDeletePSAProfile.Size = new System.Drawing.Size(55, 19);
            this.buttonDeletePSAProfile.TabIndex = 5;
            this.buttonDeletePSAProfile.Tag = "Write help message in here";
            this.buttonDeletePSAProfile.Text = "Delete";
            this.buttonDeletePSAProfile.UseVisualStyleBackColor = true;
            // 
            // dataGridViewPSAProfile
            // 
            this.dataGridViewPSAProfile.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewPSAProfile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPSAProfile.ColumnHeadersVisible = false;
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridViewPSAProfile, 3);
            this.dataGridViewPSAProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewPSAProfile.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewPSAProfile.Name = "dataGridViewPSAProfile";
            this.dataGridViewPSAProfile.RowHeadersVisible = false;
            this.dataGridViewPSAProfile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewPSAProfile.Size = new System.Drawing.Size(362, 181);
            this.dataGridViewPSAProfile.TabIndex = 8;
            this.dataGridViewPSAProfile.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewNumberPlan_CurrentCellDirtyStateChanged);
            // 
            // PSAOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxPSAProfiles);
            this.Controls.Add(this.groupBoxPSAMonitor);
            this.MinimumSize = new System.Drawing.Size(384, 282);
            this.Name = "PSAOptionsPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(384, 282);
            this.Tag = "891";
            this.Load += new System.EventHandler(this.PSAOptionsPage_Load);
            this.groupBoxPSAMonitor.ResumeLayout(false);
            this.groupBoxPSAMonitor.PerformLayout();
            this.groupBoxPSAProfiles.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPSAProfile)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxPSAMonitor;
        private System.Windows.Forms.CheckBox checkBoxMonitorPSA;
        private System.Windows.Forms.GroupBox groupBoxPSAProfiles;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonAddPSAProfile;
        private System.Windows.Forms.Button buttonDeletePSAProfile;
        private System.Windows.Forms.DataGridView dataGridViewPSAProfile;
    }
}
