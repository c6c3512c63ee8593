using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Lorravo.Configuration
{
    public partial class FLEXOptionsPage : BaseConfigUserControl, IConfigPage
    {
        /// <summary>
        /// These are the names of the two combo box columns added at runtime. UpdateCellValues
        /// tells which combo the user edited by comparing the current column's name with these.
        /// </summary>
        private const string _flexFeatureComboBoxColumnName = "FlexFeatureComboBoxColumnName";
        private const string _flexNameComboBoxColumnName = "FlexNameComboBoxColumnName";

        /// <summary>
        /// These are the column names of the lookup table that feeds both combo boxes. The
        /// DisplayMember and ValueMember paths are built from them and the table name.
        /// </summary>
        private const string _flexListFeatureColumnName = "Feature";
        private const string _flexListNameColumnName = "Name";
        private const string _flexListTableName = "TableFlexList";
        private const string _flexTableName       = "Flex";

        private const string _flexIDHeaderText = "Flex Key";
        private const string _flexFeatureHeaderText = "Feature";
        private const string _flexNameHeaderText = "Name";


        private const int _flexIDColumnWidth      = 30;
        private const int _flexFeatureColumnWidth = 70;
        private const int _flexNameColumnWidth    = 257;

        private bool _isValid = true;
        private bool _isAnAvailableOption = true;

        private SwitchboardOptionsLoader _optionsLoader;
        private DataSet _dataSetFlexList = new DataSet();  // Holds the whole list of Flex features
        private DataTable _dataTableFlexList = new DataTable();  // Table to create a combo box list with Flexes
        private DataGridViewComboBoxColumn _comboBoxColumnFlexFeature;
        private DataGridViewComboBoxColumn _comboBoxColumnFlexName;
        /// <summary>
        /// This is set when the grid first loses focus. While false, VisibleChanged refreshes the
        /// combo cells from the bound columns and UpdateCellValues does nothing; once true, the
        /// reverse. Nothing in this class sets it back to false.
        /// </summary>
        private bool _isDoNotReloadFlexFeatures = false;

        #region Public's
        /// <summary>
        /// Options are loaded here, before SettingsHaveLoaded is set. The grid itself is only bound
        /// later, in the Load handler.
        /// </summary>
        public FLEXOptionsPage(SwitchboardOptionsLoader optionsLoader)
        {
            InitializeComponent();

            _optionsLoader = optionsLoader;

            Reload();

            // This is set even when Reload returns false. From here on, dirty-state changes in the
            // grid are reported as user changes.
            SettingsHaveLoaded = true;
        }

        /// <summary>
        /// This explicit interface event forwards subscriptions to the base class event, so
        /// subscribers reached through IConfigPage get the base class notifications.
        /// </summary>
        event OptionPageChangeSettings IConfigPage.OnOptionPageChangeSettings
        {
            add { base.OnOptionPageChangeSettings += value; }
            remove { base.OnOptionPageChangeSettings -= value; }
        }

        public UserControl ConfigFormCommonUserCtrl
        {
            get { return this; }
        }

        public string DisplayName
        {
            get { return "FLEX"; }
        }

        public List<string> ListOfApplicationNames
        {
            get { return new List<string>() { "Switch.exe" }; }
        }

        // The Keyword key for the Help file
        public string HelpKeyword
        {
            // This is the same value as the Tag set on this control in the designer.
            get { return "970"; }
        }

        // The name of the Help file
        public string Help_CHM_FileName
        {
            get { return "configwizard.chm"; }
        }

        // The name of the Help file ( htm file name ) to use when there is no Keyword stored in 
        // the HelpKeyword or the Keyword value has no mapping in the chm file
        public string HelpTopic_HTM_URL_FileName
        {
            get { return "Flex_Feature_Configuration.htm"; }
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

        public bool Save()
        {
            return _optionsLoader.SaveFLEXOptions();
        }

        public bool Reload()
        {
            if (_optionsLoader.LoadFLEXOptions())
            {
                return true;
            }

            return false;
        }
        #endregion

        #region Page-event handlers
        /// <summary>
        /// This relies on FlexDataSet holding a table named Flex with the three columns named by
        /// the loader.
        /// </summary>
        private void FLEXOptionsPage_Load(object sender, EventArgs e)
        {
            DisplayFlexInDataGridView(sender, e);

            IsValid = true;

            dataGridViewFlex.Select();
        }

        private void DisplayFlexInDataGridView(object sender, EventArgs e)
        {
            // Link the datagridview to the dataset
            dataGridViewFlex.DataSource = _optionsLoader.FlexDataSet;
            dataGridViewFlex.DataMember = _optionsLoader.FlexDataSet.Tables[_flexTableName].ToString();
            dataGridViewFlex.RowHeadersVisible = false;

            #region Flex-ID Column adjustments

            // The Flex ID
            dataGridViewFlex.Columns[_optionsLoader.FlexIDColumnName].HeaderText = _flexIDHeaderText;
            dataGridViewFlex.Columns[_optionsLoader.FlexIDColumnName].Name = _optionsLoader.FlexIDColumnName;
            dataGridViewFlex.Columns[_optionsLoader.FlexIDColumnName].Width = _flexIDColumnWidth;
            dataGridViewFlex.Columns[_optionsLoader.FlexIDColumnName].ReadOnly = true;
            dataGridViewFlex.Columns[_optionsLoader.FlexIDColumnName].DefaultCellStyle.BackColor = SystemColors.Control;
            dataGridViewFlex.Columns[_optionsLoader.FlexIDColumnName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewFlex.Columns[_optionsLoader.FlexIDColumnName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            #endregion

            #region FlexFeature Column adjustments

            dataGridViewFlex.Columns[_optionsLoader.FlexFeatureColumnName].HeaderText = _flexFeatureHeaderText;
            dataGridViewFlex.Columns[_optionsLoader.FlexFeatureColumnName].Name = _optionsLoader.FlexFeatureColumnName;
            dataGridViewFlex.Columns[_optionsLoader.FlexFeatureColumnName].Width = _flexFeatureColumnWidth;
            // The bound Feature column is hidden and shown through the combo column added below.
            // VisibleChanged and UpdateCellValues keep the two equal.
            dataGridViewFlex.Columns[_optionsLoader.FlexFeatureColumnName].Visible = false;

            // Add a combobox Column to display the features data
            _comboBoxColumnFlexFeature = new DataGridViewComboBoxColumn();

            // Not sortable: the column is not bound, so a bound grid cannot sort its rows by it.
            _comboBoxColumnFlexFeature.SortMode = DataGridViewColumnSortMode.NotSortable;

            int colIndex = dataGridViewFlex.Columns.Add(_comboBoxColumnFlexFeature);

            dataGridViewFlex.Columns[colIndex].Name = _flexFeatureComboBoxColumnName;
            dataGridViewFlex.Columns[colIndex].HeaderText = _flexFeatureHeaderText;
            // This copies the width of the hidden bound column, so that column's width must be set
            // first.
            dataGridViewFlex.Columns[colIndex].Width = dataGridViewFlex.Columns[_optionsLoader.FlexFeatureColumnName].Width;

            dataGridViewFlex.Columns[colIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewFlex.Columns[colIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            #endregion

            #region FlexName Column adjustments

            dataGridViewFlex.Columns[_optionsLoader.FlexNameColumnName].HeaderText = _flexNameHeaderText;
            dataGridViewFlex.Columns[_optionsLoader.FlexNameColumnName].Name = _optionsLoader.FlexNameColumnName;
            dataGridViewFlex.Columns[_optionsLoader.FlexNameColumnName].Width = _flexNameColumnWidth;
            dataGridViewFlex.Columns[_optionsLoader.FlexNameColumnName].Visible = false;

            // Add a combobox Column to display the Name data
            _comboBoxColumnFlexName = new DataGridViewComboBoxColumn();

            _comboBoxColumnFlexName.SortMode = DataGridViewColumnSortMode.NotSortable;

            colIndex = dataGridViewFlex.Columns.Add(_comboBoxColumnFlexName);
            dataGridViewFlex.Columns[colIndex].Name = _flexNameComboBoxColumnName;
            dataGridViewFlex.Columns[colIndex].HeaderText = _flexNameHeaderText;
            dataGridViewFlex.Columns[colIndex].Width = dataGridViewFlex.Columns[_optionsLoader.FlexNameColumnName].Width;
            dataGridViewFlex.Columns[colIndex].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dataGridViewFlex.Columns[colIndex].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            #endregion

            #region Load the Flex list into a table

            _dataTableFlexList.TableName = _flexListTableName;
            _dataTableFlexList.Columns.Add(_flexListFeatureColumnName);
            _dataTableFlexList.Columns.Add(_flexListNameColumnName);

            // Length / Rank equals the row count only while FlexList has two columns. For example,
            // a [6,2] array has Length 12 and Rank 2, giving 6 rows.
            for (int i = 0; i < _optionsLoader.FlexList.Length / _optionsLoader.FlexList.Rank; i++)
            {
                // Column 1 of FlexList is stored as Feature and column 0 as Name.
                _dataTableFlexList.Rows.Add(new Object[] { _optionsLoader.FlexList[i, 1], _optionsLoader.FlexList[i, 0] });
            }

            _dataSetFlexList.Tables.Add(_dataTableFlexList);

            #region Initialize combobox cell data
            // The combo cells list the table's texts as plain items (Mono's combo cells show
            // nothing bound through a DataSource), so a cell's Value is the shown text itself.
            // UpdateCellValues compares against that text.
            foreach (DataRow flexListRow in _dataTableFlexList.Rows)
            {
                _comboBoxColumnFlexFeature.Items.Add(flexListRow[_flexListFeatureColumnName].ToString());
                _comboBoxColumnFlexName.Items.Add(flexListRow[_flexListNameColumnName].ToString());
            }
            #endregion

            #endregion
        }

        /// <summary>
        /// This also fires when the page is hidden. Until the grid has first lost focus, it copies
        /// every row's bound Feature and Name values into the combo cells.
        /// </summary>
        private void FLEXOptionsPage_VisibleChanged(object sender, EventArgs e)
        {
            /// Don't reload the list of Flex features if the Page is visible again, if the mouse cursor entered one of the comboboxes ( In the DataGridView ) and is
            /// about to exit it.
            /// The reason: Otherwise the content of the comboboxes in the current cell
            /// would be replaced with the cell data making a selection impossible, because the selection
            /// would be replaced with the cell data when the mouse cursor is leaving the box
            if (_isDoNotReloadFlexFeatures == false)
            {
                #region The cell data have to be updated after clicking on another button or page

                // Display the Flex features and Names in the comboboxes inside the DataGridView (1)
                foreach (DataGridViewRow row in dataGridViewFlex.Rows)
                {
                    // Do not save a null value into the combobox cell data
                    dataGridViewFlex[_flexFeatureComboBoxColumnName, row.Index].Value = dataGridViewFlex[_optionsLoader.FlexFeatureColumnName, row.Index].Value.ToString();
                    dataGridViewFlex[_flexNameComboBoxColumnName, row.Index].Value = dataGridViewFlex[_optionsLoader.FlexNameColumnName, row.Index].Value.ToString();
                }

                // The unbound combo columns stay unsortable in the bound grid
                if (_comboBoxColumnFlexFeature != null)
                {
                    _comboBoxColumnFlexFeature.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                if (_comboBoxColumnFlexName != null)
                {
                    _comboBoxColumnFlexName.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                #endregion
            }

            // This runs whether or not the flag is set. The first row's feature combo becomes the
            // only selected cell.
            if (dataGridViewFlex.Rows.Count >= 1)
            {
                // Clear current selection.
                dataGridViewFlex.ClearSelection();

                // Set the specified row as current cell 
                dataGridViewFlex.CurrentCell = dataGridViewFlex[_flexFeatureComboBoxColumnName, 0];

                // Select corresponding row
                dataGridViewFlex.CurrentCell.Selected = true;
            }
        }

        /// <summary>
        /// This prohibits updating the cell data if the current cell position is inside one of the Comboboxes in the Datagridview. 
        /// Reason: Otherwise the content of the comboboxes in the current cell would be replaced with the 
        /// cell data making a selection impossible, because the selection would be replaced with the 
        /// cell data when the mouse cursor is leaving the box
        /// </summary>
        private void dataGridViewFlex_Leave(object sender, EventArgs e)
        {
            #region Inside the DataGridView?

            // After this, the combo cells are no longer refreshed from the bound columns when the
            // page becomes visible.
            _isDoNotReloadFlexFeatures = true;

            #endregion
        }

        private void dataGridViewFlex_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Dirty-state changes are ignored until the constructor has finished loading.
            if (SettingsHaveLoaded == true)
            {
                ContentChanged(sender, e);

                // EndEdit commits the combo selection at once, so the cell Value read in
                // UpdateCellValues is the new choice rather than the value from before editing.
                dataGridViewFlex.EndEdit();

                UpdateCellValues();
            }
        }

        /// <summary>
        /// Mono's grid raises no dirty-state change for a combo cell, only this when the cell is
        /// left, so the pick is paired and written here as well.
        /// </summary>
        private void dataGridViewFlex_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (SettingsHaveLoaded == true)
            {
                ContentChanged(sender, e);

                UpdateCellValues();
            }
        }
        /// <summary>
        /// This keeps Feature and Name of the current row paired. It looks up the edited combo's
        /// text in the Flex list and sets the other combo from the same list row. It then writes
        /// both into the hidden bound columns so the change reaches FlexDataSet. Each early return
        /// below leaves IsValid false.
        /// </summary>
        private void UpdateCellValues()
        {
            #region Exceptional cases

            // Deactivate Save button, OK button until update was successful
            IsValid = false;

            if (dataGridViewFlex.Columns[_flexFeatureComboBoxColumnName] == null)
            {
                return;
            }

            if (dataGridViewFlex.Columns[_flexNameComboBoxColumnName] == null)
            {
                return;
            }

            if (dataGridViewFlex.Rows.Count <= 0)
            {
                return;
            }

            if (dataGridViewFlex.CurrentCell.RowIndex < 0)
            {
                return;
            }

            #endregion

            int nameColumn = -1;
            int flexFeatureColumn = -1;
            int foundArrayPos = -1;
            // This stays empty when the current cell's Value is null.
            string foundString = "";

            #region Retrieve the current cell data
            // Do not save a null value into the combobox cell data
            if (dataGridViewFlex[dataGridViewFlex.CurrentCell.ColumnIndex, dataGridViewFlex.CurrentCell.RowIndex].Value != null)
            {
                foundString = dataGridViewFlex[dataGridViewFlex.CurrentCell.ColumnIndex, dataGridViewFlex.CurrentCell.RowIndex].Value.ToString();
            }
            #endregion

            #region Sort the found string into the complementary one
            // Get the Column Index of the Flex Feature
            if (_dataTableFlexList.Columns[_flexListFeatureColumnName] != null)
            {
                flexFeatureColumn = _dataTableFlexList.Columns[_flexListFeatureColumnName].Ordinal;
            }
            else
            {
                return;
            }

            // Get the Column Index of the Flex Name
            if (_dataTableFlexList.Columns[_flexListNameColumnName] != null)
            {
                nameColumn = _dataTableFlexList.Columns[_flexListNameColumnName].Ordinal;
            }
            else
            {
                return;
            }

            // Check which cell was changed
            if (dataGridViewFlex.Columns[dataGridViewFlex.CurrentCell.ColumnIndex].Name == _flexFeatureComboBoxColumnName)
            {
                // The loop stops at the first list row whose feature text equals the cell text, so
                // with duplicate features the first one wins.
                for (int i = 0; i < _dataTableFlexList.Rows.Count; i++)
                {
                    foundArrayPos = i;

                    if (_dataTableFlexList.Rows[foundArrayPos][flexFeatureColumn].ToString() == foundString)
                    {
                        break;
                    }
                }

                // foundArrayPos is still -1 only when the Flex list is empty.
                if (foundArrayPos >= 0)
                {
                    // The name combo is set first. The next two lines copy both combo values into
                    // the hidden bound columns, which are what the grid's DataSource holds.
                    dataGridViewFlex[_flexNameComboBoxColumnName, dataGridViewFlex.CurrentCell.RowIndex].Value = _dataTableFlexList.Rows[foundArrayPos][nameColumn].ToString();
                    dataGridViewFlex[_optionsLoader.FlexNameColumnName, dataGridViewFlex.CurrentCell.RowIndex].Value = dataGridViewFlex[_flexNameComboBoxColumnName, dataGridViewFlex.CurrentCell.RowIndex].Value;
                    dataGridViewFlex[_optionsLoader.FlexFeatureColumnName, dataGridViewFlex.CurrentCell.RowIndex].Value = dataGridViewFlex[_flexFeatureComboBoxColumnName, dataGridViewFlex.CurrentCell.RowIndex].Value;
                }
            }
            else if (dataGridViewFlex.Columns[dataGridViewFlex.CurrentCell.ColumnIndex].Name == _flexNameComboBoxColumnName)
            {
                // This mirrors the feature branch: the first list row whose name matches supplies
                // the feature.
                for (int i = 0; i < _dataTableFlexList.Rows.Count; i++)
                {
                    foundArrayPos = i;

                    if (_dataTableFlexList.Rows[foundArrayPos][nameColumn].ToString() == foundString)
                    {
                        break;
                    }
                }

                if (foundArrayPos >= 0)
                {
                    dataGridViewFlex[_flexFeatureComboBoxColumnName, dataGridViewFlex.CurrentCell.RowIndex].Value = _dataTableFlexList.Rows[foundArrayPos][flexFeatureColumn].ToString();
                    dataGridViewFlex[_optionsLoader.FlexNameColumnName, dataGridViewFlex.CurrentCell.RowIndex].Value = dataGridViewFlex[_flexNameComboBoxColumnName, dataGridViewFlex.CurrentCell.RowIndex].Value;
                    dataGridViewFlex[_optionsLoader.FlexFeatureColumnName, dataGridViewFlex.CurrentCell.RowIndex].Value = dataGridViewFlex[_flexFeatureComboBoxColumnName, dataGridViewFlex.CurrentCell.RowIndex].Value;
                }
            }
            #endregion

            // Reactivate Save button, OK button
            IsValid = true;
        }

        /// <summary>
        /// This is to do nothing if an exception is thrown ( Otherwise the user would be asked if the exception is to be ignored )
        /// </summary>
        private void dataGridViewFlex_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion
    }
}
