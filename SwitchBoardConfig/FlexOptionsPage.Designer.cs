namespace Lorravo.Configuration
{
    partial class FLEXOptionsPage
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
            this.groupBoxFLEX = new System.Windows.Forms.GroupBox();
            this.dataGridViewFlex = new System.Windows.Forms.DataGridView();
            this.groupBoxFLEX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFlex)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxFLEX
            // 
            this.groupBoxFLEX.Controls.Add(this.dataGridViewFlex);
            this.groupBoxFLEX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxFLEX.Location = new System.Drawing.Point(5, 5);
            this.groupBoxFLEX.Name = "groupBoxFLEX";
            this.groupBoxFLEX.Size = new System.Drawing.Size(374, 272);
            this.groupBoxFLEX.TabIndex = 0;
            this.groupBoxFLEX.TabStop = false;
            this.groupBoxFLEX.Text = "Flexible features";
            // 
            // dataGridViewFlex
            // 
            this.dataGridViewFlex.AllowUserToAddRows = false;
            this.dataGridViewFlex.AllowUserToDeleteRows = false;
            this.dataGridViewFlex.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewFlex.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFlex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFlex.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewFlex.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewFlex.MultiSelect = false;
            this.dataGridViewFlex.Name = "dataGridViewFlex";
            this.dataGridViewFlex.RowHeadersWidth = 20;
            this.dataGridViewFlex.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewFlex.Size = new System.Drawing.Size(368, 253);
            this.dataGridViewFlex.TabIndex = 7;
            this.dataGridViewFlex.Leave += new System.EventHandler(this.dataGridViewFlex_Leave);
            this.dataGridViewFlex.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewFlex_CurrentCellDirtyStateChanged);
            this.dataGridViewFlex.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFlex_CellEndEdit);
            this.dataGridViewFlex.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewFlex_DataError);
            // 
            // FLEXOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxFLEX);
            this.MinimumSize = new System.Drawing.Size(384, 282);
            this.Name = "FLEXOptionsPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(384, 282);
            this.Tag = "970";
            this.VisibleChanged += new System.EventHandler(this.FLEXOptionsPage_VisibleChanged);
            this.Load += new System.EventHandler(this.FLEXOptionsPage_Load);
            this.groupBoxFLEX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFlex)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxFLEX;
        private System.Windows.Forms.DataGridView dataGridViewFlex;
    }
}
