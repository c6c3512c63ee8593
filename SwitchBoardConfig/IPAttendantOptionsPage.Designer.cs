using System;
using Lorravo.Branding;

namespace Lorravo.Configuration
{
    partial class IPAttendantOptionsPage
    {
        
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button ButtonAddIPAttendant;
        private System.Windows.Forms.Button ButtonEditIPAttendant;
        private System.Windows.Forms.Button ButtonDeleteIPAttendant;
        private System.Windows.Forms.GroupBox groupBoxIPAttendant;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListView ListViewIPAttendants;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        
        private System.Windows.Forms.ColumnHeader columnHeader3;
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
            this.groupBoxIPAttendant = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonAddIPAttendant = new System.Windows.Forms.Button();
            this.ButtonEditIPAttendant = new System.Windows.Forms.Button();
            this.ButtonDeleteIPAttendant = new System.Windows.Forms.Button();
            this.ListViewIPAttendants = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.groupBoxIPAttendant.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxIPAttendant
            // 
            this.groupBoxIPAttendant.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxIPAttendant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxIPAttendant.Location = new System.Drawing.Point(5, 5);
            this.groupBoxIPAttendant.Name = "groupBoxIPAttendant";
            this.groupBoxIPAttendant.Size = new System.Drawing.Size(374, 272);
            this.groupBoxIPAttendant.TabIndex = 0;
            this.groupBoxIPAttendant.TabStop = false;
            this.groupBoxIPAttendant.Text = "IP Attendants";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ListViewIPAttendants, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 86.95652F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.04348F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(368, 253);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tableLayoutPanel2.Controls.Add(this.ButtonAddIPAttendant, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ButtonEditIPAttendant, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.ButtonDeleteIPAttendant, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(137, 222);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(228, 28);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // ButtonAddIPAttendant
            // 
            this.ButtonAddIPAttendant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonAddIPAttendant.Location = new System.Drawing.Point(3, 3);
            this.ButtonAddIPAttendant.Name = "ButtonAddIPAttendant";
            this.ButtonAddIPAttendant.Size = new System.Drawing.Size(69, 22);
            this.ButtonAddIPAttendant.TabIndex = 0;
            this.ButtonAddIPAttendant.Text = "Add";
            this.ButtonAddIPAttendant.UseVisualStyleBackColor = true;
            this.ButtonAddIPAttendant.Click += new System.EventHandler(this.ButtonAddIPAttendant_Click);
            // 
            // ButtonEditIPAttendant
            // 
            this.ButtonEditIPAttendant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonEditIPAttendant.Location = new System.Drawing.Point(78, 3);
            this.ButtonEditIPAttendant.Name = "ButtonEditIPAttendant";
            this.ButtonEditIPAttendant.Size = new System.Drawing.Size(69, 22);
            this.ButtonEditIPAttendant.TabIndex = 1;
            this.ButtonEditIPAttendant.Text = "Edit";
            this.ButtonEditIPAttendant.UseVisualStyleBackColor = true;
            this.ButtonEditIPAttendant.Click += new System.EventHandler(this.ButtonEditIPAttendant_Click);
            // 
            // ButtonDeleteIPAttendant
            // 
            this.ButtonDeleteIPAttendant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonDeleteIPAttendant.Location = new System.Drawing.Point(153, 3);
            this.ButtonDeleteIPAttendant.Name = "ButtonDeleteIPAttendant";
            this.ButtonDeleteIPAttendant.Size = new System.Drawing.Size(72, 22);
            this.ButtonDeleteIPAttendant.TabIndex = 2;
            this.ButtonDeleteIPAttendant.Text = "Delete";
            this.ButtonDeleteIPAttendant.UseVisualStyleBackColor = true;
            this.ButtonDeleteIPAttendant.Click += new System.EventHandler(this.ButtonDeleteIPAttendant_Click);
            // 
            // ListViewIPAttendants
            // 
            this.ListViewIPAttendants.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.ListViewIPAttendants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListViewIPAttendants.FullRowSelect = true;
            this.ListViewIPAttendants.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListViewIPAttendants.HideSelection = false;
            this.ListViewIPAttendants.Location = new System.Drawing.Point(3, 3);
            this.ListViewIPAttendants.MultiSelect = false;
            this.ListViewIPAttendants.Name = "ListViewIPAttendants";
            this.ListViewIPAttendants.Size = new System.Drawing.Size(362, 213);
            this.ListViewIPAttendants.TabIndex = 1;
            this.ListViewIPAttendants.UseCompatibleStateImageBehavior = false;
            this.ListViewIPAttendants.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Server #";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "SIP URI";
            this.columnHeader3.Width = 220;
            // 
            // IPAttendantOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxIPAttendant);
            this.MinimumSize = new System.Drawing.Size(384, 282);
            this.Name = "IPAttendantOptionsPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(384, 282);
            this.Tag = "990";
            this.Load += new System.EventHandler(this.IPAttendantsOptionsPage_Load);
            this.VisibleChanged += new System.EventHandler(this.IPAttendantOptionsPage_VisibleChanged);
            this.groupBoxIPAttendant.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
