/*
 * Provides the options page that edits a list of Intuition gateways in a grid bound to a table
 * held by the shared options loader. The constructor asks the loader to load the options. The Load
 * handler then binds the grid to the loader's data set, renames and sizes its columns, and
 * silently validates every cell to set IsValid. Each edited cell is checked in CellValidating for
 * the gateway number, IP address, port ranges, uniqueness and a single default row, and dialogs
 * are shown unless _suppressErrorMessages is set. Add and Delete change the loader's table
 * directly, Save hands the writing to the loader, and whether the page is usable follows the
 * loader's IsIntuitionGatewaySelected flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Lorravo.Configuration
{
    /// <summary>
    /// Implements IConfigPage on top of BaseConfigUserControl; several interface members return
    /// fixed values, and the interface event is forwarded to the base class event.
    /// </summary>
    public class IntuitionGatewayOptionsPage : BaseConfigUserControl, IConfigPage
    {
        private IContainer components;
        private GroupBox groupBoxIntuitionGateway;
        private Button buttonDeleteGateway;
        private Button buttonAddGateway;
        private TableLayoutPanel tableLayoutPanelIntuitionGateways;
        private DataGridView dataGridViewIntuitionGateways;
        /// <summary>
        /// Shared loader that owns the data set, the column names, the defaults and the port limits
        /// used here; the grid is bound to its table, so edits land there directly.
        /// </summary>
        private SwitchboardOptionsLoader _optionsLoader;
        /// <summary>
        /// Set during whole-grid validation passes so failing cells are counted without dialogs;
        /// DisplayDataError and CheckForDuplicates both test it.
        /// </summary>
        private bool _suppressErrorMessages;
        /// <summary>
        /// Set at the end of Load; until then, dirty-state changes raised while binding do not
        /// report content changes.
        /// </summary>
        private bool FormIsLoaded;

        /// <summary>
        /// Result of the last whole-grid validation, set on Load and whenever the grid loses focus.
        /// </summary>
        private bool _isValid = true;
        /// <summary>
        /// Follows the loader's IsIntuitionGatewaySelected flag each time the page's visibility
        /// changes.
        /// </summary>
        private bool _isAnAvailableOption = true;


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout: the grid spans all three columns of a two-row table, with Add at the
        /// left and Delete at the right of a 25-pixel bottom row. The grid events wired here drive
        /// validation, default-row toggling and the Delete button state.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxIntuitionGateway = new GroupBox();
            this.tableLayoutPanelIntuitionGateways = new TableLayoutPanel();
            this.buttonDeleteGateway = new Button();
            this.buttonAddGateway = new Button();
            this.dataGridViewIntuitionGateways = new DataGridView();
            this.groupBoxIntuitionGateway.SuspendLayout();
            this.tableLayoutPanelIntuitionGateways.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewIntuitionGateways)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxIntuitionGateway
            // 
            this.groupBoxIntuitionGateway.Controls.Add(this.tableLayoutPanelIntuitionGateways);
            this.groupBoxIntuitionGateway.Dock = DockStyle.Fill;
            this.groupBoxIntuitionGateway.Location = new Point(5, 5);
            this.groupBoxIntuitionGateway.Name = "groupBoxIntuitionGateway";
            this.groupBoxIntuitionGateway.Size = new Size(374, 272);
            this.groupBoxIntuitionGateway.TabIndex = 0;
            this.groupBoxIntuitionGateway.TabStop = false;
            this.groupBoxIntuitionGateway.Text = "Intuition gateways";
            // 
            // tableLayoutPanelIntuitionGateways
            // 
            this.tableLayoutPanelIntuitionGateways.ColumnCount = 3;
            this.tableLayoutPanelIntuitionGateways.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelIntuitionGateways.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelIntuitionGateways.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelIntuitionGateways.Controls.Add(this.buttonDeleteGateway, 2, 1);
            this.tableLayoutPanelIntuitionGateways.Controls.Add(this.buttonAddGateway, 0, 1);
            this.tableLayoutPanelIntuitionGateways.Controls.Add(this.dataGridViewIntuitionGateways, 0, 0);
            this.tableLayoutPanelIntuitionGateways.Dock = DockStyle.Fill;
            this.tableLayoutPanelIntuitionGateways.Location = new Point(3, 16);
            this.tableLayoutPanelIntuitionGateways.Name = "tableLayoutPanelIntuitionGateways";
            this.tableLayoutPanelIntuitionGateways.RowCount = 2;
            this.tableLayoutPanelIntuitionGateways.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelIntuitionGateways.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanelIntuitionGateways.Size = new Size(368, 253);
            this.tableLayoutPanelIntuitionGateways.TabIndex = 5;
            // 
            // buttonDeleteGateway
            // 
            this.buttonDeleteGateway.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonDeleteGateway.Location = new Point(310, 231);
            this.buttonDeleteGateway.Name = "buttonDeleteGateway";
            this.buttonDeleteGateway.Size = new Size(55, 19);
            this.buttonDeleteGateway.TabIndex = 2;
            this.buttonDeleteGateway.Tag = "Write help message in here";
            this.buttonDeleteGateway.Text = "Delete";
            this.buttonDeleteGateway.UseVisualStyleBackColor = true;
            this.buttonDeleteGateway.VisibleChanged += new EventHandler(this.buttonDeleteGateway_VisibleChanged);
            this.buttonDeleteGateway.Click += new EventHandler(this.buttonDeleteGateway_Click);
            // 
            // buttonAddGateway
            // 
            this.buttonAddGateway.Location = new Point(3, 231);
            this.buttonAddGateway.Name = "buttonAddGateway";
            this.buttonAddGateway.Size = new Size(55, 19);
            this.buttonAddGateway.TabIndex = 1;
            this.buttonAddGateway.Tag = "Write help message in here";
            this.buttonAddGateway.Text = "Add";
            this.buttonAddGateway.UseVisualStyleBackColor = true;
            this.buttonAddGateway.Click += new EventHandler(this.buttonAddGateway_Click);
            // 
            // dataGridViewIntuitionGateways
            // 
            this.dataGridViewIntuitionGateways.AllowUserToAddRows = false;
            this.dataGridViewIntuitionGateways.BackgroundColor = Color.White;
            this.dataGridViewIntuitionGateways.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanelIntuitionGateways.SetColumnSpan(this.dataGridViewIntuitionGateways, 3);
            this.dataGridViewIntuitionGateways.Dock = DockStyle.Fill;
            this.dataGridViewIntuitionGateways.Location = new Point(3, 3);
            this.dataGridViewIntuitionGateways.MultiSelect = false;
            this.dataGridViewIntuitionGateways.Name = "dataGridViewIntuitionGateways";
            this.dataGridViewIntuitionGateways.RowHeadersWidth = 20;
            this.dataGridViewIntuitionGateways.Size = new Size(362, 222);
            this.dataGridViewIntuitionGateways.TabIndex = 0;
            this.dataGridViewIntuitionGateways.Leave += new EventHandler(this.dataGridViewIntuitionGateways_Leave);
            this.dataGridViewIntuitionGateways.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridViewIntuitionGateways_CellValidating);
            this.dataGridViewIntuitionGateways.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGridViewIntuitionGateways_RowsAdded);
            this.dataGridViewIntuitionGateways.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridViewIntuitionGateways_CurrentCellDirtyStateChanged);
            this.dataGridViewIntuitionGateways.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewIntuitionGateways_DataError);
            this.dataGridViewIntuitionGateways.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dataGridViewIntuitionGateways_RowsRemoved);
            this.dataGridViewIntuitionGateways.CellContentClick += new DataGridViewCellEventHandler(this.dataGridViewIntuitionGateways_CellContentClick);
            // 
            // IntuitionGatewayOptionsPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxIntuitionGateway);
            this.MinimumSize = new Size(384, 282);
            this.Name = "IntuitionGatewayOptionsPage";
            this.Padding = new Padding(5);
            this.Size = new Size(384, 282);
            this.Tag = "990";
            this.Load += new EventHandler(this.IntuitionGatewayOptionsPage_Load);
            this.VisibleChanged += new EventHandler(this.IntuitionGatewayOptionsPage_VisibleChanged);
            this.groupBoxIntuitionGateway.ResumeLayout(false);
            this.tableLayoutPanelIntuitionGateways.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewIntuitionGateways)).EndInit();
            this.ResumeLayout(false);
        }


        /// <summary>
        /// The loader must be assigned before Reload, and Reload fills the loader's data before the
        /// Load event binds the grid to it.
        /// </summary>
        public IntuitionGatewayOptionsPage(SwitchboardOptionsLoader optionsLoader)
        {
            InitializeComponent();
            _optionsLoader = optionsLoader;
            Reload();//load the settings

            this.SettingsHaveLoaded = true;
        }



        public UserControl ConfigFormCommonUserCtrl
        {
            get
            {
                return this;
            }
        }





        public string DisplayName
        {
            get
            {
                return "Intuition Gateway";
            }
        }



        /// <summary>
        /// Builds a new single-entry list on each get.
        /// </summary>
        public List<String> ListOfApplicationNames
        {
            get
            {
                List<String> _list = new List<string>();
                
                _list.Add("Switch.exe");

                return _list;
            }
        }





        // to reference the relevant location in the help file
        public String HelpKeyword
        {
            // Same value as the Tag given to the page in InitializeComponent.
            get { return "990"; }
        }
        public String Help_CHM_FileName
        {
            get { return "configwizard.chm"; }
        }
        public String HelpTopic_HTM_URL_FileName
        {
            get { return "Intuition_Gateway_Configura.htm"; }
        }





        public bool IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }



        public bool IsAnAvailableOption
        {
            get { return _isAnAvailableOption; }
            set { _isAnAvailableOption = value; }
        }



        public ConfigTypes ConfigType
        {
            get { return ConfigTypes.Both; }
        }




        /// <summary>
        /// Explicit interface event that adds and removes handlers on the base class event, so
        /// subscribers going through IConfigPage reach the same event.
        /// </summary>
        event OptionPageChangeSettings IConfigPage.OnOptionPageChangeSettings
        {
            add { base.OnOptionPageChangeSettings += value; }
            remove { base.OnOptionPageChangeSettings -= value; }
        }




        /// <summary>
        /// Returns the loader's success flag; this method does not read IsValid or the grid.
        /// </summary>
        public bool Save()
        {
            //save the configuration settings
            if (_optionsLoader.SaveIntuitionGatewayOptions())
            {
                return true;
            }

            return false;
        }



        // Reload the Intuition Gateway Options
        public bool Reload()
        { 
            // Returns the loader's success flag; this method does not touch the grid, which shows
            // the loader's table through its binding.
            if (_optionsLoader.LoadIntuitionGatewayOptions())
            {
                return true;
            }

            return false;
        }





        /// <summary>
        /// Binds the grid to the loader's IntuitionGateways table, then sets the header text and
        /// width of each column, looked up by the loader's column names.
        /// </summary>
        private void DisplayIntuitionGatewaysInDataGridView(Object sender, EventArgs e)
        {
            dataGridViewIntuitionGateways.DataSource = _optionsLoader.IntuitionGatewaysDataSet;
            dataGridViewIntuitionGateways.DataMember = _optionsLoader.IntuitionGatewaysDataSet.Tables["IntuitionGateways"].ToString();

            // Set Datagrid specific columns
            dataGridViewIntuitionGateways.Columns[_optionsLoader.IntuitionGatewayColumnName].HeaderText = "Gateway";
            dataGridViewIntuitionGateways.Columns[_optionsLoader.IntuitionGatewayColumnName].Width = 55;

            dataGridViewIntuitionGateways.Columns[_optionsLoader.IntuitionGatewayRemoteIPColumnName].HeaderText = "IP Address";
            dataGridViewIntuitionGateways.Columns[_optionsLoader.IntuitionGatewayRemoteIPColumnName].Width = 79;

            dataGridViewIntuitionGateways.Columns[_optionsLoader.IntuitionGatewayRemoteMsgPortColumnName].HeaderText = "Control Port";
            dataGridViewIntuitionGateways.Columns[_optionsLoader.IntuitionGatewayRemoteMsgPortColumnName].Width = 79;

            dataGridViewIntuitionGateways.Columns[_optionsLoader.RemoteH323PortColumnName].HeaderText = "H323 Port";
            dataGridViewIntuitionGateways.Columns[_optionsLoader.RemoteH323PortColumnName].Width = 79;

            dataGridViewIntuitionGateways.Columns[_optionsLoader.IntuitionGatewayIsDefaultColumnName].HeaderText = "Default";
            dataGridViewIntuitionGateways.Columns[_optionsLoader.IntuitionGatewayIsDefaultColumnName].Width = 55;
        }


        // Inform the user about data/value problems
        private void DisplayDataError(int row, int column)
        {
            // Shows one dialog per column kind, with the row numbered from 1, so row index 2 reads
            // as row 3. After the dialog, moveToCell brings the user back to the faulty cell.
            // Columns not listed here show nothing.
            if (!_suppressErrorMessages)
            {
                if (dataGridViewIntuitionGateways.Columns[column].Name == _optionsLoader.IntuitionGatewayColumnName)
                {
                    // Only this branch selects the cell before its dialog.
                    dataGridViewIntuitionGateways.Rows[row].Cells[column].Selected = true;
                    string errorMsg = "The Gateway in row " + Convert.ToString(row + 1) +
                                        " must be a unique whole number.\nAfter clicking OK press the Escape key to revert to the previous value.";
                    MessageBox.Show(errorMsg,
                                CopyOfParentConfigFormCommon.ApplicationTitle + " - Configuration - " + CopyOfParentConfigFormCommon.ConfigType + " - Input Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    moveToCell(column, row);
                }
                else if (dataGridViewIntuitionGateways.Columns[column].Name == _optionsLoader.IntuitionGatewayRemoteIPColumnName)
                {
                    string errorMsg = "The IP Address in row " + Convert.ToString(row + 1) +
                                        " is incorrect.\nIt should be a unique address in the format X.X.X.X where X are whole numbers in the range of 0 to 255.\nAfter clicking OK press the Escape key to revert to the previous value.";
                    MessageBox.Show(errorMsg,
                                CopyOfParentConfigFormCommon.ApplicationTitle + " - Configuration - " + CopyOfParentConfigFormCommon.ConfigType + " - Input Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    moveToCell(column, row);
                }
                else if (dataGridViewIntuitionGateways.Columns[column].Name == _optionsLoader.IntuitionGatewayRemoteMsgPortColumnName)
                {
                    string errorMsg = "The Control Port in row " + Convert.ToString(row + 1) +
                                        " is incorrect.\nIt should be a whole number in the range of 300 to 65535" +
                                        "\nAfter clicking OK press the Escape key to revert to the previous value.";
                    MessageBox.Show(errorMsg,
                                CopyOfParentConfigFormCommon.ApplicationTitle + " - Configuration - " + CopyOfParentConfigFormCommon.ConfigType + " - Input Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    moveToCell(column, row);
                }

                if (dataGridViewIntuitionGateways.Columns[column].Name == _optionsLoader.RemoteH323PortColumnName)
                {
                    string errorMsg = "The H323 Port in row " + Convert.ToString(row + 1) +
                                        " is incorrect.\nIt should be a whole number in the range of 300 to 65535" +
                                        "\nAfter clicking OK press the Escape key to revert to the previous value.";
                    MessageBox.Show(errorMsg,
                                CopyOfParentConfigFormCommon.ApplicationTitle + " - Configuration - " + CopyOfParentConfigFormCommon.ConfigType + " - Input Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    moveToCell(column, row);
                }
            }
        }


        /// <summary>
        /// Clears the highlight on the old cell, then makes the given cell current and highlighted.
        /// Takes the column before the row, matching the grid indexer.
        /// </summary>
        private void moveToCell(int column, int row)
        {
            dataGridViewIntuitionGateways.CurrentCell.Selected = false;
            dataGridViewIntuitionGateways.CurrentCell = dataGridViewIntuitionGateways[column, row];   // This will force cell validation
            dataGridViewIntuitionGateways.CurrentCell.Selected = true;
        }




        /// <summary>
        /// Errors raised by the grid itself, such as a value the bound column cannot take, get the
        /// same per-column message as failed validation.
        /// </summary>
        private void dataGridViewIntuitionGateways_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            DisplayDataError(e.RowIndex, e.ColumnIndex);
        }



        // Process mouse clicks on the checkbox cells
        private void dataGridViewIntuitionGateways_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the Default checkbox column is handled. A true value means this row is already
            // the default. On any row except the first, the default moves to row 0; on row 0
            // nothing changes, so a default is kept. Otherwise this row becomes the default and
            // every other row is cleared. For example, with three rows, clicking an unchecked row
            // 2 sets it true and rows 0 and 1 false.
            if (dataGridViewIntuitionGateways.CurrentCell.OwningColumn.Name == _optionsLoader.IntuitionGatewayIsDefaultColumnName)
            {
                if (dataGridViewIntuitionGateways.CurrentCell.Value.ToString().ToLower() == "true")
                {
                    if (dataGridViewIntuitionGateways.CurrentCell.RowIndex != 0) // i.e. It's not the first row
                    {
                        dataGridViewIntuitionGateways.CurrentCell.Value = false;
                        dataGridViewIntuitionGateways.Rows[0].Cells[dataGridViewIntuitionGateways.CurrentCell.OwningColumn.Index].Value = true;
                    }
                }
                else
                {
                    dataGridViewIntuitionGateways.CurrentCell.Value = true;
                    // uncheck the others
                    for (int row = 0; row < dataGridViewIntuitionGateways.RowCount; row++)
                    {
                        if (row != dataGridViewIntuitionGateways.CurrentCell.RowIndex)
                        {
                            dataGridViewIntuitionGateways.Rows[row].Cells[dataGridViewIntuitionGateways.CurrentCell.OwningColumn.Index].Value = false;
                        }
                    }
                }
            }

            // Runs for clicks in any column, not only the Default column.
            dataGridViewIntuitionGateways.EndEdit();
        }




        /// <summary>
        /// Compares the candidate text as a string with every other row's value in the same column.
        /// The edited row itself is skipped, so re-entering its own value passes. Returns true on
        /// the first match, after a generic message and the column's own message unless messages
        /// are suppressed.
        /// </summary>
        private bool CheckForDuplicates(String stringComparisonValue, int column, int row)
        {
            // Check to see if the current value already exists in another row in the current column
            for (int r = 0; r < dataGridViewIntuitionGateways.Rows.Count; r++)
            {
                if (r != row && stringComparisonValue == dataGridViewIntuitionGateways[column, r].Value.ToString())
                {
                    if (!_suppressErrorMessages)
                    {
                        MessageBox.Show("Illegal duplication of a unique value");
                        DisplayDataError(row, column);
                    }

                    return true;
                }
            }

            return false;
        }




        /// <summary>
        /// Runs whenever a cell is left, including the moves made by moveToCell and
        /// triggerValidationOfEveryCell. Setting e.Cancel keeps the cell current and makes a
        /// programmatic CurrentCell change throw, which triggerValidationOfEveryCell turns into
        /// false.
        /// </summary>
        private void dataGridViewIntuitionGateways_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dataGridViewIntuitionGateways.Columns[e.ColumnIndex].Name == _optionsLoader.IntuitionGatewayColumnName)
            {
                // Check to see that the given value is numeric
                try
                {
                    // Parsed only as a test: Convert.ToInt16 accepts -32768 to 32767, so "40000",
                    // "abc" or an empty string throw and are rejected.
                    Convert.ToInt16(e.FormattedValue.ToString());
                }
                catch
                {
                    DisplayDataError(e.RowIndex, e.ColumnIndex);
                    e.Cancel = true;
                    return;
                }

                // Check to see if the current value already exists in another row in the current column
                if (!e.Cancel)
                {
                    e.Cancel = CheckForDuplicates(e.FormattedValue.ToString(), e.ColumnIndex, e.RowIndex);
                }
            }
            else if (dataGridViewIntuitionGateways.Columns[e.ColumnIndex].Name == _optionsLoader.IntuitionGatewayRemoteIPColumnName)
            {
                string ipAddress = e.FormattedValue.ToString();
                // Exactly four dot-separated parts are needed, so "10.0.0" and "10.0.0.1.2" both
                // fail here.
                string[] ipAddressParts = ipAddress.Split('.');
                if (ipAddressParts.Length != 4)
                {
                    DisplayDataError(e.RowIndex, e.ColumnIndex);
                    e.Cancel = true;
                    return;
                }

                // Check the number range
                for (int i = 0; i < ipAddressParts.Length; i++)
                {
                    try
                    {
                        // Each part must parse as a 16-bit number and lie in 0 to 255: "256" fails
                        // the range test, while "x" or an empty part, as in "10..0.1", throws.
                        int ipAddressPart = Convert.ToInt16(ipAddressParts[i]);
                        if (ipAddressPart > 255 || ipAddressPart < 0)
                        {
                            DisplayDataError(e.RowIndex, e.ColumnIndex);
                            e.Cancel = true;
                            return;
                        }
                    }
                    catch
                    {
                        DisplayDataError(e.RowIndex, e.ColumnIndex);
                        e.Cancel = true;
                        return;
                    }
                }

                // Check to see if the current value already exists in another row in the current column
                if (!e.Cancel)
                {
                    e.Cancel = CheckForDuplicates(e.FormattedValue.ToString(), e.ColumnIndex, e.RowIndex);
                    if (e.Cancel)
                    {
                        return;
                    }
                }
            }
            else if (dataGridViewIntuitionGateways.Columns[e.ColumnIndex].Name == _optionsLoader.IntuitionGatewayRemoteMsgPortColumnName) 
            {
                try
                {
                    // Parsed as Int32, then checked against the inclusive range given by the
                    // loader's minimum and maximum port numbers. Values that are not numbers throw
                    // and get the same message as values out of range. Ports are not checked for
                    // duplicates.
                    int portNo = Convert.ToInt32(e.FormattedValue.ToString());
                    if (portNo < _optionsLoader.IntuitionGatewayMinimumPortNo || portNo > _optionsLoader.IntuitionGatewayMaximumPortNo)
                    {
                        DisplayDataError(e.RowIndex, e.ColumnIndex);
                        e.Cancel = true;
                        return;
                    }
                }
                catch
                {
                    DisplayDataError(e.RowIndex, e.ColumnIndex);
                    e.Cancel = true;
                    return;
                }
            }
            else if (dataGridViewIntuitionGateways.Columns[e.ColumnIndex].Name == _optionsLoader.RemoteH323PortColumnName)
            {
                try
                {
                    // Same rule and same limits as the control port.
                    int portNo = Convert.ToInt32(e.FormattedValue.ToString());
                    if (portNo < _optionsLoader.IntuitionGatewayMinimumPortNo || portNo > _optionsLoader.IntuitionGatewayMaximumPortNo)
                    {
                        DisplayDataError(e.RowIndex, e.ColumnIndex);
                        e.Cancel = true;
                        return;
                    }
                }
                catch
                {
                    DisplayDataError(e.RowIndex, e.ColumnIndex);
                    e.Cancel = true;
                    return;
                }
            }
            else if (dataGridViewIntuitionGateways.Columns[e.ColumnIndex].Name == _optionsLoader.IntuitionGatewayIsDefaultColumnName)
            {
                // Reads EditedFormattedValue so that an uncommitted checkbox change counts. If no
                // row is checked, row 0 becomes the default.
                bool mustSetDefault = true;
                // Setup mustSetDefault if no Default has been selected
                foreach (DataGridViewRow row in dataGridViewIntuitionGateways.Rows)
                {
                    if (dataGridViewIntuitionGateways[_optionsLoader.IntuitionGatewayIsDefaultColumnName, row.Index].EditedFormattedValue.ToString().ToLower() == "true")
                    {
                        mustSetDefault = false;
                    }
                }

                if (mustSetDefault && dataGridViewIntuitionGateways.Rows.Count >= 0)
                {
                    dataGridViewIntuitionGateways[_optionsLoader.IntuitionGatewayIsDefaultColumnName, 0].Value = true;
                }
            }
        }




        // To evaluate the entire contents of the datagridview
        private bool triggerValidationOfEveryCell(DataGridView dataGridView)
        {
            // Records the current cell and the selection so both can be put back after the walk.
            int currentX = 0;
            int currentY = 0;
            DataGridViewSelectedCellCollection selectedCells = dataGridView.SelectedCells;
            if (dataGridView.CurrentCell != null)
            {
                currentX = dataGridView.CurrentCell.ColumnIndex;
                currentY = dataGridView.CurrentCell.RowIndex;
            }

            // The walk covers column indices from 0 up to the column count minus the hidden count,
            // minus one. For example, 6 columns with 1 hidden visits indices 4 down to 0.
            int hiddenColumns = 0;
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                if (!column.Visible)
                {
                    hiddenColumns++;
                }
            }

            // Walks from the bottom-right cell to the top-left one. Each CurrentCell change leaves
            // the previous cell, which validates it, and a cancelled validation makes the
            // assignment throw, ending the walk with false.
            for (int y = dataGridView.Rows.Count - 1; y >= 0; y--)
            {
                for (int x = dataGridView.Columns.Count - hiddenColumns - 1; x >= 0; x--)
                {
                    if (dataGridView[x, y] != null && dataGridView[x, y].Visible)
                    {
                        try
                        {
                            dataGridView.CurrentCell = dataGridView[x, y];
                        }
                        catch
                        {
                            return false;
                        }
                    }
                }
            }

            // With no rows there is no cell to restore. Leaving the walk's last cell validates it,
            // so a cancelled validation there also reports false.
            if (dataGridView.RowCount > 0 && dataGridView[currentX, currentY] != null && dataGridView[currentX, currentY].Visible)
            {
                try
                {
                    dataGridView.CurrentCell = dataGridView[currentX, currentY];
                }
                catch
                {
                    return false;
                }
            }

            // Reselects the cells that were selected before the walk, skipping any that are not
            // visible.
            foreach (DataGridViewCell cell in selectedCells)
            {
                if (dataGridView[cell.ColumnIndex, cell.RowIndex] != null && dataGridView[cell.ColumnIndex, cell.RowIndex].Visible)
                {
                    dataGridView[cell.ColumnIndex, cell.RowIndex].Selected = true;
                }
            }
            return true;
        }




        /// <summary>
        /// Binding and the first full validation run with dialogs suppressed, so bad stored values
        /// only set IsValid to false instead of showing messages. The flag is cleared before the
        /// grid takes focus.
        /// </summary>
        private void IntuitionGatewayOptionsPage_Load(object sender, EventArgs e)
        {
            _suppressErrorMessages = true;
            DisplayIntuitionGatewaysInDataGridView(sender, e);
            IsValid = triggerValidationOfEveryCell(dataGridViewIntuitionGateways);
            _suppressErrorMessages = false;
            //focus on the datagridview on the first run
            dataGridViewIntuitionGateways.Select();
            // From here on, cell edits report content changes through
            // CurrentCellDirtyStateChanged.
            FormIsLoaded = true;
        }




        /// <summary>
        /// Revalidates the whole grid silently whenever focus leaves it, so IsValid reflects the
        /// current contents.
        /// </summary>
        private void dataGridViewIntuitionGateways_Leave(object sender, EventArgs e)
        {
            //perform a Cell Validation on every cell
            _suppressErrorMessages = true;
            IsValid = triggerValidationOfEveryCell(dataGridViewIntuitionGateways);
            _suppressErrorMessages = false;
        }




        /// <summary>
        /// Returns the smallest whole number from 1 upward that is not in the Gateway column,
        /// compared as text. For example, rows holding 1, 2 and 4 give 3, and an empty grid gives
        /// 1. Each candidate rescans every row.
        /// </summary>
        private int NewGatewayNumber()
        {
            // Range checking etc will be done on this field, so just return a unique number
            int newGatewayNumber = 0;
            bool finished = false;
            int i = 0;
            while (!finished)
            {
                newGatewayNumber++;
                i = 0;
                finished = true;
                for (; i < dataGridViewIntuitionGateways.RowCount; i++)
                {
                    if (dataGridViewIntuitionGateways[_optionsLoader.IntuitionGatewayColumnName, i].Value.ToString() == newGatewayNumber.ToString())
                    {
                        finished = false;
                    }
                }
            }

            return newGatewayNumber;
        }




        private string NewIPAddress()
        {
            string newIPAddress = _optionsLoader.IntuitionGatewayRemoteIPDefault;

            // Test the format and return if error
            string[] ipAddressParts = newIPAddress.Split('.');
            if (ipAddressParts.Length != 4)
            {
                return "";
            }

            // Check the number range
            for (int i = 0; i < ipAddressParts.Length; i++)
            {
                try
                {
                    int ipAddressPart = Convert.ToInt16(ipAddressParts[i]);
                    if (ipAddressPart > 255 || ipAddressPart < 0)
                    {
                        ipAddressParts[i] = "0"; // If out of range, zero it
                    }
                }
                catch
                {
                    ipAddressParts[i] = "0"; // Has to be a whole number so zero this part
                }
            }

            // Range checking etc will be done on this field, so just return a unique IP address
            bool finished = false;
            int rowIndex = 0;
            // The first candidate is one above the default's fourth part, so the default address
            // itself comes up only after wrapping round.
            int fourthPart = Convert.ToInt16(ipAddressParts[3]);
            while (!finished)
            {
                // The fourth part wraps from 255 to 0, so it stays a valid address part.
                fourthPart = (fourthPart + 1) % 256;
                newIPAddress = ipAddressParts[0] + "." + ipAddressParts[1] + "." + ipAddressParts[2] + "." + fourthPart;
                rowIndex = 0;
                finished = true;
                for (; rowIndex < dataGridViewIntuitionGateways.RowCount; rowIndex++)
                {
                    if (dataGridViewIntuitionGateways[_optionsLoader.IntuitionGatewayRemoteIPColumnName, rowIndex].Value.ToString() == newIPAddress.ToString())
                    {
                        finished = false;
                    }
                }
            }

            return newIPAddress;
        }




        private void buttonAddGateway_Click(object sender, EventArgs e)
        {
            // Adds the row straight to the loader's table, which places the values by column
            // order: gateway number, IP address, the control port default, the H323 port default,
            // and false for Default. The grid picks the row up through its binding.
            DataRowCollection rows = _optionsLoader.IntuitionGatewaysDataTable.Rows;
            rows.Add(NewGatewayNumber(), NewIPAddress(), _optionsLoader.IntuitionGatewayRemoteMsgPortDefault, _optionsLoader.IntuitionGatewayH232PortINIDefault, false);
            // Mono raises no RowsAdded for a row added to the bound table.
            CheckIfCanDelete();
            ContentChanged(sender, e);
        }



        /// <summary>
        /// Switches the grid to multi-select and selects every row that holds at least one selected
        /// cell; the inner loop stops at the first such cell.
        /// </summary>
        private void SelectRows()
        {
            dataGridViewIntuitionGateways.MultiSelect = true;
            foreach (DataGridViewRow row in dataGridViewIntuitionGateways.Rows)
            {
                foreach (DataGridViewColumn column in dataGridViewIntuitionGateways.Columns)
                {
                    if (dataGridViewIntuitionGateways[column.Index, row.Index].Selected == true)
                    {
                        dataGridViewIntuitionGateways.Rows[row.Index].Selected = true;
                        break;
                    }
                }
            }
        }



        /// <summary>
        /// At least one gateway must remain, matching CheckIfCanDelete. The current row is
        /// highlighted, and the value of its first cell is shown in the confirmation.
        /// </summary>
        private void buttonDeleteGateway_Click(object sender, EventArgs e)
        {
            // Do not allow the deletion of the last record
            if(dataGridViewIntuitionGateways.Rows.Count > 1)
            {
                dataGridViewIntuitionGateways.CurrentRow.Selected = true;
                if (MessageBox.Show("Do you wish to delete this Intuition Gateway? " + dataGridViewIntuitionGateways.CurrentRow.Cells[0].Value.ToString(),
                    CopyOfParentConfigFormCommon.ApplicationTitle + " - Configuration - " + CopyOfParentConfigFormCommon.ConfigType + " - Delete Intuition Gateway",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The row leaves the bound table; under Mono, Rows.Remove takes the grid's row only.
                    _optionsLoader.IntuitionGatewaysDataTable.Rows.Remove(((DataRowView)dataGridViewIntuitionGateways.CurrentRow.DataBoundItem).Row);
                    ContentChanged(sender, e);
                }
            }
        }



        /// <summary>
        /// Fires as soon as a cell is edited, before the value is committed. It is ignored until
        /// Load has finished, so binding does not count as a change.
        /// </summary>
        private void dataGridViewIntuitionGateways_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (FormIsLoaded)
            {
                ContentChanged(sender, e);
            }
        }



        /// <summary>
        /// Runs on every visibility change. When the loader's flag is set, it enables the grid and
        /// Add, lets CheckIfCanDelete decide Delete, and paints the columns white. Otherwise it
        /// disables all three controls and paints the columns light grey.
        /// </summary>
        private void IntuitionGatewayOptionsPage_VisibleChanged(object sender, EventArgs e)
        {
            if (_optionsLoader.IsIntuitionGatewaySelected)
            {
                IsAnAvailableOption = true;
                dataGridViewIntuitionGateways.Enabled = true;
                buttonAddGateway.Enabled = true;
                // Also after Load: Mono raises RowsAdded while binding, before the grid counts its rows.
                CheckIfCanDelete();
                foreach (DataGridViewColumn column in dataGridViewIntuitionGateways.Columns)
                {
                    column.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                }
            }
            else
            {
                IsAnAvailableOption = false;
                dataGridViewIntuitionGateways.Enabled = false;
                buttonAddGateway.Enabled = false;
                buttonDeleteGateway.Enabled = false;
                foreach (DataGridViewColumn column in dataGridViewIntuitionGateways.Columns)
                {
                    column.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                }
            }
        }



        private void dataGridViewIntuitionGateways_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            CheckIfCanDelete();
        }




        /// <summary>
        /// Delete is enabled only with two or more rows and the option selected, so the last
        /// gateway cannot be removed.
        /// </summary>
        private void CheckIfCanDelete()
        {
            if (dataGridViewIntuitionGateways.Rows.Count > 1 && _optionsLoader.IsIntuitionGatewaySelected)
            {
                buttonDeleteGateway.Enabled = true;
            }
            else
            {
                buttonDeleteGateway.Enabled = false;
            }
        }



        private void dataGridViewIntuitionGateways_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CheckIfCanDelete();
        }



        /// <summary>
        /// Runs when the Delete button's visibility changes, which includes the page being shown;
        /// focus then moves to the grid if the page is visible.
        /// </summary>
        private void buttonDeleteGateway_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                dataGridViewIntuitionGateways.Focus();
            }
        }
    }
}
