namespace Lorravo.Configuration
{
    partial class DSNSelectionPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.groupBoxConfigConnection = new System.Windows.Forms.GroupBox();
            this.radioButtonExistingDatasource = new System.Windows.Forms.RadioButton();
            this.comboBoxDataSource = new System.Windows.Forms.ComboBox();
            this.radioButtonNewConnection = new System.Windows.Forms.RadioButton();
            this.tableLayoutNewConnection = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxServerName = new System.Windows.Forms.TextBox();
            this.textBoxDatabaseName = new System.Windows.Forms.TextBox();
            this.checkBoxWindowsAuthentication = new System.Windows.Forms.CheckBox();
            this.labelDatabaseName = new System.Windows.Forms.Label();
            this.errorProviderDatabaseName = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderServerName = new System.Windows.Forms.ErrorProvider(this.components);
            System.Windows.Forms.Label labelServerName = new System.Windows.Forms.Label();
            this.groupBoxConfigConnection.SuspendLayout();
            this.tableLayoutNewConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderDatabaseName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderServerName)).BeginInit();
            this.SuspendLayout();
            // 
            // labelServerName
            // 
            labelServerName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelServerName.AutoSize = true;
            labelServerName.Location = new System.Drawing.Point(3, 6);
            labelServerName.Name = "labelServerName";
            labelServerName.Size = new System.Drawing.Size(67, 13);
            labelServerName.TabIndex = 5;
            labelServerName.Text = "Server name";
            // 
            // groupBoxConfigConnection
            // 
            this.groupBoxConfigConnection.Controls.Add(this.radioButtonExistingDatasource);
            this.groupBoxConfigConnection.Controls.Add(this.comboBoxDataSource);
            this.groupBoxConfigConnection.Controls.Add(this.radioButtonNewConnection);
            this.groupBoxConfigConnection.Controls.Add(this.tableLayoutNewConnection);
            this.groupBoxConfigConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxConfigConnection.Location = new System.Drawing.Point(5, 5);
            this.groupBoxConfigConnection.Name = "groupBoxConfigConnection";
            this.groupBoxConfigConnection.Size = new System.Drawing.Size(374, 272);
            this.groupBoxConfigConnection.TabIndex = 1;
            this.groupBoxConfigConnection.TabStop = false;
            this.groupBoxConfigConnection.Text = "Database connection method";
            // 
            // radioButtonExistingDatasource
            // 
            this.radioButtonExistingDatasource.AutoSize = true;
            this.radioButtonExistingDatasource.Location = new System.Drawing.Point(9, 206);
            this.radioButtonExistingDatasource.Name = "radioButtonExistingDatasource";
            this.radioButtonExistingDatasource.Size = new System.Drawing.Size(141, 17);
            this.radioButtonExistingDatasource.TabIndex = 4;
            this.radioButtonExistingDatasource.Tag = "Write help message in here";
            this.radioButtonExistingDatasource.Text = "Use existing data source";
            this.radioButtonExistingDatasource.UseVisualStyleBackColor = true;
            this.radioButtonExistingDatasource.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // comboBoxDataSource
            // 
            this.comboBoxDataSource.Enabled = false;
            this.comboBoxDataSource.FormattingEnabled = true;
            this.comboBoxDataSource.Location = new System.Drawing.Point(9, 229);
            this.comboBoxDataSource.Name = "comboBoxDataSource";
            this.comboBoxDataSource.Size = new System.Drawing.Size(350, 21);
            this.comboBoxDataSource.TabIndex = 5;
            this.comboBoxDataSource.Tag = "Write help message in here";
            this.comboBoxDataSource.TextChanged += new System.EventHandler(this.comboBoxDataSource_TextChanged);
            // 
            // radioButtonNewConnection
            // 
            this.radioButtonNewConnection.AutoSize = true;
            this.radioButtonNewConnection.Checked = true;
            this.radioButtonNewConnection.Location = new System.Drawing.Point(9, 29);
            this.radioButtonNewConnection.Name = "radioButtonNewConnection";
            this.radioButtonNewConnection.Size = new System.Drawing.Size(175, 17);
            this.radioButtonNewConnection.TabIndex = 0;
            this.radioButtonNewConnection.TabStop = true;
            this.radioButtonNewConnection.Tag = "Write help message in here";
            this.radioButtonNewConnection.Text = "Configure data source: Intuition ";
            this.radioButtonNewConnection.UseVisualStyleBackColor = true;
            this.radioButtonNewConnection.CheckedChanged += new System.EventHandler(this.radioButtonNewConnection_CheckedChanged);
            // 
            // tableLayoutNewConnection
            // 
            this.tableLayoutNewConnection.ColumnCount = 2;
            this.tableLayoutNewConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutNewConnection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutNewConnection.Controls.Add(this.textBoxServerName, 1, 1);
            this.tableLayoutNewConnection.Controls.Add(this.textBoxDatabaseName, 1, 2);
            this.tableLayoutNewConnection.Controls.Add(this.checkBoxWindowsAuthentication, 0, 3);
            this.tableLayoutNewConnection.Controls.Add(labelServerName, 0, 1);
            this.tableLayoutNewConnection.Controls.Add(this.labelDatabaseName, 0, 2);
            this.tableLayoutNewConnection.Location = new System.Drawing.Point(9, 52);
            this.tableLayoutNewConnection.Name = "tableLayoutNewConnection";
            this.tableLayoutNewConnection.RowCount = 6;
            this.tableLayoutNewConnection.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutNewConnection.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutNewConnection.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutNewConnection.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutNewConnection.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutNewConnection.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutNewConnection.Size = new System.Drawing.Size(359, 148);
            this.tableLayoutNewConnection.TabIndex = 0;
            // 
            // textBoxServerName
            // 
            this.textBoxServerName.Location = new System.Drawing.Point(91, 3);
            this.textBoxServerName.Name = "textBoxServerName";
            this.textBoxServerName.Size = new System.Drawing.Size(243, 20);
            this.textBoxServerName.TabIndex = 1;
            this.textBoxServerName.Tag = "Write help message in here";
            this.textBoxServerName.TextChanged += new System.EventHandler(this.textBoxServerName_TextChanged);
            // 
            // textBoxDatabaseName
            // 
            this.textBoxDatabaseName.Location = new System.Drawing.Point(91, 29);
            this.textBoxDatabaseName.Name = "textBoxDatabaseName";
            this.textBoxDatabaseName.Size = new System.Drawing.Size(243, 20);
            this.textBoxDatabaseName.TabIndex = 2;
            this.textBoxDatabaseName.Tag = "Write help message in here";
            this.textBoxDatabaseName.TextChanged += new System.EventHandler(this.textBoxDatabaseName_TextChanged);
            // 
            // checkBoxWindowsAuthentication
            // 
            this.checkBoxWindowsAuthentication.AutoSize = true;
            this.tableLayoutNewConnection.SetColumnSpan(this.checkBoxWindowsAuthentication, 2);
            this.checkBoxWindowsAuthentication.Location = new System.Drawing.Point(3, 55);
            this.checkBoxWindowsAuthentication.Name = "checkBoxWindowsAuthentication";
            this.checkBoxWindowsAuthentication.Size = new System.Drawing.Size(168, 17);
            this.checkBoxWindowsAuthentication.TabIndex = 3;
            this.checkBoxWindowsAuthentication.Tag = "Write help message in here";
            this.checkBoxWindowsAuthentication.Text = "Use Windows authentication?";
            this.checkBoxWindowsAuthentication.UseVisualStyleBackColor = true;
            this.checkBoxWindowsAuthentication.TextChanged += new System.EventHandler(this.checkBoxWindowsAuthentication_TextChanged);
            this.checkBoxWindowsAuthentication.CheckedChanged += new System.EventHandler(this.checkBoxWindowsAuthentication_CheckedChanged);
            // 
            // labelDatabaseName
            // 
            this.labelDatabaseName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDatabaseName.AutoSize = true;
            this.labelDatabaseName.Location = new System.Drawing.Point(3, 32);
            this.labelDatabaseName.Name = "labelDatabaseName";
            this.labelDatabaseName.Size = new System.Drawing.Size(82, 13);
            this.labelDatabaseName.TabIndex = 6;
            this.labelDatabaseName.Text = "Database name";
            // 
            // errorProviderDatabaseName
            // 
            this.errorProviderDatabaseName.ContainerControl = this;
            // 
            // errorProviderServerName
            // 
            this.errorProviderServerName.ContainerControl = this;
            // 
            // DSNSelectionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxConfigConnection);
            this.MinimumSize = new System.Drawing.Size(384, 282);
            this.Name = "DSNSelectionPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(384, 282);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.DSNSelectionPage_Validating);
            this.groupBoxConfigConnection.ResumeLayout(false);
            this.groupBoxConfigConnection.PerformLayout();
            this.tableLayoutNewConnection.ResumeLayout(false);
            this.tableLayoutNewConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderDatabaseName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderServerName)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxConfigConnection;
        private System.Windows.Forms.TableLayoutPanel tableLayoutNewConnection;
        private System.Windows.Forms.TextBox textBoxServerName;
        private System.Windows.Forms.TextBox textBoxDatabaseName;
        private System.Windows.Forms.CheckBox checkBoxWindowsAuthentication;
        private System.Windows.Forms.Label labelDatabaseName;
        private System.Windows.Forms.RadioButton radioButtonExistingDatasource;
        private System.Windows.Forms.ComboBox comboBoxDataSource;
        private System.Windows.Forms.RadioButton radioButtonNewConnection;
        private System.Windows.Forms.ErrorProvider errorProviderDatabaseName;
        private System.Windows.Forms.ErrorProvider errorProviderServerName;
    }
}
