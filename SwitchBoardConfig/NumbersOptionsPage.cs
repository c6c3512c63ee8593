using System;
using System.Windows.Forms;

namespace Lorravo.Configuration
{
    /// <summary>
    /// A user control for editing the number plans of the switchboard.
    /// </summary>
    public partial class NumbersOptionsPage : BaseConfigUserControl, IConfigPage
    {
        #region Private Member Variables

        private bool _isValid = true;
        private bool _isAnAvailableOption = true;

        private System.Data.DataSet dataSetFlexList = new System.Data.DataSet();

        private System.Data.DataTable dataTableFlexList = new System.Data.DataTable();

        private SwitchboardOptionsLoader _optionsLoader;
        
        /// <summary>
        /// This boolean is used to block some event handlers from running while the form is loading
        /// because some user input errors/validation prompts should not come to the users attention during form loading.
        /// </summary>
        private bool formIsLoaded = false;
        
        /// <summary>
        /// This boolean is used to prevent error messages from being triggered by programmatic events
        /// that should not be triggering user input error messages.
        /// </summary>
        private Boolean suppressErrorMessages = false;
        #endregion Private Member Variables

        #region Constructors
        /// <summary>
        /// Constructor of the NumbersOptionsPage component.
        /// </summary>
        public NumbersOptionsPage(SwitchboardOptionsLoader optionsLoader)
        {
            InitializeComponent();

            _optionsLoader = optionsLoader;

            // Data is loaded before the Load event, because that event binds the grid to the
            // loader's DataSet.
            Reload();

            SettingsHaveLoaded = true;
        }
        #endregion Constructors

        #region Properties
        public UserControl ConfigFormCommonUserCtrl
        {
            get
            {
                return this;
            }
        }
        
