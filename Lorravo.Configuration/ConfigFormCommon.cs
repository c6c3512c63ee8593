namespace Lorravo.Configuration
{
    #region Using Directives
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Threading;
    using System.IO;
    using Lorravo.Branding;
    using Lorravo.Resources;

    #endregion


    /// <summary>
    /// Mileto form
    /// </summary>
    public class ConfigFormCommon : Form
    {
        #region Data Members
        /// <summary>
        /// Smallest width, in pixels, kept for the help column. Added to the hidden-help width it
        /// gives the help-mode minimum: 620 + 210 = 830.
        /// </summary>
        private const int _MinimumHelpWidth = 210;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelExpand;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPageHolder;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Button buttonAdvancedWizardToggle;
        private System.Windows.Forms.Panel panelBelowTreeView;
        private System.Windows.Forms.Panel panelTreeView;
        private System.Windows.Forms.TreeView treeViewConfigOptionPages;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.CheckBox checkBoxHelpToggleButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHelp;
        private System.Windows.Forms.WebBrowser webBrowserContextSensativeHelp;
        private System.Windows.Forms.Label labelHelpTitle;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panelButtonContainer;
        private System.Windows.Forms.Label labelHelp;
        private System.Windows.Forms.Button buttonBackHelp;
        private System.Windows.Forms.Button buttonNextHelp;
        private bool _isFormCloseDialogSuppressed;
        private string _ApplicationTitle;
        #endregion

        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigFormCommon));
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelExpand = new System.Windows.Forms.Panel();
            this.tableLayoutPanelPageHolder = new System.Windows.Forms.TableLayoutPanel();
            this.panelButtonContainer = new System.Windows.Forms.Panel();
            this.labelHelp = new System.Windows.Forms.Label();
            this.buttonBackHelp = new System.Windows.Forms.Button();
            this.buttonNextHelp = new System.Windows.Forms.Button();
            this.panelBelowTreeView = new System.Windows.Forms.Panel();
            this.panelTreeView = new System.Windows.Forms.Panel();
            this.treeViewConfigOptionPages = new System.Windows.Forms.TreeView();
            this.tableLayoutPanelHelp = new System.Windows.Forms.TableLayoutPanel();
            this.webBrowserContextSensativeHelp = new System.Windows.Forms.WebBrowser();
            this.labelHelpTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAdvancedWizardToggle = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.checkBoxHelpToggleButton = new System.Windows.Forms.CheckBox();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.panelMain.SuspendLayout();
            this.panelExpand.SuspendLayout();
            this.tableLayoutPanelPageHolder.SuspendLayout();
            this.panelButtonContainer.SuspendLayout();
            this.panelTreeView.SuspendLayout();
            this.tableLayoutPanelHelp.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.AutoSize = true;
            this.panelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMain.Controls.Add(this.panelExpand);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.panelMain.Size = new System.Drawing.Size(830, 250);
            this.panelMain.TabIndex = 6;
            // 
            // panelExpand
            // 
            this.panelExpand.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelExpand.Controls.Add(this.tableLayoutPanelPageHolder);
            this.panelExpand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExpand.Location = new System.Drawing.Point(10, 10);
            this.panelExpand.Margin = new System.Windows.Forms.Padding(0);
            this.panelExpand.Name = "panelExpand";
            this.panelExpand.Padding = new System.Windows.Forms.Padding(5);
            this.panelExpand.Size = new System.Drawing.Size(810, 240);
            this.panelExpand.TabIndex = 26;
            // 
            // tableLayoutPanelPageHolder
            // 
            this.tableLayoutPanelPageHolder.AutoSize = true;
            this.tableLayoutPanelPageHolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelPageHolder.ColumnCount = 3;
            this.tableLayoutPanelPageHolder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 182F));
            this.tableLayoutPanelPageHolder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 398F));
            this.tableLayoutPanelPageHolder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPageHolder.Controls.Add(this.panelButtonContainer, 2, 1);
            this.tableLayoutPanelPageHolder.Controls.Add(this.panelBelowTreeView, 0, 1);
            this.tableLayoutPanelPageHolder.Controls.Add(this.panelTreeView, 0, 0);
            this.tableLayoutPanelPageHolder.Controls.Add(this.tableLayoutPanelHelp, 2, 0);
            this.tableLayoutPanelPageHolder.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanelPageHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPageHolder.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanelPageHolder.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelPageHolder.Name = "tableLayoutPanelPageHolder";
            this.tableLayoutPanelPageHolder.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.tableLayoutPanelPageHolder.RowCount = 2;
            this.tableLayoutPanelPageHolder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPageHolder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPageHolder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelPageHolder.Size = new System.Drawing.Size(800, 230);
            this.tableLayoutPanelPageHolder.TabIndex = 1;
            // 
            // panelButtonContainer
            // 
            this.panelButtonContainer.Controls.Add(this.labelHelp);
            this.panelButtonContainer.Controls.Add(this.buttonBackHelp);
            this.panelButtonContainer.Controls.Add(this.buttonNextHelp);
            this.panelButtonContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtonContainer.Location = new System.Drawing.Point(585, 195);
            this.panelButtonContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtonContainer.Name = "panelButtonContainer";
            this.panelButtonContainer.Size = new System.Drawing.Size(_MinimumHelpWidth, 35);
            this.panelButtonContainer.TabIndex = 31;
            // 
            // labelHelp
            // 
            this.labelHelp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelHelp.AutoSize = true;
            this.labelHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHelp.Location = new System.Drawing.Point(34, 11);
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.Size = new System.Drawing.Size(37, 13);
            this.labelHelp.TabIndex = 5;
            this.labelHelp.Text = "Help:";
            // 
            // buttonBackHelp
            // 
            this.buttonBackHelp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonBackHelp.AutoSize = true;
            this.buttonBackHelp.Enabled = false;
            this.buttonBackHelp.Location = new System.Drawing.Point(77, 3);
            this.buttonBackHelp.Name = "buttonBackHelp";
            this.buttonBackHelp.Size = new System.Drawing.Size(64, 29);
            this.buttonBackHelp.TabIndex = 7;
            this.buttonBackHelp.Text = "< Back";
            this.buttonBackHelp.UseVisualStyleBackColor = true;
            this.buttonBackHelp.Click += new System.EventHandler(this.buttonBackHelp_Click);
            // 
            // buttonNextHelp
            // 
            this.buttonNextHelp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonNextHelp.AutoSize = true;
            this.buttonNextHelp.Enabled = false;
            this.buttonNextHelp.Location = new System.Drawing.Point(143, 3);
            this.buttonNextHelp.Name = "buttonNextHelp";
            this.buttonNextHelp.Size = new System.Drawing.Size(64, 29);
            this.buttonNextHelp.TabIndex = 8;
            this.buttonNextHelp.Text = "Next >";
            this.buttonNextHelp.UseVisualStyleBackColor = true;
            this.buttonNextHelp.Click += new System.EventHandler(this.buttonNextHelp_Click);
            // 
            // panelBelowTreeView
            // 
            this.panelBelowTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBelowTreeView.Location = new System.Drawing.Point(8, 198);
            this.panelBelowTreeView.Name = "panelBelowTreeView";
            this.panelBelowTreeView.Size = new System.Drawing.Size(176, 29);
            this.panelBelowTreeView.TabIndex = 27;
            // 
            // panelTreeView
            // 
            this.panelTreeView.Controls.Add(this.treeViewConfigOptionPages);
            this.panelTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTreeView.Location = new System.Drawing.Point(8, 8);
            this.panelTreeView.Name = "panelTreeView";
            this.panelTreeView.Size = new System.Drawing.Size(176, 184);
            this.panelTreeView.TabIndex = 28;
            // 
            // treeViewConfigOptionPages
            // 
            this.treeViewConfigOptionPages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewConfigOptionPages.BackColor = System.Drawing.SystemColors.Info;
            this.treeViewConfigOptionPages.Location = new System.Drawing.Point(0, 0);
            this.treeViewConfigOptionPages.Margin = new System.Windows.Forms.Padding(2);
            this.treeViewConfigOptionPages.Name = "treeViewConfigOptionPages";
            this.treeViewConfigOptionPages.Size = new System.Drawing.Size(176, 184);
            this.treeViewConfigOptionPages.TabIndex = 0;
            this.treeViewConfigOptionPages.Tag = "";
            this.treeViewConfigOptionPages.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewConfigOptionPages_AfterSelect);
            // 
            // tableLayoutPanelHelp
            // 
            this.tableLayoutPanelHelp.ColumnCount = 1;
            this.tableLayoutPanelHelp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHelp.Controls.Add(this.webBrowserContextSensativeHelp, 0, 1);
            this.tableLayoutPanelHelp.Controls.Add(this.labelHelpTitle, 0, 0);
            this.tableLayoutPanelHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelHelp.Location = new System.Drawing.Point(588, 8);
            this.tableLayoutPanelHelp.Name = "tableLayoutPanelHelp";
            this.tableLayoutPanelHelp.RowCount = 2;
            this.tableLayoutPanelHelp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHelp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHelp.Size = new System.Drawing.Size(204, 184);
            this.tableLayoutPanelHelp.TabIndex = 29;
            this.tableLayoutPanelHelp.Leave += new System.EventHandler(this.tableLayoutPanelHelp_Leave);
            this.tableLayoutPanelHelp.Enter += new System.EventHandler(this.tableLayoutPanelHelp_Enter);
            // 
            // webBrowserContextSensativeHelp
            // 
            this.webBrowserContextSensativeHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserContextSensativeHelp.Location = new System.Drawing.Point(3, 16);
            this.webBrowserContextSensativeHelp.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserContextSensativeHelp.Name = "webBrowserContextSensativeHelp";
            this.webBrowserContextSensativeHelp.Size = new System.Drawing.Size(198, 165);
            this.webBrowserContextSensativeHelp.TabIndex = 8;
            this.webBrowserContextSensativeHelp.TabStop = false;
            this.webBrowserContextSensativeHelp.Visible = false;
            this.webBrowserContextSensativeHelp.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.webBrowserContextSensativeHelp_PreviewKeyDown);
            this.webBrowserContextSensativeHelp.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowserContextSensativeHelp_Navigated);
            // 
            // labelHelpTitle
            // 
            this.labelHelpTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHelpTitle.AutoSize = true;
            this.labelHelpTitle.Location = new System.Drawing.Point(89, 0);
            this.labelHelpTitle.Name = "labelHelpTitle";
            this.labelHelpTitle.Size = new System.Drawing.Size(112, 13);
            this.labelHelpTitle.TabIndex = 0;
            this.labelHelpTitle.Text = "Press F1 to enter Help";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.buttonAdvancedWizardToggle, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonBack, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonNext, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonCancel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonApply, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxHelpToggleButton, 5, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(191, 195);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(394, 35);
            this.tableLayoutPanel2.TabIndex = 30;
            // 
            // buttonAdvancedWizardToggle
            // 
            this.buttonAdvancedWizardToggle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonAdvancedWizardToggle.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.buttonAdvancedWizardToggle.Location = new System.Drawing.Point(2, 3);
            this.buttonAdvancedWizardToggle.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.buttonAdvancedWizardToggle.Name = "buttonAdvancedWizardToggle";
            this.buttonAdvancedWizardToggle.Size = new System.Drawing.Size(64, 29);
            this.buttonAdvancedWizardToggle.TabIndex = 1;
            this.buttonAdvancedWizardToggle.Text = "Advanced";
            this.buttonAdvancedWizardToggle.UseVisualStyleBackColor = true;
            this.buttonAdvancedWizardToggle.Visible = false;
            this.buttonAdvancedWizardToggle.Click += new System.EventHandler(this.buttonAdvancedWizardToggle_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonBack.Enabled = false;
            this.buttonBack.Location = new System.Drawing.Point(194, 3);
            this.buttonBack.Margin = new System.Windows.Forms.Padding(0);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(64, 29);
            this.buttonBack.TabIndex = 4;
            this.buttonBack.Text = "< Back";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonNext.Location = new System.Drawing.Point(258, 3);
            this.buttonNext.Margin = new System.Windows.Forms.Padding(0);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(64, 29);
            this.buttonNext.TabIndex = 5;
            this.buttonNext.Text = "Next >";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(66, 3);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(64, 29);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(130, 3);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(0);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(64, 29);
            this.buttonApply.TabIndex = 3;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Visible = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // checkBoxHelpToggleButton
            // 
            this.checkBoxHelpToggleButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.checkBoxHelpToggleButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxHelpToggleButton.Location = new System.Drawing.Point(322, 3);
            this.checkBoxHelpToggleButton.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.checkBoxHelpToggleButton.Name = "checkBoxHelpToggleButton";
            this.checkBoxHelpToggleButton.Size = new System.Drawing.Size(64, 29);
            this.checkBoxHelpToggleButton.TabIndex = 6;
            this.checkBoxHelpToggleButton.Text = "Help";
            this.checkBoxHelpToggleButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxHelpToggleButton.UseVisualStyleBackColor = true;
            this.checkBoxHelpToggleButton.Checked = true;
            this.checkBoxHelpToggleButton.CheckedChanged += new System.EventHandler(this.checkBoxHelpToggleButton_CheckedChanged);
            this.checkBoxHelpToggleButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checkBoxHelpToggleButton_KeyDown);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "C:\\Source Code\\DPSource\\Language Resources\\Help Files\\Intuition 1000\\ENG\\Console_He" +
                "lp.chm";
            // 
            // ConfigFormCommon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Not AutoSize: Mono then lays the docked panels out at their own size, not the form's.
            this.AutoSize = false;
            this.ClientSize = new System.Drawing.Size(830, 250);
            this.Controls.Add(this.panelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigFormCommon";
            this.Text = "ConfigFormCommon";
            this.Load += new System.EventHandler(this.ConfigFormCommon_Load);
            this.ResizeBegin += new System.EventHandler(this.ConfigFormCommon_ResizeBegin);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigFormCommon_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConfigFormCommon_KeyDown);
            this.ResizeEnd += new System.EventHandler(this.ConfigFormCommon_ResizeEnd);
            this.panelMain.ResumeLayout(false);
            this.panelExpand.ResumeLayout(false);
            this.panelExpand.PerformLayout();
            this.tableLayoutPanelPageHolder.ResumeLayout(false);
            this.panelButtonContainer.ResumeLayout(false);
            this.panelButtonContainer.PerformLayout();
            this.panelTreeView.ResumeLayout(false);
            this.tableLayoutPanelHelp.ResumeLayout(false);
            this.tableLayoutPanelHelp.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Properties
        /// <summary>
        /// The application title is a property 
        /// that returns the product name from a 
        /// product branding class.  
        /// </summary>
        public string ApplicationTitle
        {
            get
            {
                // A title given to the setter is returned as it is. Otherwise the title is the
                // branding product name, or the fallback when that name is null or empty.
                if (!string.IsNullOrEmpty(_ApplicationTitle))
                    return _ApplicationTitle;
                if (_branding.ProductName == "" || _branding.ProductName == null)
                {
                    _ApplicationTitle = "Lorravo";
                }
                else
                {
                    _ApplicationTitle = _branding.ProductName;
                }
                return (_ApplicationTitle);
            }
            set
            {
                _ApplicationTitle = value;
            }
        }
        /// <summary>
        /// CurrentPage is a read/write property
        /// that can be utilized to get and set the 
        /// current page in the configurator.
        /// </summary>
        public IConfigPage CurrentPage
        {
            get
            {
                return (_currentPage);
            }
            set
            {
                _currentPage = value;
            }
        }
        /// <summary>
        /// CurrentOptionsCatagoryIndex is a read/write property
        /// that can be utilized to get and set the 
        /// current Index of the options catagory in the configurator.
        /// </summary>
        public int CurrentOptionsCatagoryIndex
        {
            get
            {
                return (_currentOptionsCatagoryIndex);
            }
            set
            {
                _currentOptionsCatagoryIndex = value;
            }
        }
        /// <summary>
        /// CurrentOptionsPageIndex is a read/write property
        /// that can be utilized to get and set the 
        /// current index of the page in the configurator.
        /// </summary>
        public int CurrentOptionsPageIndex
        {
            get
            {
                return (_currentOptionsPageIndex);
            }
            set
            {
                _currentOptionsPageIndex = value;
            }
        }
        /// <summary>
        /// Help_CHM_FileName is a read/write property
        /// that can be utilized to get and set the 
        /// current help file if this .NET application 
        /// was developed to use context sensative help files
        /// in the *.chm format.
        /// </summary>
        public string Help_CHM_FileName
        {
            get
            {
                return (_help_CHM_FileName);
            }
            set
            {
                _help_CHM_FileName = value;
            }
        }
        /// <summary>
        /// HelpTopic_HTM_URL_FileName is a read/write property
        /// that can be utilized to get and set the 
        /// current help topic if this .NET application 
        /// was developed to use context sensative help files
        /// in the *.chm format.
        /// </summary>
        public string HelpTopic_HTM_URL_FileName
        {
            get
            {
                return (_helpTopic_HTM_URL_FileName);
            }
            set
            {
                _helpTopic_HTM_URL_FileName = value;
            }
        }
        /// <summary>
        /// ConfigType is a read/write property
        /// that can be utilized to get and set the 
        /// current configuration type - either Advanced or Wizard.
        /// </summary>
        public ConfigTypes ConfigType
        {
            get
            {
                return (_configType);
            }
            set
            {
                _configType = value;
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Forces ConfigFormCommon to fit its contents when shown.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void ConfigFormCommon_Load(object sender, EventArgs e)
        {
            // Applies the same size limits as after a resize, once, before the first display.
            CorrectWindowSizes();
        }

        /// <summary>
        /// Lets the user quickly move to the help panel via F1 key.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void ConfigFormCommon_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                webBrowserContextSensativeHelp.Focus();
            }
        }

        /// <summary>
        /// Lets the user quickly move to the configurations panel via Escape key.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void webBrowserContextSensativeHelp_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape moves focus to the next tab stop after the browser, wrapping round. The
                // browser has TabStop off, so F1 is the way into it.
                SelectNextControl(webBrowserContextSensativeHelp, true, true, true, true);
            }
            else if (e.KeyCode == Keys.F1)
            {
                webBrowserContextSensativeHelp.Focus();
            }
        }

        /// <summary>
        /// Resets the text on a label.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void tableLayoutPanelHelp_Leave(object sender, EventArgs e)
        {
            labelHelpTitle.Text = "Press F1 to enter Help";
        }

        /// <summary>
        /// Resets the text on a label.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void tableLayoutPanelHelp_Enter(object sender, EventArgs e)
        {
            labelHelpTitle.Text = "Press Escape to exit Help";
        }

        /// <summary>
        /// Enables the help panel to be triggered by presses of the Return key.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void checkBoxHelpToggleButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Each change of Checked raises CheckedChanged, which calls ToggleHelp.
                if (checkBoxHelpToggleButton.Checked == true)
                {
                    checkBoxHelpToggleButton.Checked = false;
                }
                else
                {
                    checkBoxHelpToggleButton.Checked = true;
                }
            }
        }

        #endregion

        #region Private Variables
        private List<IConfigurable> _configurableItems;
        private Branding _branding = new Branding();
        private Panel panelOptionsPages;
        private IConfigPage _currentPage;
        private int _currentOptionsCatagoryIndex;
        private int _currentOptionsPageIndex;
        private string _help_CHM_FileName;
        private string _helpTopic_HTM_URL_FileName;
        private ConfigTypes _configType;
        private int _currentOptionPageIndex;
        private bool _helpIsOn = true;
        private int LastHelpPanelWidth;
        private int _previousHeight;
        private int _newHeight;
        private int _minimumHeight;
        private int _formWidth_HelpHidden;
        private int _previousTreeViewWidth;
        private int _minimumWidthInHelpMode;
        private int _previousLeftPosition;
        private int _previousWidth;
        private int _minimumWidthOptionPageOnlyInWizardMode;
        private int _minimumWidthOptionPageWithHelpInWizardMode;
        private bool _preventFormClosing;
        #endregion

        #region Public Constructors
        /// <summary>
        /// Constructor for the Mileto form.  Ensures that all
        /// settings and the options for the first page are setup properly.
        /// </summary>
        /// <param name="configType">The type of configuration item this currently is (Advanced or Wizard)</param>
        /// <param name="configItems">The configuration items</param>
        public ConfigFormCommon(ConfigTypes configType, List<IConfigurable> configItems)
        {
            InitializeComponent();
            // Read before any resize can change column 0. It is 182 with the designer's column
            // width.
            _previousTreeViewWidth = Convert.ToInt16(tableLayoutPanelPageHolder.ColumnStyles[0].Width);
            // Must run after InitializeComponent, since it reads the column widths and paddings.
            // With the designer values: 182 + 398 + 10*2 + 5*2 + 5*2 = 620.
            SetFormWidth_HelpHidden();
            // 620 + 210 = 830 with the designer values.
            _minimumWidthInHelpMode = _formWidth_HelpHidden + _MinimumHelpWidth;
            // The form starts at the width without the help column, although _helpIsOn starts
            // true.
            this.Width = _formWidth_HelpHidden;
            // Set before setupConfigFormCommon, whose page filter reads ConfigType.
            _configType = configType;

            _configurableItems = configItems;

            setupConfigFormCommon();

            // Captured after setup, because adding pages can grow Height. This height becomes the
            // floor that CorrectWindowSizes enforces.
            _previousHeight = this.Height;
            _previousWidth = this.Width;
            _newHeight = this.Height;
            _minimumHeight = this.Height;
            _previousLeftPosition = this.Left;
            // Option page column plus paddings: 398 + 20 + 10 + 10 = 438. The tree column is left
            // out because it has zero width in wizard mode.
            _minimumWidthOptionPageOnlyInWizardMode = Convert.ToInt16(tableLayoutPanelPageHolder.ColumnStyles[1].Width
                    + panelMain.Padding.Left * 2 + tableLayoutPanelPageHolder.Padding.Left * 2 + panelExpand.Padding.Left * 2);
            // 438 + 210 = 648.
            _minimumWidthOptionPageWithHelpInWizardMode = Convert.ToInt16(_minimumWidthOptionPageOnlyInWizardMode
                + _MinimumHelpWidth);
            // Lets ConfigFormCommon_KeyDown see F1 while a child control has focus.
            this.KeyPreview = true;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sets up the form with the existing configuration items.
        /// </summary>
        private void setupConfigFormCommon()
        {
            panelOptionsPages = new Panel();
            this.panelOptionsPages.Dock = DockStyle.Fill;
            this.tableLayoutPanelPageHolder.Controls.Add(this.panelOptionsPages, 1, 0);
            panelOptionsPages.Show();

            AddConfigItemsToConfigFormCommon();
        }

        /// <summary>
        /// Adds the configuration items to Lorravo.
        /// </summary>
        private void AddConfigItemsToConfigFormCommon()
        {
            int index = 0;
            treeViewConfigOptionPages.Nodes.Clear();

            foreach (IConfigurable ci in _configurableItems)
            {
                // index follows the foreach position, so this is the same item as ci.
                TreeNode tn = treeViewConfigOptionPages.Nodes.Add(_configurableItems[index].PluginName);
                // A top-level tag holds the plug-in's position in _configurableItems. A child tag
                // holds the page's position among that plug-in's included pages. ChangeOptionPage
                // parses both tags back to find the page, so they must stay numeric strings.
                tn.Tag = Convert.ToString(index);
                int i = 0;
                foreach (IConfigPage cp in ci.ConfigurationPages)
                {
                    // This filter is repeated in HideAllOptionPages and ChangeOptionPage, and it
                    // decides which pages get a node and a control. All three must use the same
                    // test on the same mode, because a page's control index in panelOptionsPages
                    // is its position in this filtered walk. Example: pages A (Both), B (Advanced)
                    // and C (Both) give wizard controls 0 and 1 for A and C, with child tags 0 and
                    // 1.
                    if (((cp.ConfigType == ConfigTypes.Both) || (cp.ConfigType == ConfigType)))
                    {
                        AddPageToConfigFormCommon(cp);
                        tn.Nodes.Add(cp.DisplayName);
                        cp.OnOptionPageChangeSettings += HandleOnOptionPageChangeSettings;
                        // i counts only added children, so it is the index of the node just added.
                        tn.Nodes[i].Tag = Convert.ToString(i);
                        i++;

                        // Adjust form height to make smaller controls fit with bigger ones
                        if (cp.ConfigFormCommonUserCtrl.Height > treeViewConfigOptionPages.Height)
                        {
                            // Grows the form by the page's extra height. For example, a 300-pixel
                            // page against a 184-pixel tree adds 116 pixels.
                            this.Height = this.Height + (cp.ConfigFormCommonUserCtrl.Height - treeViewConfigOptionPages.Height);
                        }
                    }
                }
                treeViewConfigOptionPages.ExpandAll();
                index++;
            }

            ActiveControl = this.treeViewConfigOptionPages;
            treeViewConfigOptionPages.CollapseAll();

            if (treeViewConfigOptionPages.Nodes[0] != null)
            {
                if (treeViewConfigOptionPages.Nodes[0].Nodes[0] != null)
                {
                    // Setting SelectedNode raises AfterSelect, which shows the first page, loads
                    // its help and sets the title.
                    treeViewConfigOptionPages.SelectedNode = treeViewConfigOptionPages.Nodes[0].Nodes[0];
                }
            }
            else
            {
                MessageBox.Show("No node available", ApplicationTitle + " - Configuration - " + _configType);
            }
        }

        /// <summary>
        /// This loads a configuration page into ConfigFormCommon.
        /// </summary>
        /// <param name="configPage">configPage that is to be added</param>
        public void AddPageToConfigFormCommon(IConfigPage configPage)
        {
            Panel panelOptionsPage = new Panel();

            // Every page control is docked Fill in the same panel, and only visibility decides
            // which one is seen. The add order defines the control index used by
            // HideAllOptionPages and ChangeOptionPage.
            this.panelOptionsPages.Controls.Add(configPage.ConfigFormCommonUserCtrl);
            configPage.ConfigFormCommonUserCtrl.Dock = DockStyle.Fill;
            configPage.ConfigFormCommonUserCtrl.BackColor = Color.FromKnownColor(KnownColor.Control);
        }

        /// <summary>
        /// Switches the display of the options from wizard mode to advanced mode and vice-versa
        /// </summary>
        private void SwitchDisplay()
        {
            if (_configType == ConfigTypes.Advanced)
            {
                _configType = ConfigTypes.Wizard;
                if (!_helpIsOn)
                {
                    // Setting Checked raises CheckedChanged, and so calls ToggleHelp, only when
                    // the value changes.
                    checkBoxHelpToggleButton.Checked = true;
                }
            }
            else
            {
                _configType = ConfigTypes.Advanced;
            }
            // The old panel is removed and a new one is built, with pages filtered for the new
            // mode. _configType must already hold the new mode at this point.
            tableLayoutPanelPageHolder.Controls.Remove(panelOptionsPages);
            setupConfigFormCommon();
        }

        /// <summary>
        /// Correct the states of the forms, depending upon the 
        /// current state of the configurator.
        /// </summary>
        private void CorrectStatesOfDisplayableControlls()
        {
            if (_configType == ConfigTypes.Wizard)
            {
                treeViewConfigOptionPages.BackColor = this.tableLayoutPanelPageHolder.BackColor;
                treeViewConfigOptionPages.Visible = false;
                // Zero width collapses the tree column. Advanced mode restores
                // _previousTreeViewWidth, which a left-edge drag may have changed.
                tableLayoutPanelPageHolder.ColumnStyles[0].Width = 0;
                buttonAdvancedWizardToggle.Text = "Advanced";
                buttonApply.Enabled = false;
                buttonApply.Visible = false;
            }
            else
            {
                treeViewConfigOptionPages.BackColor = SystemColors.Info;
                treeViewConfigOptionPages.Visible = true;
                tableLayoutPanelPageHolder.ColumnStyles[0].Width = _previousTreeViewWidth;
                buttonAdvancedWizardToggle.Text = "Wizard";
                buttonApply.Visible = true;
            }

            // Requires a selected node, since SelectedNode is used below without a null check.
            if (treeViewConfigOptionPages.SelectedNode.PrevNode != null)
            {
                treeViewConfigOptionPages.SelectedNode.PrevNode.Collapse();
            }
            if (treeViewConfigOptionPages.SelectedNode.NextNode != null)
            {
                treeViewConfigOptionPages.SelectedNode.NextNode.Collapse();
            }

            if (treeViewConfigOptionPages.SelectedNode.Parent != null)
            {
                // Back is disabled only on the first page of the first group.
                if ((treeViewConfigOptionPages.SelectedNode.Parent.Index == 0) && (treeViewConfigOptionPages.SelectedNode.Index == 0))
                {
                    buttonBack.Enabled = false;
                }
                else
                {
                    buttonBack.Enabled = true;
                }
            }
            else
            {
                buttonBack.Enabled = false;
            }

            try
            {
                // Next stays enabled except on the last page. There, wizard mode turns it into
                // Finish and advanced mode disables it.
                if (NotVeryLastNode())
                {
                    buttonNext.Enabled = true;
                    buttonNext.Text = "Next >";
                }
                else if (_configType == ConfigTypes.Wizard)
                {
                    buttonNext.Text = "Finish";
                    buttonNext.Enabled = true;
                }
                else
                {
                    buttonNext.Enabled = false;
                }
            }
            catch
            {
                // Any exception while inspecting the selection leaves Next disabled.
                buttonNext.Enabled = false;
            }
        }

        /// <summary>
        /// Enables or disables the help buttons in the help browser.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void webBrowserContextSensativeHelp_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Keeps the help Back and Next buttons in step with the browser history after each
            // navigation.
            if (webBrowserContextSensativeHelp.CanGoForward)
            {
                buttonNextHelp.Enabled = true;
            }
            else
            {
                buttonNextHelp.Enabled = false;
            }

            if (webBrowserContextSensativeHelp.CanGoBack)
            {
                buttonBackHelp.Enabled = true;
            }
            else
            {
                buttonBackHelp.Enabled = false;
            }
        }

        /// <summary>
        /// Updates the title of Lorravo while the application is running.
        /// </summary>
        private void UpdateFormTitle()
        {
            if (_configType == ConfigTypes.Wizard)
            {
                // m is the number of pages included in the current mode, e.g. "Item 4 of 7".
                Text = ApplicationTitle + " - Configuration - " + _configType + " - " + treeViewConfigOptionPages.SelectedNode.Text +
                    " - Item " + _currentOptionPageIndex.ToString() + " of " + panelOptionsPages.Controls.Count.ToString();
            }
            else
            {
                Text = ApplicationTitle + " - Configuration - " + _configType + " - " + treeViewConfigOptionPages.SelectedNode.Text;
            }
        }

        /// <summary>
        /// Hide all option pages.
        /// </summary>
        private void HideAllOptionPages()
        {
            int index = 0;
            foreach (IConfigurable ci in _configurableItems)
            {
                foreach (IConfigPage cp in ci.ConfigurationPages)
                {
                    if (((cp.ConfigType == ConfigTypes.Both) || (cp.ConfigType == ConfigType)))
                    {
                        // Relies on the controls being in the filtered order. The number of pages
                        // walked here must not exceed panelOptionsPages.Controls.Count.
                        this.panelOptionsPages.Controls[index].Visible = false;
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// Toggle the help on and off.
        /// </summary>
        private void ToggleHelp()
        {
            if (!_helpIsOn)
            {
                _helpIsOn = true;
                buttonNextHelp.Visible = true;
                buttonBackHelp.Visible = true;
                labelHelp.Visible = true;

                // LastHelpPanelWidth stays zero until help has been hidden once. Until then the
                // form stretches to the right edge of the primary screen instead.
                if (LastHelpPanelWidth > 0)
                {
                    this.Width = _formWidth_HelpHidden + LastHelpPanelWidth;
                }
                else
                {
                    this.Width = Screen.PrimaryScreen.Bounds.Width - this.Left;
                }

                // Loads the current page's topic, since navigation while help was off loaded
                // nothing.
                DisplayCurrentHelp();
            }
            else
            {
                // Remembers the help part of the width, e.g. 900 - 620 = 280, so switching help
                // back on restores it.
                LastHelpPanelWidth = this.Width - _formWidth_HelpHidden;
                _helpIsOn = false;
                buttonNextHelp.Visible = false;
                buttonBackHelp.Visible = false;
                labelHelp.Visible = false;
                webBrowserContextSensativeHelp.Stop();
                webBrowserContextSensativeHelp.Hide();

                if (_configType == ConfigTypes.Wizard)
                {
                    // In wizard mode the tree column has zero width, so its width is taken off as
                    // well.
                    this.Width = _formWidth_HelpHidden - _previousTreeViewWidth;
                }
                else
                {
                    this.Width = _formWidth_HelpHidden;
                }
            }
        }


        /// <summary>
        /// Looks under the executable's folder in Resources\&lt;language&gt;\Help files. It tries
        /// the current culture's three-letter Windows language name first (for example ENU for
        /// en-US), then Default, then ENG. If none exists, it returns null and shows a notice in
        /// the help title.
        /// </summary>
        private string RegionalHelpFile(string strHelpFileName)
        {
            String LocalLanguage = "Resources\\" + Thread.CurrentThread.CurrentCulture.ThreeLetterWindowsLanguageName + "\\Help files\\"
                + strHelpFileName;
            String AssemblyLocation = Path.GetDirectoryName(Application.ExecutablePath);

            if (File.Exists(AssemblyLocation + "\\" + LocalLanguage))
            {
                return AssemblyLocation + "\\" + LocalLanguage;
            }
            else
            {
                // if the local language file is not found, use the default language instead
                LocalLanguage = "Resources\\Default\\Help files\\" + strHelpFileName;
                if (File.Exists(AssemblyLocation + "\\" + LocalLanguage))
                {
                    return AssemblyLocation + "\\" + LocalLanguage;
                }
                else
                {
                    // if the file is found in neither the local language directory nor the 
                    // default language directory then use the ENG file
                    LocalLanguage = "Resources\\ENG\\Help files\\" + strHelpFileName;
                    if (File.Exists(AssemblyLocation + "\\" + LocalLanguage))
                    {
                        return AssemblyLocation + "\\" + LocalLanguage;
                    }
                    else
                    {
                        labelHelpTitle.Text = "No help is currently available";
                        labelHelpTitle.Visible = true;
                        return null;
                    }
                }
            }
        }


        /// <summary>
        /// Display help panel if it is activated.
        /// </summary>
        private void DisplayCurrentHelp()
        {
            // Nothing is loaded while help is off.
            if (_helpIsOn)
            {
                // The resolved path replaces HelpNamespace on every call. A null value means no
                // help file was found.
                helpProvider.HelpNamespace = RegionalHelpFile(Help_CHM_FileName);

                if (helpProvider.HelpNamespace != null)
                {
                    // The mk:@MSITStore: form addresses a topic inside a compiled help file: the
                    // .chm path, then "::/", then the topic file within it.
                    webBrowserContextSensativeHelp.Navigate("mk:@MSITStore:" + helpProvider.HelpNamespace + "::/" + HelpTopic_HTM_URL_FileName);

                    if (!webBrowserContextSensativeHelp.Visible)
                    {
                        webBrowserContextSensativeHelp.Show();
                    }
                }
            }
        }


        /// <summary>
        /// This button toggles back and forth between "wizard" and "Advanced" mode
        /// switching from "Wizard" to "Advanced" toggles all still available
        /// options in lorravo as a tree - the node tree view is 
        /// always stored in memory and Hide() and Show() are called when
        /// switching from "Wizard" to "Advanced" mode to keep the logic simpler.
        /// This button is hidden, but still available.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void buttonAdvancedWizardToggle_Click(object sender, EventArgs e)
        {
            _preventFormClosing = true;
            Hide();
            SwitchDisplay();

            if (_configType == ConfigTypes.Wizard)
            {
                // The tree column sits on the left. Moving the left edge by its width (182 pixels
                // by default) keeps the option page in the same place on screen.
                Left = Left + _previousTreeViewWidth;
                Width = Width - _previousTreeViewWidth;
            }
            else
            {
                Left = Left - _previousTreeViewWidth;
                Width = Width + _previousTreeViewWidth;
            }

            if (treeViewConfigOptionPages.Nodes[0] != null)
            {
                if (treeViewConfigOptionPages.Nodes[0].Nodes[0] != null)
                {
                    // Clearing the nodes during the rebuild dropped the old selection, so the
                    // first page is selected again.
                    treeViewConfigOptionPages.SelectedNode = treeViewConfigOptionPages.Nodes[0].Nodes[0];
                }
            }
            else
            {
                MessageBox.Show("No node available", ApplicationTitle + " - Configuration - " + _configType);
            }

            CorrectStatesOfDisplayableControlls();
            Show();
        }

        /// <summary>
        /// Back button goes back a page or two - several pages are skipped if their option types don't match the configuration type.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            // Steps back over pages whose IsAnAvailableOption is false. Each step changes
            // SelectedNode, which raises AfterSelect. ChangeOptionPage then updates CurrentPage
            // for the loop test. The loop ends on the first page, where Back is disabled, whether
            // or not that page is available.
            do
            {
                GoToPrevNode();
                ChangeOptionPage(false);
            } while (!CurrentPage.IsAnAvailableOption && buttonBack.Enabled);
        }

        /// <summary>
        /// Goes to the next page(s).
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            // The button text acts as the mode switch. CorrectStatesOfDisplayableControlls sets
            // "Finish" only on the last node in wizard mode, so the two strings must stay
            // identical.
            if (buttonNext.Text != "Finish")
            {
                // Stops at the first page whose IsAnAvailableOption is true. If none remains, the
                // loop ends on the last node, whether or not that page is available.
                do 
                {
                    GoToNextNode();
                    ChangeOptionPage(false);
                    if (CurrentPage.IsAnAvailableOption)
                    {
                        return;
                    }
                } while (NotVeryLastNode());
            }
            else
            {
                // Cleared so that the close following a confirmed save goes through. On No, Save
                // sets it again and the form stays open.
                _preventFormClosing = false;
                Save();
            }
        }

        /// <summary>
        /// Toggles the help using clicks.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ToggleHelp();
        }

        /// <summary>
        /// Click handler of the cancel button; the button's dialog result closes the form.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles the help using checkbox.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void checkBoxHelpToggleButton_CheckedChanged(object sender, EventArgs e)
        {
            ToggleHelp();
        }

        /// <summary>
        /// Go back in the help form.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void buttonBackHelp_Click(object sender, EventArgs e)
        {
            webBrowserContextSensativeHelp.GoBack();
        }

        /// <summary>
        /// Go forward in the help browser.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void buttonNextHelp_Click(object sender, EventArgs e)
        {
            webBrowserContextSensativeHelp.GoForward();
        }

        /// <summary>
        /// Returns true if the selected node is its own first child node.
        /// </summary>
        /// <returns>true if the selected node equals its first child node</returns>
        private bool NotFirstNodeInGroup()
        {
            return (treeViewConfigOptionPages.SelectedNode == treeViewConfigOptionPages.SelectedNode.FirstNode);
        }

        /// <summary>
        /// Returns true if this node is not the last node in the group.
        /// </summary>
        /// <returns>true if a page(s) a node that should be opened via next button or next keyboard arrow</returns>
        private bool NotLastNodeInGroup()
        {
            return (treeViewConfigOptionPages.SelectedNode.NextNode != null);
        }

        /// <summary>
        /// Returns true if this is not the very first node.
        /// </summary>
        /// <returns>true if this is not the very first node</returns>
        private bool NotVeryFirstNode()
        {
            return !(treeViewConfigOptionPages.SelectedNode.Level == 0 && treeViewConfigOptionPages.SelectedNode.Index == 0);
        }

        /// <summary>
        /// Returns true if this is not the very last node.
        /// </summary>
        /// <returns>true if this is not the very last node</returns>
        private bool NotVeryLastNode()
        {
            // A group heading always counts as not last. A page is last only when both it and its
            // group are last.
            if (treeViewConfigOptionPages.SelectedNode.Parent != null)
            {
                return !(treeViewConfigOptionPages.SelectedNode.NextNode == null && treeViewConfigOptionPages.SelectedNode.Parent.NextNode == null);
            }
            return true;
        }

        /// <summary>
        /// Decides if it is OK to select the previous node or not.
        /// </summary>
        /// <returns>True if this is a page that should be opened via back button or back 
        /// keyboard arrow false if it shouldn't</returns>
        private bool GoToPrevNode()
        {
            // From the first page of any group but the first, moves to the last page of the
            // previous group. Parent is dereferenced when there is no previous sibling, so a page
            // node must be selected.
            ActiveControl = this.treeViewConfigOptionPages;
            // If at the first page in a group go to the last node in "Parent.PrevNode.Node"
            if (!SelectPrevNode())
            {
                // if this configuration page is a group heading go to the previous group, 
                // but not the grouping heading for the group
                if (treeViewConfigOptionPages.SelectedNode.Parent.Index != 0)
                {
                    // Group Heading
                    SelectParentNode();
                    SelectPrevNode();
                    if (SelectChildNode())
                    {
                        SelectLastNodeInGroup();
                    }
                    CheckThatCatagoryIsNotSelected();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Decides if it is OK to select the next node or not.
        /// </summary>
        /// <returns>True if this is a page that should be opened via Next button or Next 
        /// keyboard arrow or Enter key false if it shouldn't</returns>
        private bool GoToNextNode()
        {
            // From a group heading, moves to its first page. From the last page of a group, moves
            // to the first page of the next group.
            ActiveControl = this.treeViewConfigOptionPages;
            // If at the last page in a group go to .Parent.NextNode (the group heading)
            if (NotVeryLastNode())
            {
                if (treeViewConfigOptionPages.SelectedNode.Nodes.Count > 0)
                {
                    SelectChildNode();
                }

                else if (!SelectNextNode())
                {
                    if (NotVeryLastNode())
                    {
                        SelectParentNode();
                        SelectNextNode();
                        SelectChildNode();                       
                    }
                }

                CheckThatCatagoryIsNotSelected();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Selects the child node from the currently selected node if there is a child.
        /// </summary>
        /// <returns>true if the child is successfully selected</returns>
        private bool SelectChildNode()
        {
            if (treeViewConfigOptionPages.SelectedNode.Nodes.Count > 0)
            {
                treeViewConfigOptionPages.SelectedNode = treeViewConfigOptionPages.SelectedNode.Nodes[0];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Selects the parent node from the currently selected node if there is a parent.
        /// </summary>
        /// <returns>true if the parent is successfully selected</returns>
        private bool SelectParentNode()
        {
            if (treeViewConfigOptionPages.SelectedNode.Parent != null)
            {
                treeViewConfigOptionPages.SelectedNode = treeViewConfigOptionPages.SelectedNode.Parent;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Selects the previous node from the currently selected node if there is a previous node.
        /// </summary>
        /// <returns>true if the previous is successfully selected</returns>
        private bool SelectPrevNode()
        {
            if (treeViewConfigOptionPages.SelectedNode.PrevNode != null)
            {
                treeViewConfigOptionPages.SelectedNode = treeViewConfigOptionPages.SelectedNode.PrevNode;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Selects the next node from the currently selected node if there is a next node.
        /// </summary>
        /// <returns>true if the next is successfully selected</returns>
        private bool SelectNextNode()
        {
            if (treeViewConfigOptionPages.SelectedNode.NextNode != null)
            {
                treeViewConfigOptionPages.SelectedNode = treeViewConfigOptionPages.SelectedNode.NextNode;
                return true;
            }
            return false;
        }


        /// <summary>
        /// Selects the last node from the currently selected node if there is a last node in the group .NextNode.
        /// </summary>
        /// <returns>true if the last node in the group is successfully selected</returns>
        private bool SelectLastNodeInGroup()
        {
            // Returns false when already on the last node, leaving the selection unchanged.
            if (NotLastNodeInGroup())
            {
                while (treeViewConfigOptionPages.SelectedNode.NextNode != null)
                {
                    treeViewConfigOptionPages.SelectedNode = treeViewConfigOptionPages.SelectedNode.NextNode;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keep selecting children until the current node is not at a catagory.
        /// </summary>
        private void CheckThatCatagoryIsNotSelected()
        {
            while (treeViewConfigOptionPages.SelectedNode.Tag == null)
            {
                if (!SelectChildNode())
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Changes the currently visible configuration page based upon the selected node.
        /// </summary>
        /// <param name="CanSelectCatagory"> If the user can select a catagory it equals true, otherwise it is false.</param>
        private void ChangeOptionPage(bool CanSelectCatagory)
        {
            HideAllOptionPages();

            // index counts included pages across all plug-ins, in the order they were added to
            // panelOptionsPages. Example: if plug-in 0 has two included pages, page tag 1 of
            // plug-in 1 is control 3 and the title shows "Item 4".
            int index = 0;
            // A group heading has no parent. Selecting one leaves every page hidden and keeps the
            // previous CurrentPage and help topic.
            if (treeViewConfigOptionPages.SelectedNode.Parent != null)
            {
                CurrentOptionsCatagoryIndex = Convert.ToInt32(treeViewConfigOptionPages.SelectedNode.Parent.Tag.ToString());
                CurrentOptionsPageIndex = Convert.ToInt32(treeViewConfigOptionPages.SelectedNode.Tag.ToString());

                int catagory = 0;
                foreach (IConfigurable ci in _configurableItems)
                {
                    int page = 0;
                    foreach (IConfigPage cp in ci.ConfigurationPages)
                    {
                        if (((cp.ConfigType == ConfigTypes.Both) || (cp.ConfigType == ConfigType)))
                        {
                            if ((CurrentOptionsCatagoryIndex == catagory) && (CurrentOptionsPageIndex == page))
                            {
                                Help_CHM_FileName = cp.Help_CHM_FileName;
                                HelpTopic_HTM_URL_FileName = cp.HelpTopic_HTM_URL_FileName;
                                _currentPage = cp;
                                // Stored one-based for the "Item n of m" title.
                                _currentOptionPageIndex = index + 1;
                                panelOptionsPages.Controls[index].Show();
                            }
                            page++;
                            index++;
                        }
                    }
                    catagory++;
                }
            }

            if (!CanSelectCatagory)
            {
                CheckThatCatagoryIsNotSelected();
            }
            DisplayCurrentHelp();
            CorrectStatesOfDisplayableControlls();
        }

        /// <summary>
        /// Make all nodes black.
        /// </summary>
        private void MakeAllNodesHaveBlackText()
        {
            foreach (TreeNode tn in treeViewConfigOptionPages.Nodes)
            {
                tn.ForeColor = Color.Black;
                foreach (TreeNode tnNestedNode in treeViewConfigOptionPages.Nodes[tn.Index].Nodes)
                {
                    tnNestedNode.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Handles when a node is selected.
        /// </summary>
        /// <param name="sender">the tree view currently selected</param>
        /// <param name="e">N/A</param>
        private void treeViewConfigOptionPages_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ChangeOptionPage(true);
            UpdateFormTitle();
            MakeAllNodesHaveBlackText();
            treeViewConfigOptionPages.SelectedNode.ForeColor = Color.Blue;
        }

        /// <summary>
        /// Sets up the width for display with hidden help.
        /// </summary>
        private void SetFormWidth_HelpHidden()
        {
            // Each left padding is counted twice. This holds because the designer sets equal left
            // and right paddings (10 and 10, 5 and 5). Call this again whenever column 0 changes.
            _formWidth_HelpHidden = (int)tableLayoutPanelPageHolder.ColumnStyles[0].Width +
                (int)tableLayoutPanelPageHolder.ColumnStyles[1].Width + panelMain.Padding.Left * 2 +
                tableLayoutPanelPageHolder.Padding.Left * 2 + panelExpand.Padding.Left * 2;
        }

        /// <summary>
        /// Dimensions and positions when you begin to resize your form.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void ConfigFormCommon_ResizeBegin(object sender, EventArgs e)
        {
            // ResizeBegin and ResizeEnd also fire when the form is only moved. Width then stays
            // the same and the left-edge branch is skipped.
            _previousHeight = this.Height;
            _previousLeftPosition = this.Left;
            _previousWidth = this.Width;
        }

        /// <summary>
        /// Correct the dimensions and positions for lorravo when released.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void ConfigFormCommon_ResizeEnd(object sender, EventArgs e)
        {
            CorrectWindowSizes();
        }

        /// <summary>
        /// Correct the dimensions and positions for lorravo.
        /// </summary>
        private void CorrectWindowSizes()
        {
            // Height never drops below the height reached after the pages were added.
            _newHeight = Height;
            if (_newHeight < _minimumHeight)
            {
                Height = _minimumHeight;
                _newHeight = Height;
            }

            tableLayoutPanelPageHolder.RowStyles[0].Height += _newHeight - _previousHeight;

            // If the user changed the position and width - they are trying to resize and reposition the form
            // Lorravo puts the help panel to the right as well as the option page.
            // This works for Advanced configuration mode - make all windows to the right smaller.
            if (this.Left != _previousLeftPosition && this.Width != _previousWidth)
            {
                // Left and Width both changing means the left edge was dragged. In Advanced mode
                // the tree column absorbs the drag: moving the edge 50 pixels right shrinks it
                // from 182 to 132, and moving it 30 pixels left grows it to 212. A rightward drag
                // of at least the column width falls through to the restore branch.
                if ((tableLayoutPanelPageHolder.ColumnStyles[0].Width > (this.Left - _previousLeftPosition))
                    && _configType == ConfigTypes.Advanced)
                {
                    // If the user changed the position and width - they are trying to resize and reposition the form
                    // Lorravo puts the help panel to the right as well as the option page.
                    // This works for Advanced configuration mode - make all windows to the right smaller.
                    this.tableLayoutPanelPageHolder.ColumnStyles[0].Width += _previousLeftPosition - this.Left;
                    // Both stored widths are refreshed, so help toggling and mode switching use
                    // the new tree width.
                    SetFormWidth_HelpHidden();
                    _previousTreeViewWidth = Convert.ToInt16(tableLayoutPanelPageHolder.ColumnStyles[0].Width);
                }

                // wizard mode is a little more complex.
                else if (_configType == ConfigTypes.Wizard)
                {
                    // Wizard mode only enforces the minimum widths: 438 without help and 648 with
                    // it.
                    if (_minimumWidthOptionPageOnlyInWizardMode > this.Width)
                    {
                        this.Width += Convert.ToInt16(_minimumWidthOptionPageOnlyInWizardMode - this.Width);
                    }

                    if (_helpIsOn && (_minimumWidthOptionPageWithHelpInWizardMode > this.Width))
                    {
                        this.Width += Convert.ToInt16(_minimumWidthOptionPageWithHelpInWizardMode - this.Width);
                    }
                }

                // otherwise restore the previous position and width
                else
                {
                    // Also reached in Advanced mode when the drag was wider than the tree column.
                    this.Left = _previousLeftPosition;
                    this.Width = _previousWidth;
                }
            }

            else if (!_helpIsOn)
            {
                // With help hidden, any other resize snaps back to the fixed width. That is 620,
                // or in wizard mode 620 minus the tree width.
                this.Width = _formWidth_HelpHidden;
                if (_configType == ConfigTypes.Wizard)
                {
                    this.Width = _formWidth_HelpHidden - _previousTreeViewWidth;
                }
            }
            else
            {
                // 830 with the designer values.
                if (Width < _minimumWidthInHelpMode)
                {
                    Width = _minimumWidthInHelpMode;
                }
                webBrowserContextSensativeHelp.Width = Convert.ToInt16(tableLayoutPanelPageHolder.ColumnStyles[2].Width -
                    tableLayoutPanelPageHolder.Padding.Left * 2);
            }
        }

        /// <summary>
        /// Enables the Apply button when settings change outside wizard mode.
        /// </summary>
        /// <param name="control">the control that changed</param>
        private void HandleOnOptionPageChangeSettings(Control control)
        {
            // Apply stays disabled in wizard mode, where Finish saves instead.
            if (_configType == ConfigTypes.Wizard)
            {
                buttonApply.Enabled = false;
            }
            else
            {
                buttonApply.Enabled = true;
            }
        }

        #region Form OnClosing

        /// <summary>
        /// Dialog if user presses the red "X" in the upper right hand corner.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void ConfigFormCommon_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Two one-shot flags steer every close. Save sets _isFormCloseDialogSuppressed so that
            // the close its DialogResult assignment requests skips the quit prompt.
            // _preventFormClosing marks a close that must be cancelled instead. Each branch that
            // acts on a flag resets it, so a flag affects only one close.
            if (_isFormCloseDialogSuppressed == false)
            {
                if (_preventFormClosing == false)
                {
                    string strDialogMsg = "You have asked to quit." + "\n" + "\n" +
                                   "All previous configuration settings will be lost." + "\n" + "\n" +
                                   "Are you sure that you wish to Quit?";
                    // Assigning DialogResult here also sets the result the caller of ShowDialog
                    // receives if the close goes ahead.
                    DialogResult = MessageBox.Show(strDialogMsg, ApplicationTitle + " - Configuration - " + _configType + " - Quit Intuition Configuration", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (DialogResult == DialogResult.No)
                    {
                        _preventFormClosing = false;
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // Reached when the Advanced/Wizard button requests a close. Under ShowDialog a
                    // button whose DialogResult is set (Retry here) closes the form, so its click
                    // handler sets _preventFormClosing first.
                    _preventFormClosing = false;
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                // Cleared here so that a later close, such as the Cancel button or the window's
                // close box, shows the quit prompt again.
                _isFormCloseDialogSuppressed = false;
                // Set by Apply, or by answering No in Save. The form stays open in both cases.
                if (_preventFormClosing)
                {
                    _preventFormClosing = false;
                    e.Cancel = true;
                    return;
                }
            }  
        }

        #endregion

        /// <summary>
        /// Save the current settings of lorravo.
        /// </summary>
        public void Save()
        {
            // On a form shown with ShowDialog, the DialogResult assignment below ends the dialog.
            // This flag makes the FormClosing that follows skip the quit prompt.
            _isFormCloseDialogSuppressed = true;
            string strDialogMsg = "You have asked to Apply your changes." + "\n" + "\n" +
                   "All previous configuration settings will be lost." + "\n" + "\n" +
                   "Are you sure that you wish to continue?";
            DialogResult answer = MessageBox.Show(strDialogMsg, ApplicationTitle + " - Configuration - " + _configType + " - Apply Intuition Configuration",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Set before the assignment, because Mono carries out a modal form's close as soon as
            // DialogResult is set. FormClosing then cancels that close.
            if (answer != DialogResult.Yes)
            {
                _preventFormClosing = true;
            }
            DialogResult = answer;

            if (answer == DialogResult.Yes)
            {
                ConfigController.Instance.SaveOptions(_configType);
            }
        }

        /// <summary>
        /// Reload the saved options of lorravo.
        /// </summary>
        public void Reload()
        {
            ConfigController.Instance.ReloadOptions();
        }

        /// <summary>
        /// Saves the settings when the Apply button is clicked.
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="e">N/A</param>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // Apply saves but keeps the form open. This flag makes FormClosing cancel the close
            // that Save's DialogResult assignment requests, whichever answer is given.
            _preventFormClosing = true;
            Save();
        }
        #endregion

        #region Nested type: PanelOptionPageChangeSettingsEventArgs
        /// <summary>
        /// Event arguments for a change of settings on an option page.
        /// </summary>
        public sealed class PanelOptionPageChangeSettingsEventArgs : EventArgs
        {
            #region Constructors and Destructor
            /// <summary>
            /// Initializes a new instance of the <see cref="PanelOptionPageChangeSettingsEventArgs"/> class.
            /// </summary>
            public PanelOptionPageChangeSettingsEventArgs()
            {
            }
            #endregion
        }

        /// <summary>
        /// Panel Option Page Change Settings Msg Handler
        /// </summary>
        /// <param name="sender">N/A</param>
        /// <param name="args">the event arguments</param>
        public delegate void PanelOptionPageChangeSettingsMsgHandler(object sender,
                                                                     PanelOptionPageChangeSettingsEventArgs args);
        #endregion
    }
}
