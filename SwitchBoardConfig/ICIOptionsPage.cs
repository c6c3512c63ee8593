/*
 * Shows the ICI key table from the options loader's data set in an editable grid and enforces a
 * priority rule: every priority is 1 to 20, and every key with PCN ticked must have a lower number
 * than every key without it. On Load the grid is bound and styled, then the current cell is walked
 * through every visible cell so CellValidating checks each one with dialogs silenced. Leaving the
 * grid repeats that walk. CellValidating and DataError send failures to DisplayDataError, which
 * explains the problem and can call AutoCorrectPriorities to shift non-PCN priorities upward. Two
 * flags coordinate this: one silences dialogs during the bulk checks, and the other turns off
 * validation while the code moves the current cell or writes values itself. Colours are stored as
 * Win32 integers in a hidden column and shown on an added button column, and editing colour or PCN
 * depends on the loader's PCN-enabled setting.
 */
using System;
using System.Windows.Forms;

namespace Lorravo.Configuration
{
    public class ICIOptionsPage : BaseConfigUserControl, IConfigPage
    {
        /// <summary>
        /// Owns the ICI data set and its column names. The grid binds directly to that data set, so
        /// cell edits land in it, and Save and Reload act on the same object.
        /// </summary>
        private SwitchboardOptionsLoader _optionsLoader;

        /// <summary>
        /// Name of the unbound button column added after the bound columns. Every lookup of that
        /// column goes through this name.
        /// </summary>
        private const string _buttonColumnName = "ButtonColumnName";
        /// <summary>
        /// Key of the table in the loader's data set, also returned as the page's display name.
        /// </summary>
        private const string _iciTableName = "ICI";
        private const string _iciNumberColumnHeaderText = "ICI Key";
        private const string _iciTextColumnNameHeaderText = "Text";
        private const string _iciPriorityColumnNameHeaderText = "Priority";
        private const string _iciPcnColumnNameHeaderText = "PCN";
        private const string _iciColourColumnNameHeaderText = "Colour";

        /// <summary>
        /// When true, DisplayDataError shows no dialog. Load and Leave set it around the whole-grid
        /// validation pass, so failures there only update IsValid.
        /// </summary>
        private bool _suppressErrorMessages = false;
        /// <summary>
        /// When true, CellValidating skips its checks. It is set while the code moves the current
        /// cell or writes priority and PCN values itself, because such a move validates the cell
        /// being left and could reopen the error dialog.
        /// </summary>
        private bool _suppressDataGridValidation = false;
        /// <summary>
        /// Backing field for IsValid. CellValidating resets it to true on every call, so it holds
        /// the outcome of the most recent validation or whole-grid pass.
        /// </summary>
        private bool _isValid = true;
        private bool _isAnAvailableOption = true;
        /// <summary>
        /// Stays false until Load finishes, so dirty-state changes during binding and the first
        /// validation pass do not raise ContentChanged.
        /// </summary>
        private bool _formIsLoaded = false;
        /// <summary>
        /// Set once the grid has been left. After that, VisibleChanged skips its first recolouring
        /// of the buttons.
        /// </summary>
        private bool _doNotReloadPriorityColours = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxICI;
        private System.Windows.Forms.DataGridView dataGridViewICI;
        private System.Windows.Forms.ColorDialog colorDialog;


        /// <summary>
        /// Loads the data before the control is shown, but the grid is bound later, in the Load
        /// handler. The result of Reload is ignored, and SettingsHaveLoaded is set after it either
        /// way.
        /// </summary>
        public ICIOptionsPage(SwitchboardOptionsLoader optionsLoader)
        {
            InitializeComponent();

            _optionsLoader = optionsLoader;

            Reload();

            base.SettingsHaveLoaded = true;
        }

        #region Methods

        #region IConfigPage Methods

        /// <summary>
        /// Returns this control, so the host embeds the page itself.
        /// </summary>
        public System.Windows.Forms.UserControl ConfigFormCommonUserCtrl
        {
            get { return this; }
        }
        
        
        public string DisplayName
        {
            get { return _iciTableName; }
        }

        /// <summary>
        /// Builds a new single-entry list on each call, so a caller can change it without affecting
        /// later calls.
        /// </summary>
        public System.Collections.Generic.List<string> ListOfApplicationNames
        {
            get
            {
                System.Collections.Generic.List<string> currentList = new System.Collections.Generic.List<string>();
                currentList.Add("Switch.exe");
                return currentList;
            }
        }

        public string HelpKeyword
        {
            // Same value as the Tag assigned in InitializeComponent.
            get { return "965"; }
        }

        public string Help_CHM_FileName
		{
            get { return "configwizard.chm"; }
		}