        /// <summary>
        /// The caption as it will be displayed in the Options dialog form navigation pane.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return "Numbers";
            }
        }
        
        /// <summary>
        /// This list contains only one value, which is the name of the EXE that this option applies to.
        /// </summary>
        public System.Collections.Generic.List<string> ListOfApplicationNames
        {   
            get
            {
                // A new list is built on each read, so callers may change it without affecting the
                // page.
                System.Collections.Generic.List<string> _tempList = new System.Collections.Generic.List<string>();
                _tempList.Add("Switch.exe");
                return _tempList;
            }
        }

        /// <summary>
        /// A CHM can have multiple sub-sections, and each section contains many topics.
        /// Or a CHM can NOT have multiple section and contain topics only.
        /// Supplying a keyword as a part of the call to open a CHM Help file directly opens the topic named by your keyword.
        /// Topic keywords are embedded within each topic shown in the CHM table of contents.
        /// You can use the tool 'HTMLHelp Workshop' to open a CHM help file and see this table of contents misc property called keywords.
        /// </summary>
        /// <remarks>This one requirement enables us to have context senitive help in our option pages.</remarks>
        /// <value>A unique topic name if your CHM has more than one section or one only.</value>
        public string HelpKeyword
        {
            get
            {
                // Kept equal to the control's Tag set in the designer.
                return "960";
            }
        }

        /// <summary>
        /// Filename of the CHM where your topic is found.
        /// </summary>
        /// <value>configwizard.chm</value>
        public string Help_CHM_FileName
        {
            get
            {
                return "configwizard.chm";
            }
        }

        /// <summary>
        /// Name of the HTM that lives inside the Help_CHM file.
        /// The HTM file has your pop-up help, starting with topics with many sub-topics and ending with a specific help topic.
        /// (The Help_CHM_FileName only refers to the overall file that your HTM is saved within.)
        /// </summary>
        /// <value>A .htm file that exists inside the CHM file or the location of the CHM file and not along with any other CHM file.</value>
        public string HelpTopic_HTM_URL_FileName
        {
            get
            {
                return "Number_Plan_Configuration.htm";
            }
        }

        /// <summary>
        /// Is this option page data verfied as valid data.
        /// A flag that indicates if this page data has been verified as valid.
        /// </summary>
        public bool IsValid
        {
            get { return _isValid; }
            // Also overwritten by every full validation pass on Load and on Leave.
            set { _isValid = value; }
        }

        /// <summary>
        /// boolean - is this APPLICATION (not this option page) available on this system?
        /// If this application doe not exist/is not installed on this system then this page will be NOT  be activated/listed by Configurator.
        /// </summary>
        public bool IsAnAvailableOption
        {
            get
            {
                return _isAnAvailableOption;
            }
            set
            {
                _isAnAvailableOption = value;
            }
        }

        public ConfigTypes ConfigType
        {
            get { return ConfigTypes.Both; }
        }
        #endregion Properties

        #region Events
        event OptionPageChangeSettings IConfigPage.OnOptionPageChangeSettings
        {
            add
            {
                // Forwards interface subscriptions to OnOptionPageChangeSettings, so subscribers
                // through IConfigPage get the same notifications as direct ones.
                OnOptionPageChangeSettings += value;
            }
            remove
            {
                OnOptionPageChangeSettings -= value;
            }
        }
        #endregion Events

        #region Methods
        
        public bool Save()
        {
            // Persistence is left entirely to the shared loader. The result tells the caller
            // whether saving succeeded.
            return _optionsLoader.SaveNumbersOptions();
        }

        public bool Reload()
        {
            // The result of the loader is passed through unchanged. The page does not rebind the
            // grid here.
            if (this._optionsLoader.LoadNumbersOptions())
                return true;
            return false;
        }
        #endregion Methods

        #region NumbersOptionsPage_Load event
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void NumbersOptionsPage_Load(object sender, EventArgs e)
        {
            //Set the bool that prevents error messages from being shown.
            suppressErrorMessages = true;

            // The grid is bound and fully validated while messages are suppressed, so an invalid
            // saved list marks the page invalid without showing a prompt on opening.
            DisplayNumberPlansInDataGridView(sender, e);
            IsValid = triggerValidationOfEveryCell(dataGridViewNumberPlan);

            //Reset the bool that prevents error messages from being shown.
            suppressErrorMessages = false;
            dataGridViewNumberPlan.Select();

            //Flag - the form load event has completed. Used to prevent triggering edit validation during form load.
            formIsLoaded = true;
        }

        /// <summary>
        /// Sets options and properties of Number Plan data grid view on form load.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DisplayNumberPlansInDataGridView(object sender, EventArgs e)
        {
            //Bind the number plan DataSet to the DataGridView
            dataGridViewNumberPlan.DataSource = _optionsLoader.NumberPlanDataSet;
            //The 'NumberPlan' table of the DataSet holds the number plans.
            dataGridViewNumberPlan.DataMember = _optionsLoader.NumberPlanDataSet.Tables["NumberPlan"].ToString();
            //Set the data grid view options:
            dataGridViewNumberPlan.RowHeadersVisible = false;
            dataGridViewNumberPlan.Columns[_optionsLoader.NumberPlanColumnName].HeaderText = "Valid Number Format";
            // The header text is set but the header row is hidden, so the text does not appear in
            // the grid.
            dataGridViewNumberPlan.ColumnHeadersVisible = false;
            dataGridViewNumberPlan.Columns[_optionsLoader.NumberPlanColumnName].Name = _optionsLoader.NumberPlanColumnName;
            dataGridViewNumberPlan.Columns[_optionsLoader.NumberPlanColumnName].Width = 367;
            dataGridViewNumberPlan.Columns[_optionsLoader.NumberPlanColumnName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewNumberPlan.Columns[_optionsLoader.NumberPlanColumnName].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }
        #endregion NumbersOptionsPage_Load event

        #region Methods to support data validation

        /// <summary>
        /// Moves through every visible cell so that each one is validated, then restores the original position and selection.
        /// </summary>
        /// <param name="dataGridView">Pass in the DataGridView, especially when there are more than one you wish to perform this task with.</param>
        /// <returns>true if valid or false if invalid.</returns>
        private bool triggerValidationOfEveryCell(DataGridView dataGridView)
        {
            int originalColumnIndex = 0;
            int originalRowIndex = 0;
            int hiddenColumns = 0;
            DataGridViewSelectedCellCollection originalSelectedCells = dataGridView.SelectedCells;
            if (dataGridView.CurrentCell != null)
            {
                originalColumnIndex = dataGridView.CurrentCell.ColumnIndex;
                originalRowIndex = dataGridView.CurrentCell.RowIndex;
            }

            //Count the number of columns in the datagrid view that are hidden.
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                if (!column.Visible)
                    hiddenColumns = hiddenColumns + 1;
            }

            // The visible column count is used as the highest index, so hidden columns are
            // expected to sit after the visible ones. With 3 columns and 1 hidden, the scan starts
            // at column 1.
            int columnIndex = dataGridView.Columns.Count - hiddenColumns - 1;

            int rowIndex;
            // Visiting every visible cell, bottom row first, raises CellValidating on each cell as
            // it is left, so the per-cell rules run over the whole grid without separate code.
            for (rowIndex = dataGridView.Rows.Count - 1; rowIndex >= 0; rowIndex--)
            {
                for (columnIndex = dataGridView.Columns.Count - hiddenColumns - 1; columnIndex >= 0; columnIndex--)//'Start from the visible columns
                {
                    //Only attempt to validate data for cells that exist.
                    if (dataGridView[columnIndex, rowIndex] != null && dataGridView[columnIndex, rowIndex].Visible == true)
                    {
                        try
                        {
                            // When CellValidating cancels, this assignment throws instead of
                            // moving, so a single invalid cell makes the whole pass report the
                            // page as invalid.
                            dataGridView.CurrentCell = dataGridView[columnIndex, rowIndex];
                        }
                        catch
                        {
                            return false;
                        }
                    }
                }
            }
            // The original position defaults to (0, 0), so it is only restored when the grid still
            // has rows and the cell is visible. Leaving the walk's last cell validates it, so a
            // cancelled validation there also reports the page as invalid.
            if (dataGridView.RowCount > 0 && dataGridView[originalColumnIndex, originalRowIndex] != null && dataGridView[originalColumnIndex, originalRowIndex].Visible == true)
            {
                try
                {
                    dataGridView.CurrentCell = dataGridView[originalColumnIndex, originalRowIndex];
                }
                catch
                {
                    return false;
                }
            }

            foreach (DataGridViewCell cell in originalSelectedCells)
            {
                if (dataGridView[cell.ColumnIndex, cell.RowIndex] != null && dataGridView[cell.ColumnIndex, cell.RowIndex].Visible == true)
                {
                    dataGridView[cell.ColumnIndex, cell.RowIndex].Selected = true;
                }

            }
            return true;
        }

        /// <summary>
        /// Determines if a number plan is a duplicate of any other except itself.
        /// </summary>
        private Boolean NumberPlanIsDuplicated(String stringToCheck, int rowIndexOfCheckedCell)
        {
            bool hasOccurence = false;
            foreach (DataGridViewRow dataGridRow in dataGridViewNumberPlan.Rows)
                if (rowIndexOfCheckedCell != dataGridRow.Index)
                    if (stringToCheck == dataGridRow.Cells[_optionsLoader.NumberPlanColumnName].Value.ToString())
                    {
                        hasOccurence = true;
                        break;
                    }
            return hasOccurence;
        }

        /// <summary>
        /// Checks that a number plan is not empty and contains only valid characters.
        /// </summary>
        private Boolean NumberPlanIsValid(String stringToCheck)
        {
            bool validityFlag = true;
            // Only digits, 'X', '(', ')', '#' and '*' are accepted. Lower-case 'x' and spaces are
            // rejected.
            char[] validChars = { Convert.ToChar("1"), Convert.ToChar("2"), Convert.ToChar("3"), Convert.ToChar("4"), Convert.ToChar("5"), Convert.ToChar("6"),
                                  Convert.ToChar("7"), Convert.ToChar("8"), Convert.ToChar("9"), Convert.ToChar("0"), 
                                  Convert.ToChar("X"), Convert.ToChar("("), Convert.ToChar(")"), Convert.ToChar("#"), Convert.ToChar("*")};
            //Validate each character in the string
            
            foreach (char c in stringToCheck)
            {
                bool foundValidChar = false;
                foreach (char validChar in validChars)
                {
                    if (c == validChar)
                    {
                        foundValidChar = true;
                        break;
                    }
                }
                if (!foundValidChar)
                {
                    validityFlag = false;
                    break;
                }
            }
            
            //An empty number plan is not valid.
            if (stringToCheck.Length <= 0)
                validityFlag = false;

            return validityFlag;
        }

        /// <summary>
        /// Provide the user with a prompt as to what is wrong with their input.
        /// </summary>
        private void DisplayDataError(Int32 row, Int32 column)
        {
            //Prevent some error messages from being shown during initialisation etc.
            if ((!suppressErrorMessages && dataGridViewNumberPlan.Columns[column].Name == _optionsLoader.NumberPlanColumnName))
            {
                dataGridViewNumberPlan.Rows[row].Cells[column].Selected = true;
                // The row is shown 1-based: grid row 0 is reported as "row 1".
                MessageBox.Show("Number plan in row " + Convert.ToString(row + 1) + " must be unique and cannot be left empty.\n\nValid characters are whole numbers, 'X', '#', '*', '(' and ')'\n\nAfter clicking OK press the Escape key to revert to the previous value.", CopyOfParentConfigFormCommon.ApplicationTitle + " - Configuration - " + CopyOfParentConfigFormCommon.ConfigType + " - Input Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Focus goes back to the offending cell so the user can correct it or revert it
                // with Escape.
                moveToCell(column, row);
            }
        }
        
        /// <summary>
        /// Unselect the currently selected cell and select the newly selected cell.
        /// </summary>
        private void moveToCell(Int32 column, Int32 row)
        {
            // The old cell is deselected first so only the target cell stays highlighted. Mono's
            // grid has no current cell yet when the first plan is added to an empty list.
            if (dataGridViewNumberPlan.CurrentCell != null)
                dataGridViewNumberPlan.CurrentCell.Selected = false;
            dataGridViewNumberPlan.CurrentCell = dataGridViewNumberPlan[column, row];
            dataGridViewNumberPlan.CurrentCell.Selected = true;
        }
        #endregion

        #region Event handlers
        // This event handles the CellValidating event for all the cells in the grid.
        private void dataGridViewNumberPlan_CellValidating(Object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The character check runs before the duplicate check, so an invalid entry gets one
            // message. Cancelling keeps the edit in this cell until it passes or the user presses
            // Escape.
            if (!NumberPlanIsValid(dataGridViewNumberPlan.CurrentCell.EditedFormattedValue.ToString()))
            {
                DisplayDataError(dataGridViewNumberPlan.CurrentCell.RowIndex, dataGridViewNumberPlan.CurrentCell.ColumnIndex);
                e.Cancel = true;
                return;
            }
            // The row being edited is excluded, so re-committing an unchanged value does not count
            // as its own duplicate.
            if (NumberPlanIsDuplicated(dataGridViewNumberPlan.CurrentCell.EditedFormattedValue.ToString(), dataGridViewNumberPlan.CurrentCell.RowIndex))
            {
                DisplayDataError(dataGridViewNumberPlan.CurrentCell.RowIndex, dataGridViewNumberPlan.CurrentCell.ColumnIndex);
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Perform a check one input.
        /// </summary>
        private void dataGridViewNumberPlan_Leave(Object sender, EventArgs e)
        {
            //Set the bool that prevents error messages from being shown.
            suppressErrorMessages = true;
            // Validation of every cell runs with messages suppressed, so leaving the grid never
            // shows a prompt, but IsValid still reflects the whole list.
            IsValid = triggerValidationOfEveryCell(dataGridViewNumberPlan);
            //Reset the bool that prevents error messages from being shown.
            suppressErrorMessages = false;
        }

        /// <summary>
        /// This method adds a row to the data grid.
        /// </summary>
        private void AddButtonClicked(Object sender, EventArgs e)
        {
            if (_optionsLoader.NumberPlanDataTable.Rows.Count >= 100)
            {
                MessageBox.Show("You cannot have more than 100 number plans.", CopyOfParentConfigFormCommon.ApplicationTitle + " - Configuration - " + CopyOfParentConfigFormCommon.ConfigType + " - Maximum number plans reached", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            String emptyStringForNewRow = "";
            // The new row starts empty and so fails validation, which forces the user to type a
            // valid plan or delete the row before leaving it.
            _optionsLoader.NumberPlanDataTable.Rows.Add(new object[] { emptyStringForNewRow });

            // Assumes the new row shows as the last grid row. Column 0 is the only column the page
            // sets up.
            moveToCell(0, this.dataGridViewNumberPlan.RowCount - 1);
            // Passing false places the caret without selecting the (empty) text, so typing starts
            // immediately.
            dataGridViewNumberPlan.BeginEdit(false);
            // Adding a row changes content without a cell edit, so the change is reported here
            // explicitly.
            ContentChanged(sender, e);//also triggers marking form as not saved
        }

        /// <summary>
        /// This method deletes a row from the data grid.
        /// </summary>
        private void buttonDeleteNumberPlan_Click(Object sender, EventArgs e)
        {
            // Nothing is selected, so there is nothing to delete.
            if (dataGridViewNumberPlan.CurrentRow == null)
                return;
            dataGridViewNumberPlan.CurrentRow.Selected = true;
            // The row is only removed on Yes, from the loader's table that the grid shows; under
            // Mono, removing the grid row leaves the table's row in place.
            if (MessageBox.Show("Do you wish to delete this Number Plan? " + dataGridViewNumberPlan.CurrentRow.Cells[0].Value.ToString(), CopyOfParentConfigFormCommon.ApplicationTitle + " - Configuration - " + CopyOfParentConfigFormCommon.ConfigType + " - Delete Number Plan", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _optionsLoader.NumberPlanDataTable.Rows.Remove(((System.Data.DataRowView)dataGridViewNumberPlan.CurrentRow.DataBoundItem).Row);
                ContentChanged(sender, e);
            }
        }

        private void SelectRows()
        {
            dataGridViewNumberPlan.MultiSelect = true;
            foreach (DataGridViewRow dr in dataGridViewNumberPlan.Rows)
            {
                foreach (DataGridViewColumn dc in dataGridViewNumberPlan.Columns)
                {
                    if (dataGridViewNumberPlan[dc.Index, dr.Index].Selected == true)
                    {
                        dataGridViewNumberPlan.Rows[dr.Index].Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// To check whether the edit box contents are valid, 
        /// the Datagridview control must raise the CurrentCellDirtyStateChanged event as soon as the user input
        /// has modified the contents of an edit cell.
        /// </summary>
        /// <remarks>Otherwise the CellValidating event won't be triggered.</remarks>
        private void dataGridViewNumberPlan_CurrentCellDirtyStateChanged(Object sender, System.EventArgs e)
        {
            // Edits are only reported once loading has finished, so binding during Load does not
            // mark the page as changed.
            if (formIsLoaded==true)
                ContentChanged(sender, e);
        }
        #endregion Event handlers
    }

}
