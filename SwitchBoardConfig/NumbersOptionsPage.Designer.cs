namespace Lorravo.Configuration
{
    partial class NumbersOptionsPage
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxNumberPlan = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelNumperPlan = new System.Windows.Forms.TableLayoutPanel();
            this.buttonDeleteNumberPlan = new System.Windows.Forms.Button();
            this.buttonAddNumberPlan = new System.Windows.Forms.Button();
            this.dataGridViewNumberPlan = new System.Windows.Forms.DataGridView();
            this.groupBoxNumberPlan.SuspendLayout();
            this.tableLayoutPanelNumperPlan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNumberPlan)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxNumberPlan
            // 
            this.groupBoxNumberPlan.Controls.Add(this.tableLayoutPanelNumperPlan);
            this.groupBoxNumberPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxNumberPlan.Location = new System.Drawing.Point(5, 5);
            this.groupBoxNumberPlan.Name = "groupBoxNumberPlan";
            this.groupBoxNumberPlan.Size = new System.Drawing.Size(374, 272);
            this.groupBoxNumberPlan.TabIndex = 0;
            this.groupBoxNumberPlan.TabStop = false;
            this.groupBoxNumberPlan.Text = "Number plan";
            // 
            // tableLayoutPanelNumperPlan
            // 
            this.tableLayoutPanelNumperPlan.ColumnCount = 3;
            this.tableLayoutPanelNumperPlan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelNumperPlan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelNumperPlan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelNumperPlan.Controls.Add(this.buttonDeleteNumberPlan, 2, 1);
            this.tableLayoutPanelNumperPlan.Controls.Add(this.buttonAddNumberPlan, 0, 1);
            this.tableLayoutPanelNumperPlan.Controls.Add(this.dataGridViewNumberPlan, 0, 0);
            this.tableLayoutPanelNumperPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelNumperPlan.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelNumperPlan.Name = "tableLayoutPanelNumperPlan";
            this.tableLayoutPanelNumperPlan.RowCount = 2;
            this.tableLayoutPanelNumperPlan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelNumperPlan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelNumperPlan.Size = new System.Drawing.Size(368, 253);
            this.tableLayoutPanelNumperPlan.TabIndex = 6;
            // 
            // buttonDeleteNumberPlan
            // 
            this.buttonDeleteNumberPlan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteNumberPlan.Location = new System.Drawing.Point(310, 231);
            this.buttonDeleteNumberPlan.Name = "buttonDeleteNumberPlan";
            this.buttonDeleteNumberPlan.Size = new System.Drawing.Size(55, 19);
            this.buttonDeleteNumberPlan.TabIndex = 4;
            this.buttonDeleteNumberPlan.Tag = "Write help message in here";
            this.buttonDeleteNumberPlan.Text = "Delete";
            this.buttonDeleteNumberPlan.UseVisualStyleBackColor = true;
            this.buttonDeleteNumberPlan.Click += new System.EventHandler(this.buttonDeleteNumberPlan_Click);
            // 
            // buttonAddNumberPlan
            // 
            this.buttonAddNumberPlan.Location = new System.Drawing.Point(3, 231);
            this.buttonAddNumberPlan.Name = "buttonAddNumberPlan";
            this.buttonAddNumberPlan.Size = new System.Drawing.Size(55, 19);
            this.buttonAddNumberPlan.TabIndex = 4;
            this.buttonAddNumberPlan.Tag = "Write help message in here";
            this.buttonAddNumberPlan.Text = "Add";
            this.buttonAddNumberPlan.UseVisualStyleBackColor = true;
            this.buttonAddNumberPlan.Click += new System.EventHandler(this.AddButtonClicked);
            // 
            // dataGridViewNumberPlan
            // 
            this.dataGridViewNumberPlan.AllowUserToAddRows = false;
            this.dataGridViewNumberPlan.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewNumberPlan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanelNumperPlan.SetColumnSpan(this.dataGridViewNumberPlan, 3);
            this.dataGridViewNumberPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewNumberPlan.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewNumberPlan.MultiSelect = false;
            this.dataGridViewNumberPlan.Name = "dataGridViewNumberPlan";
            this.dataGridViewNumberPlan.RowHeadersWidth = 20;
            this.dataGridViewNumberPlan.Size = new System.Drawing.Size(362, 222);
            this.dataGridViewNumberPlan.TabIndex = 6;
            this.dataGridViewNumberPlan.Leave += new System.EventHandler(this.dataGridViewNumberPlan_Leave);
            this.dataGridViewNumberPlan.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewNumberPlan_CellValidating);
            this.dataGridViewNumberPlan.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewNumberPlan_CurrentCellDirtyStateChanged);
            // 
            // NumbersOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxNumberPlan);
            this.MinimumSize = new System.Drawing.Size(384, 282);
            this.Name = "NumbersOptionsPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(384, 282);
            this.Tag = "960";
            this.Load += new System.EventHandler(this.NumbersOptionsPage_Load);
            this.groupBoxNumberPlan.ResumeLayout(false);
            this.tableLayoutPanelNumperPlan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNumberPlan)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxNumberPlan;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNumperPlan;
        private System.Windows.Forms.Button buttonDeleteNumberPlan;
        private System.Windows.Forms.Button buttonAddNumberPlan;
        private System.Windows.Forms.DataGridView dataGridViewNumberPlan;
    }
}