        public string HelpTopic_HTM_URL_FileName
		{
            get { return "ICI_Key_Configuration.htm"; }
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

        /// <summary>
        /// Always reports Both. The page still adjusts its columns by the parent form's ConfigType
        /// in CheckStateOfHiddenColumns.
        /// </summary>
        public ConfigTypes ConfigType
        {
            get { return Lorravo.Configuration.ConfigTypes.Both; }
        }

        /// <summary>
        /// Persistence belongs entirely to the loader. The grid writes edits straight into its data
        /// set, so nothing is copied here first.
        /// </summary>
        public bool Save()
        {
            return _optionsLoader.SaveICIOptions();
        }


        /// <summary>
        /// Passes the loader's result through unchanged. It does not rebind or refresh the grid.
        /// </summary>
        public bool Reload()
        {
            if (_optionsLoader.LoadICIOptions() == true)
                return true;
            else
                return false;
        }

        #endregion

        #region dataGridViewICI

        /// <summary>
        /// Order matters here. The grid must be bound and the button column added before the
        /// validation pass can walk every cell, and _formIsLoaded is set last so nothing during
        /// binding or the pass raises ContentChanged.
        /// </summary>
        private void ICIOptionsPage_Load(object sender, System.EventArgs e)
        {
            this._suppressErrorMessages = true;
            this.DisplayICIInDataGridView(sender, e);
            this.IsValid = triggerValidationOfEveryCell(this.dataGridViewICI);
            this._suppressErrorMessages = false;

            // Gives the grid focus after the pass has restored the original current cell.
            this.dataGridViewICI.Select();

            this._formIsLoaded = true;
        }

        /// <summary>
        /// Binds the grid to the loader's ICI table and styles each bound column, looking each one
        /// up by the loader's column name. The key column is read-only with a control-coloured
        /// background. The raw colour column is hidden and replaced on screen by an added button
        /// column whose back colour shows the stored colour.
        /// </summary>
        private void DisplayICIInDataGridView(object sender, System.EventArgs e)
        {
            this.dataGridViewICI.DataSource = _optionsLoader.IciDataSet;
            this.dataGridViewICI.DataMember = _optionsLoader.IciDataSet.Tables[_iciTableName].ToString();

            this.dataGridViewICI.RowHeadersVisible = false;

            // Each Name is set to the same loader name used for the lookup, and the event handlers
            // below compare Columns[...].Name against those names.
            this.dataGridViewICI.Columns[_optionsLoader.IciNumberColumnName].HeaderText = _iciNumberColumnHeaderText;
            this.dataGridViewICI.Columns[_optionsLoader.IciNumberColumnName].Name = _optionsLoader.IciNumberColumnName;
            this.dataGridViewICI.Columns[_optionsLoader.IciNumberColumnName].Width = 30;
            this.dataGridViewICI.Columns[_optionsLoader.IciNumberColumnName].ReadOnly = true;
            this.dataGridViewICI.Columns[_optionsLoader.IciNumberColumnName].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.dataGridViewICI.Columns[_optionsLoader.IciNumberColumnName].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            this.dataGridViewICI.Columns[_optionsLoader.IciTextColumnName].HeaderText = _iciTextColumnNameHeaderText;
            this.dataGridViewICI.Columns[_optionsLoader.IciTextColumnName].Name = _optionsLoader.IciTextColumnName;
            this.dataGridViewICI.Columns[_optionsLoader.IciTextColumnName].Width = 216;   // must use this width if all columns are to be visible

            this.dataGridViewICI.Columns[_optionsLoader.IciPriorityColumnName].HeaderText = _iciPriorityColumnNameHeaderText;
            this.dataGridViewICI.Columns[_optionsLoader.IciPriorityColumnName].Name = _optionsLoader.IciPriorityColumnName;
            this.dataGridViewICI.Columns[_optionsLoader.IciPriorityColumnName].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewICI.Columns[_optionsLoader.IciPriorityColumnName].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewICI.Columns[_optionsLoader.IciPriorityColumnName].Width = 40;

            this.dataGridViewICI.Columns[_optionsLoader.IciPcnColumnName].HeaderText = _iciPcnColumnNameHeaderText;
            this.dataGridViewICI.Columns[_optionsLoader.IciPcnColumnName].Name = _optionsLoader.IciPcnColumnName;
            this.dataGridViewICI.Columns[_optionsLoader.IciPcnColumnName].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewICI.Columns[_optionsLoader.IciPcnColumnName].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewICI.Columns[_optionsLoader.IciPcnColumnName].Width = 30;

            this.dataGridViewICI.Columns[_optionsLoader.IciColourColumnName].HeaderText = _iciColourColumnNameHeaderText;
            this.dataGridViewICI.Columns[_optionsLoader.IciColourColumnName].Name = _optionsLoader.IciColourColumnName;
            this.dataGridViewICI.Columns[_optionsLoader.IciColourColumnName].Width = 40;
            // The stored colour stays in the data set for ColourTheButtons and CellContentClick to
            // read and write, while only the button column displays it.
            this.dataGridViewICI.Columns[_optionsLoader.IciColourColumnName].Visible = false;

            System.Windows.Forms.DataGridViewButtonColumn buttonCol = new System.Windows.Forms.DataGridViewButtonColumn();
            buttonCol.HeaderText = _iciColourColumnNameHeaderText;
            buttonCol.Name = ICIOptionsPage._buttonColumnName;
            buttonCol.Width = 40;
            // Added after all bound columns, so it is the last column in the grid.
            this.dataGridViewICI.Columns.Add(buttonCol);
        }


        /// <summary>
        /// For each row, reads the stored Win32 colour integer from the hidden colour column and
        /// paints the button cell with it. Both back and selection colours are set, so the colour
        /// still shows while the cell is selected. The white starting value is replaced before it
        /// is used in every row.
        /// </summary>
        private void ColourTheButtons()
        {
            int colour = System.Drawing.ColorTranslator.ToWin32(System.Drawing.Color.White);

            foreach (System.Windows.Forms.DataGridViewRow row in this.dataGridViewICI.Rows)
            {
                // Convert.ToInt32 parses the value's text, so the stored colour has to be a
                // decimal integer.
                colour = Convert.ToInt32(this.dataGridViewICI[_optionsLoader.IciColourColumnName, row.Index].Value.ToString());
                this.dataGridViewICI[ICIOptionsPage._buttonColumnName, row.Index].Style.BackColor = System.Drawing.ColorTranslator.FromWin32(colour);
                this.dataGridViewICI[ICIOptionsPage._buttonColumnName, row.Index].Style.SelectionBackColor = System.Drawing.ColorTranslator.FromWin32(colour);
            }
        }


        /// <summary>
        /// Shows a dialog explaining why the Priority or PCN cell at the given row and column
        /// failed, then returns the current cell to it. Nothing is shown for other columns or while
        /// _suppressErrorMessages is set. Only a Yes answer, offered only by the PCN-ordering
        /// dialogs, runs AutoCorrectPriorities. The number shown as the ICI Key in each message is
        /// the zero-based grid row index.
        /// </summary>
        private void DisplayDataError(int row, int column)
        {
            System.Windows.Forms.DialogResult buttonClicked = System.Windows.Forms.DialogResult.Cancel;
            if (this._suppressErrorMessages == false)
            {
                if (this.dataGridViewICI.Columns[column].Name == _optionsLoader.IciPriorityColumnName)
                {
                    try
                    {
                        // A null value converts to 0 and falls into the range test. Out-of-range
                        // numbers, and numbers too large for Int16, get the same OK-only dialog
                        // as non-numeric text.
                        Int16 newPriority = Convert.ToInt16(dataGridViewICI[column, row].EditedFormattedValue);
                        // A parsed value in 1 to 20 can only have failed the PCN ordering rule, so
                        // it gets the Yes/No correction dialog. Anything outside that range is
                        // sent to the catch below for the plain range message.
                        if (newPriority < 1 || newPriority > 20)
                            throw new System.FormatException();

                        // Both bounds come from committed values. For example, with non-PCN keys
                        // at 7 and 12 and PCN keys at 3 and 4, the message reports 7 - 1 = 6 for
                        // PCN keys and 4 + 1 = 5 for non-PCN keys.
                        string message = "The Priority for ICI Key " + Convert.ToString(row) + " is incorrect."
                                       + "\n\nIt should be a whole number in the range of 1 to 20 (1 has the highest priority)"
                                       + "\n\nIf the PCN box is ticked it should have a higher priority (lower number) than all other ICI keys with PCN disabled"
                                       + "\n\nCurrently the highest priority (lowest number) for an ICI key (with PCN enabled) is " + (HighestPriority_PCN_WhenFalse() - 1).ToString()
                                       + "\n\nCurrently the lowest priority (highest number) for an ICI key (with PCN Disabled) is " + (lowestPriority_PCN_WhenTrue() + 1).ToString()
                                       + "\n\nDo you wish to automatically correct the ICI Key priorities?  Click Yes"  
									   + "\nor click No and then press the Escape key to revert to the previous value.";
                        buttonClicked = System.Windows.Forms.MessageBox.Show(message, CopyOfParentConfigFormCommon.ApplicationTitle + " - Configuration - " + CopyOfParentConfigFormCommon.ConfigType + " - Input Error",
                                                                                                                System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                                                                System.Windows.Forms.MessageBoxIcon.Question,
                                                                                                                System.Windows.Forms.MessageBoxDefaultButton.Button1);

                        // Returns to the failing cell with validation suppressed, so the move
                        // itself does not validate again.
                        this.moveToCell(column, row);
                    }
                    catch (System.Exception ex) when (ex is System.FormatException || ex is System.OverflowException)
                    {
                        string message = "The Priority for ICI Key " + Convert.ToString(row) + " is incorrect."
                                       + "\n\nIt should be a whole number in the range of 1 to 20 (1 has the highest priority)"
                                       + "\n\nAfter clicking OK, press the Escape key to revert to the previous value.";
                        buttonClicked = System.Windows.Forms.MessageBox.Show(message, CopyOfParentConfigFormCommon.ApplicationTitle + " - Configuration - " + CopyOfParentConfigFormCommon.ConfigType + " - Input Error",
                                                                                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                                                                                System.Windows.Forms.MessageBoxIcon.Warning);
                        this.moveToCell(column, row);
                    }
                }
                else if (this.dataGridViewICI.Columns[column].Name == _optionsLoader.IciPcnColumnName)
                {
                    // A PCN change can only break the ordering rule, so this column always gets
                    // the Yes/No correction dialog.
                    string message = "The PCN tick box for ICI Key " + Convert.ToString(row) + " is incorrect."
                                   + "\n\nIf the PCN box is ticked it should have a higher priority (lower number) than all other ICI keys with PCN disabled"
                                   + "\n\nCurrently the highest priority (lowest number) for an ICI key (with PCN enabled) is " + (HighestPriority_PCN_WhenFalse() - 1).ToString()
                                   + "\n\nCurrently the lowest priority (highest number) for an ICI key (with PCN Disabled) is " + (lowestPriority_PCN_WhenTrue() + 1).ToString()
                                   + "\n\nDo you wish to automatically correct the ICI Key priorities?  Click Yes"  
								   + "\nor click No and then press the Escape key to revert to the previous value.";
                    buttonClicked = System.Windows.Forms.MessageBox.Show(message, CopyOfParentConfigFormCommon.ApplicationTitle + " - Configuration - " + CopyOfParentConfigFormCommon.ConfigType + " - Input Error",
                                                                                                            System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                                                            System.Windows.Forms.MessageBoxIcon.Question,
                                                                                                            System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    this.moveToCell(column, row);
                }
                // buttonClicked starts as Cancel, so the OK-only dialog and suppressed runs never
                // reach the correction.
                if (buttonClicked == System.Windows.Forms.DialogResult.Yes)
                {
                    AutoCorrectPriorities();
                }
            }
        }


        /// <summary>
        /// Restores the ordering rule by shifting every non-PCN key to a higher number. The first
        /// pass reads edited values, so an edit in progress counts. It finds the largest PCN
        /// priority, starting from 0, and the smallest non-PCN priority, starting from 20. The
        /// second pass runs only when those two overlap or are equal.
        /// </summary>
        private void AutoCorrectPriorities()
        {
            bool PCN_Enabled = false;
            int currentHighestPCN_WhenTrue = 0;
            int currentLowestPCN_WhenFalse = 20;

            #region Find the highest and lowest priority numbers (and their corresponding rows) which are enabled and disabled ICI key PCNs

            int currentPriority = 20;
            int row;
            for (row = 0; row < this.dataGridViewICI.Rows.Count; row++)
            {
                currentPriority = System.Convert.ToInt16(this.dataGridViewICI[_optionsLoader.IciPriorityColumnName, row].EditedFormattedValue);
                PCN_Enabled = (bool)this.dataGridViewICI[_optionsLoader.IciPcnColumnName, row].EditedFormattedValue;
                if ((PCN_Enabled) && (currentPriority > currentHighestPCN_WhenTrue))
                {
                    currentHighestPCN_WhenTrue = currentPriority;
                }
                if ((!PCN_Enabled) && (currentPriority < currentLowestPCN_WhenFalse))
                {
                    currentLowestPCN_WhenFalse = currentPriority;
                }
            }

            #endregion

            // For example, PCN keys at 3 and 5 and non-PCN keys at 4 and 10 give 5 - 4 = 1. Each
            // non-PCN key then moves up by 2, to 6 and 12, leaving every PCN key below every
            // non-PCN key. A negative difference means the rule already holds, and nothing is
            // written.
            int difference = currentHighestPCN_WhenTrue - currentLowestPCN_WhenFalse;
            if (difference >= 0)
            {
                for (row = 0; row < this.dataGridViewICI.Rows.Count; row++)
                {
                    currentPriority = System.Convert.ToInt16(this.dataGridViewICI[_optionsLoader.IciPriorityColumnName, row].EditedFormattedValue);
                    PCN_Enabled = (bool)this.dataGridViewICI[_optionsLoader.IciPcnColumnName, row].EditedFormattedValue;
                    if (!PCN_Enabled)
                    {
                        currentPriority = currentPriority + difference + 1;
                    }

                    #region make sure that the priority is between 1 and 20

                    // Keeps the 1 to 20 range after the shift. Any non-PCN key that would pass 20
                    // is set to 20, so several keys can end up sharing that value.
                    if (currentPriority < 1)
                    {
                        currentPriority = 1;
                    }
                    if (currentPriority > 20)
                    {
                        currentPriority = 20;
                    }

                    #endregion

                    // Suppressed because committing the checkbox and writing the priority can move
                    // or end the edit, which would otherwise run CellValidating and could reopen
                    // the dialog.
                    this._suppressDataGridValidation = true;

                    #region Ensure that both the PCN Check box & Priority are updated before exiting the cell

                    // Copies the checkbox's edited state into its value first, so a tick not yet
                    // committed survives the EndEdit that follows.
                    this.dataGridViewICI[_optionsLoader.IciPcnColumnName, row].Value = this.dataGridViewICI[_optionsLoader.IciPcnColumnName, row].EditedFormattedValue;
                    this.dataGridViewICI.EndEdit();

                    #endregion

                    // PCN rows are written back with their own priority, changed only by the
                    // clamping above.
                    this.dataGridViewICI[_optionsLoader.IciPriorityColumnName, row].Value = currentPriority;

                    this._suppressDataGridValidation = false;
                }
            }
        }


        /// <summary>
        /// Deselects the old current cell and selects the new one. Validation is suppressed because
        /// changing CurrentCell validates the cell being left.
        /// </summary>
        private void moveToCell(int column, int row)
        {
            this._suppressDataGridValidation = true;
            this.dataGridViewICI.CurrentCell.Selected = false;
            this.dataGridViewICI.CurrentCell = this.dataGridViewICI[column, row];
            this.dataGridViewICI.CurrentCell.Selected = true;
            this._suppressDataGridValidation = false;
        }


        /// <summary>
        /// Raised by the grid when a value cannot be formatted or committed to the data source. It
        /// routes to the same dialogs as validation failures.
        /// </summary>
        private void dataGridViewICI_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            DisplayDataError(e.RowIndex, e.ColumnIndex);
        }


        /// <summary>
        /// Returns the smallest priority number among rows without PCN, or 20 when there are none.
        /// PCN state comes from the edited checkbox, but priority comes from the committed cell
        /// value, so an unfinished priority edit is not counted. For example, non-PCN priorities 7
        /// and 12 return 7.
        /// </summary>
        private int HighestPriority_PCN_WhenFalse()
        {
            int highestPriority_PCN_WhenFalse = 20;

            #region Find highest priority number for an ICI key with PCN Disabled

            int currentPriority;
            bool PCN_Enabled;
            for (int row = 0; row < this.dataGridViewICI.Rows.Count; row++)
            {
                PCN_Enabled = (bool)this.dataGridViewICI[_optionsLoader.IciPcnColumnName, row].EditedFormattedValue;
                if (!PCN_Enabled)
                {
                    currentPriority = System.Convert.ToInt16(this.dataGridViewICI[_optionsLoader.IciPriorityColumnName, row].Value);
                    if (currentPriority < highestPriority_PCN_WhenFalse)
                    {
                        highestPriority_PCN_WhenFalse = System.Convert.ToInt16(this.dataGridViewICI[_optionsLoader.IciPriorityColumnName, row].Value);
                    }
                }
            }

            #endregion

            return highestPriority_PCN_WhenFalse;
        }


        /// <summary>
        /// Returns the largest priority number among rows with PCN, or 0 when there are none. It
        /// reads values the same way as HighestPriority_PCN_WhenFalse, so PCN priorities 3 and 4
        /// return 4.
        /// </summary>
        private int lowestPriority_PCN_WhenTrue()
        {
            int lowestPriority_PCN_WhenTrue = 0;

            #region Find highest priority number for an ICI key with PCN Enabled

            int currentPriority;
            bool PCN_Enabled;
            for (int row = 0; row < this.dataGridViewICI.Rows.Count; row++)
            {
                PCN_Enabled = (bool)this.dataGridViewICI[_optionsLoader.IciPcnColumnName, row].EditedFormattedValue;
                if (PCN_Enabled)
                {
                    currentPriority = System.Convert.ToInt16(this.dataGridViewICI[_optionsLoader.IciPriorityColumnName, row].Value);
                    if (currentPriority > lowestPriority_PCN_WhenTrue)
                    {
                        lowestPriority_PCN_WhenTrue = System.Convert.ToInt16(this.dataGridViewICI[_optionsLoader.IciPriorityColumnName, row].Value);
                    }
                }
            }

            #endregion

            return lowestPriority_PCN_WhenTrue;
        }


        /// <summary>
        /// Checks Priority and PCN cells against three rules: priorities lie in 1 to 20, PCN keys
        /// have lower numbers than every non-PCN key, and non-PCN keys have higher numbers than
        /// every PCN key. The cell being validated supplies its new value from e.FormattedValue,
        /// and the other value of the pair comes from the same row's edited cell. Any failure calls
        /// DisplayDataError, clears IsValid and cancels, which keeps the user in the cell.
        /// </summary>
        private void dataGridViewICI_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            // Reset on every call, including calls made while validation is suppressed and calls
            // for other columns.
            this.IsValid = true;
            if (this._suppressDataGridValidation == false)
            {
                if (this.dataGridViewICI.Columns[e.ColumnIndex].Name == _optionsLoader.IciPriorityColumnName
                    || this.dataGridViewICI.Columns[e.ColumnIndex].Name == _optionsLoader.IciPcnColumnName)
                {
                    bool PCN_Enabled = false;
                    Int16 currentPriority = 20;
                    try
                    {
                        if (this.dataGridViewICI.Columns[e.ColumnIndex].Name == _optionsLoader.IciPriorityColumnName)
                        {
                            try
                            {
                                // Only FormatException is caught here. An overflow such as 40000,
                                // beyond the Int16 range, falls through to the outer catch, which
                                // handles it the same way.
                                currentPriority = System.Convert.ToInt16(e.FormattedValue);
                            }
                            catch (System.FormatException)
                            {
                                DisplayDataError(e.RowIndex, e.ColumnIndex);
                                this.IsValid = false;
                                e.Cancel = true;
                                return;
                            }
                            PCN_Enabled = (bool)this.dataGridViewICI[_optionsLoader.IciPcnColumnName, e.RowIndex].EditedFormattedValue;
                        }
                        else if (this.dataGridViewICI.Columns[e.ColumnIndex].Name == _optionsLoader.IciPcnColumnName)
                        {
                            try
                            {
                                currentPriority = System.Convert.ToInt16(this.dataGridViewICI[_optionsLoader.IciPriorityColumnName, e.RowIndex].EditedFormattedValue);
                            }
                            catch (System.FormatException)
                            {
                                DisplayDataError(e.RowIndex, e.ColumnIndex);
                                this.IsValid = false;
                                e.Cancel = true;
                                return;
                            }
                            PCN_Enabled = (bool)e.FormattedValue;
                        }

                        // Both bounds are computed from committed priorities across all rows, so
                        // this row's old priority is included.
                        int highestPriority_PCN_WhenFalse = HighestPriority_PCN_WhenFalse();
                        int lowestPriorityPcnWhenTrue = lowestPriority_PCN_WhenTrue();

                        // For example, with a non-PCN minimum of 7, entering 8 on a PCN row fails
                        // because 8 >= 7, while 6 passes.
                        if ((currentPriority < 1) || (currentPriority > 20)
                            || ((PCN_Enabled) && (currentPriority >= highestPriority_PCN_WhenFalse)))
                        {
                            DisplayDataError(e.RowIndex, e.ColumnIndex);
                            this.IsValid = false;
                            e.Cancel = true;
                            return;
                        }
                        // For example, with a PCN maximum of 4, setting a non-PCN row to 4 fails
                        // and setting it to 5 passes.
                        if (!PCN_Enabled && currentPriority <= lowestPriorityPcnWhenTrue)
                        {
                            DisplayDataError(e.RowIndex, e.ColumnIndex);
                            this.IsValid = false;
                            e.Cancel = true;
                            return;
                        }


                    }
                    catch
                    {
                        // Catches anything else thrown above, such as an overflow or a PCN value
                        // that is not a boolean, and treats it as invalid.
                        DisplayDataError(e.RowIndex, e.ColumnIndex);
                        this.IsValid = false;
                        e.Cancel = true;
                    }
                }
            }
        }


        /// <summary>
        /// Forces CellValidating on every visible cell by making each one current in turn, from the
        /// last row and column back to the first. Afterwards it restores the original current cell
        /// and selection. It returns false as soon as any move or step throws; true means every
        /// move succeeded.
        /// </summary>
        private bool triggerValidationOfEveryCell(System.Windows.Forms.DataGridView dataGridView)
        {

            int currentColumn = 0;
            int currentRow = 0;

            // Captured before the pass because the pass moves the current cell. (0, 0) is used
            // when there is no current cell.
            System.Windows.Forms.DataGridViewSelectedCellCollection selectedCells = dataGridView.SelectedCells;

            if (dataGridView.CurrentCell != null)
            {
                currentColumn = dataGridView.CurrentCell.ColumnIndex;
                currentRow = dataGridView.CurrentCell.RowIndex;
            }

            int hiddenColumns = 0;
            int column;
            int row;
            try
            {
                for (column = 0; column < dataGridView.Columns.Count; column++)
                {
                    if (dataGridView.Columns[column].Visible == false)
                        hiddenColumns++;
                }
                // The starting column is the column count minus the hidden ones. For example, with
                // 7 columns of which 1 is hidden, each row is scanned from index 5 down to 0.
                column = dataGridView.Columns.Count - hiddenColumns - 1;

                // Next loop enters the last proper cell and then tab's out of it in the grid
                // This loop checks every cell in the grid for an error.
                for (row = dataGridView.Rows.Count - 1; row >= 0; row--)
                {
                    column = dataGridView.Columns.Count - hiddenColumns - 1;
                    for (; column >= 0; column--)
                    {
                        if ((dataGridView[column, row] != null) && (dataGridView[column, row].Visible == true))
                        {
                            try
                            {
                                // Setting CurrentCell validates the previously current cell, and a
                                // cancelled validation surfaces here as an exception.
                                dataGridView.CurrentCell = dataGridView[column, row];
                            }
                            catch
                            {
                                return false;
                            }
                        }
                    }
                }
                // Moving back to the original cell also validates the last cell visited.
                if ((dataGridView[currentColumn, currentRow] != null) && (dataGridView[currentColumn, currentRow].Visible == true))
                {
                    dataGridView.CurrentCell = dataGridView[currentColumn, currentRow];
                }

                // Reselects the cells that were selected on entry.
                foreach (System.Windows.Forms.DataGridViewCell cell in selectedCells)
                {
                    if ((dataGridView[cell.ColumnIndex, cell.RowIndex] != null) && (dataGridView[cell.ColumnIndex, cell.RowIndex].Visible == true))
                    {

                        dataGridView[cell.ColumnIndex, cell.RowIndex].Selected = true;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Reports edits to the host through ContentChanged, but only after Load has completed.
        /// </summary>
        private void dataGridViewICI_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            if (_formIsLoaded == true)
            {
                this.ContentChanged(sender, e);
            }
        }


        /// <summary>
        /// When a key-column cell changes state, it is deselected and the cell to its right in the
        /// same row is selected instead, which moves selection off the read-only key column. The
        /// index check avoids stepping past the last column.
        /// </summary>
        private void dataGridViewICI_CellStateChanged(object sender, System.Windows.Forms.DataGridViewCellStateChangedEventArgs e)
        {
            if (dataGridViewICI.Columns[e.Cell.ColumnIndex].Name == _optionsLoader.IciNumberColumnName)
            {
                this.dataGridViewICI[_optionsLoader.IciNumberColumnName, e.Cell.RowIndex].Selected = false;
                if (this.dataGridViewICI.Columns[_optionsLoader.IciNumberColumnName].Index < this.dataGridViewICI.Columns.Count - 1)
                {
                    this.dataGridViewICI[this.dataGridViewICI.Columns[_optionsLoader.IciNumberColumnName].Index + 1, e.Cell.RowIndex].Selected = true;
                }
            }
        }


        /// <summary>
        /// A click on a colour button opens the colour dialog only when the loader reports PCN
        /// enabled. The chosen colour paints the button and is stored in the hidden column as a
        /// Win32 integer, the form ColourTheButtons reads back. A click on the PCN checkbox while
        /// PCN is disabled only shows a message, and VisibleChanged makes that column read-only in
        /// that state.
        /// </summary>
        private void dataGridViewICI_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (dataGridViewICI.Columns[e.ColumnIndex].Name == ICIOptionsPage._buttonColumnName)
            {
                if (_optionsLoader.IciIsPcnEnabled)
                {
                    if (colorDialog.ShowDialog() != DialogResult.Cancel)
                    {
                        this.dataGridViewICI[_buttonColumnName, e.RowIndex].Style.BackColor = this.colorDialog.Color;
                        this.dataGridViewICI[_buttonColumnName, e.RowIndex].Style.SelectionBackColor = this.colorDialog.Color;
                        // ToWin32 keeps only the red, green and blue parts, so the alpha of the
                        // chosen colour is not stored.
                        this.dataGridViewICI[_optionsLoader.IciColourColumnName, e.RowIndex].Value = System.Drawing.ColorTranslator.ToWin32(this.colorDialog.Color);
                        this.ContentChanged(sender, e);
                    }
                }
                else
                {
                    string message = "You cannot set the priority colour if PCN is disabled in the Priority Call Notification configuration.";
                    MessageBox.Show(message, this.CopyOfParentConfigFormCommon.ApplicationTitle + " - Configuration - " + this.CopyOfParentConfigFormCommon.ConfigType + " - Feature is currently unavailable",
                        MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }
            else if (dataGridViewICI.Columns[e.ColumnIndex].Name == _optionsLoader.IciPcnColumnName)
            {
                if (!_optionsLoader.IciIsPcnEnabled)
                {
                    string message = "You cannot set the priority if PCN is disabled in the Priority Call Notification configuration.";
                    MessageBox.Show(message, this.CopyOfParentConfigFormCommon.ApplicationTitle + " - Configuration - " + this.CopyOfParentConfigFormCommon.ConfigType + " - Feature is currently unavailable",
                        MessageBoxButtons.OK, MessageBoxIcon.Question);
                }

            }
        }


        /// <summary>
        /// For the ConfigOptionsICILensor configuration, the button and PCN columns are hidden and
        /// the text column widens from 216 to 286, taking the 40 and 30 pixels those two columns
        /// used. Any other configuration shows both columns again and restores the 216 width.
        /// </summary>
        private void CheckStateOfHiddenColumns(Lorravo.Configuration.ConfigTypes configType)
        {
            if (configType == Lorravo.Configuration.ConfigTypes.ConfigOptionsICILensor)
            {
                this.dataGridViewICI.Columns[_optionsLoader.IciTextColumnName].Width = 286;
                this.dataGridViewICI.Columns[ICIOptionsPage._buttonColumnName].Visible = false;
                this.dataGridViewICI.Columns[_optionsLoader.IciPcnColumnName].Visible = false;
            }
            else
            {
                this.dataGridViewICI.Columns[_optionsLoader.IciTextColumnName].Width = 216;
                dataGridViewICI.Columns[ICIOptionsPage._buttonColumnName].Visible = true;
                dataGridViewICI.Columns[_optionsLoader.IciPcnColumnName].Visible = true;
            }
        }


        /// <summary>
        /// Refreshes display state each time the grid's visibility changes. It recolours the
        /// buttons unless the grid has been left before, makes the first row's text cell current
        /// and selected, and styles the button and PCN columns by the loader's PCN setting. With
        /// PCN disabled, the PCN column is read-only and both columns are painted gray. Otherwise
        /// the PCN column is editable with white cells, and the buttons show their stored colours.
        /// </summary>
        private void dataGridViewICI_VisibleChanged(object sender, EventArgs e)
        {
            if (!_doNotReloadPriorityColours)
            {
                ColourTheButtons();
            }

            this.dataGridViewICI.ClearSelection();
            int visibleColumns = 0;

            foreach (System.Windows.Forms.DataGridViewColumn clmn in dataGridViewICI.Columns)
            {
                if (clmn.Visible == true)
                {
                    visibleColumns++;
                }
            }

            if (dataGridViewICI.Rows.Count > 0)
            {
                dataGridViewICI.CurrentCell = dataGridViewICI[_optionsLoader.IciTextColumnName, 0];
            }

            if (dataGridViewICI.CurrentCell != null)
            {
                dataGridViewICI.CurrentCell.Selected = true;
            }

            // The string indexer returns null for a column name that is not present, so this block
            // is skipped until both columns exist.
            if ((dataGridViewICI.Columns[ICIOptionsPage._buttonColumnName] != null)
                && (dataGridViewICI.Columns[_optionsLoader.IciPcnColumnName] != null))
            {
                if (!_optionsLoader.IciIsPcnEnabled)
                {
                    dataGridViewICI.Columns[_optionsLoader.IciPcnColumnName].ReadOnly = true;
                    int grayColour = System.Drawing.ColorTranslator.ToWin32(System.Drawing.Color.Gray);
                    foreach (DataGridViewRow dr in dataGridViewICI.Rows)
                    {
                        this.dataGridViewICI[ICIOptionsPage._buttonColumnName, dr.Index].Style.BackColor = System.Drawing.ColorTranslator.FromWin32(grayColour);
                        this.dataGridViewICI[ICIOptionsPage._buttonColumnName, dr.Index].Style.SelectionBackColor = System.Drawing.ColorTranslator.FromWin32(grayColour);
                        this.dataGridViewICI[_optionsLoader.IciPcnColumnName, dr.Index].Style.BackColor = System.Drawing.ColorTranslator.FromWin32(grayColour);
                        this.dataGridViewICI[_optionsLoader.IciPcnColumnName, dr.Index].Style.SelectionBackColor = System.Drawing.ColorTranslator.FromWin32(grayColour);
                    }
                    // Column visibility for the configuration type is applied only when a parent
                    // form is known.
                    if (this.CopyOfParentConfigFormCommon != null)
                    {
                        CheckStateOfHiddenColumns(this.CopyOfParentConfigFormCommon.ConfigType);
                    }
                }
                else
                {
                    dataGridViewICI.Columns[_optionsLoader.IciPcnColumnName].ReadOnly = false;
                    int white = System.Drawing.ColorTranslator.ToWin32(System.Drawing.Color.White);
                    foreach (DataGridViewRow dr in dataGridViewICI.Rows)
                    {
                        dataGridViewICI[_optionsLoader.IciPcnColumnName, dr.Index].Style.BackColor = System.Drawing.ColorTranslator.FromWin32(white);
                        dataGridViewICI[_optionsLoader.IciPcnColumnName, dr.Index].Style.ForeColor = System.Drawing.ColorTranslator.FromWin32(white);
                        dataGridViewICI[_optionsLoader.IciPcnColumnName, dr.Index].Style.SelectionBackColor = System.Drawing.ColorTranslator.FromWin32(white);
                    }

                    // Runs even when _doNotReloadPriorityColours is set, so with PCN enabled the
                    // buttons are repainted from the stored values every time.
                    ColourTheButtons();

                    if (this.CopyOfParentConfigFormCommon != null)
                    {
                        CheckStateOfHiddenColumns(this.CopyOfParentConfigFormCommon.ConfigType);
                    }
                }
            }
        }


        /// <summary>
        /// Repeats the silent whole-grid validation when focus leaves the grid, so IsValid reflects
        /// every cell rather than only the last one edited. It then sets the flag that makes later
        /// VisibleChanged calls skip their first recolouring.
        /// </summary>
        private void dataGridViewICI_Leave(object sender, EventArgs e)
        {
            this._suppressErrorMessages = true;
            this.IsValid = triggerValidationOfEveryCell(this.dataGridViewICI);
            this._suppressErrorMessages = false;

            this._doNotReloadPriorityColours = true;
        }


        #endregion
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxICI = new System.Windows.Forms.GroupBox();
            this.dataGridViewICI = new System.Windows.Forms.DataGridView();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.groupBoxICI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewICI)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxICI
            // 
            this.groupBoxICI.Controls.Add(this.dataGridViewICI);
            this.groupBoxICI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxICI.Location = new System.Drawing.Point(5, 5);
            this.groupBoxICI.Name = "groupBoxICI";
            this.groupBoxICI.Size = new System.Drawing.Size(374, 272);
            this.groupBoxICI.TabIndex = 0;
            this.groupBoxICI.TabStop = false;
            this.groupBoxICI.Text = "Incoming Call Identifier";
            // 
            // dataGridViewICI
            // 
            this.dataGridViewICI.AllowUserToAddRows = false;
            this.dataGridViewICI.AllowUserToDeleteRows = false;
            this.dataGridViewICI.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewICI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewICI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewICI.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewICI.MultiSelect = false;
            this.dataGridViewICI.Name = "dataGridViewICI";
            this.dataGridViewICI.RowHeadersWidth = 20;
            this.dataGridViewICI.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewICI.Size = new System.Drawing.Size(368, 253);
            this.dataGridViewICI.TabIndex = 6;
            this.dataGridViewICI.Leave += new System.EventHandler(this.dataGridViewICI_Leave);
            this.dataGridViewICI.CellStateChanged += new System.Windows.Forms.DataGridViewCellStateChangedEventHandler(this.dataGridViewICI_CellStateChanged);
            this.dataGridViewICI.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewICI_CellValidating);
            this.dataGridViewICI.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewICI_CurrentCellDirtyStateChanged);
            this.dataGridViewICI.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewICI_DataError);
            this.dataGridViewICI.VisibleChanged += new System.EventHandler(this.dataGridViewICI_VisibleChanged);
            this.dataGridViewICI.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewICI_CellContentClick);
            // 
            // ICIOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxICI);
            this.MinimumSize = new System.Drawing.Size(384, 282);
            this.Name = "ICIOptionsPage";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(384, 282);
            this.Tag = "965";
            this.Load += new System.EventHandler(this.ICIOptionsPage_Load);
            this.groupBoxICI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewICI)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        #region IConfigPage Members

        /// <summary>
        /// Explicit interface event that forwards subscriptions to the base control's event of the
        /// same name, so handlers attached through IConfigPage are stored on the base class's
        /// event.
        /// </summary>
        event OptionPageChangeSettings IConfigPage.OnOptionPageChangeSettings
        {
            add { base.OnOptionPageChangeSettings += value; }
            remove { base.OnOptionPageChangeSettings -= value; }
        }

        #endregion
    }
}
