/*
 * Lets the user view and edit the IP attendant list held by the shared SwitchboardOptionsLoader.
 * The constructor loads the options through the loader, and the Load handler fills the list view
 * from the loader's IPAttendantList. The Add, Edit and Delete handlers change that list in place,
 * renumber every entry's Position and then rebuild the view. Save hands persistence back to the
 * loader, and VisibleChanged sets page availability from the loader's IsIPAttendantSelected flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SwitchBoardConfig;

namespace Lorravo.Configuration
{
    public partial class IPAttendantOptionsPage : BaseConfigUserControl, IConfigPage
    {
        #region Private Variables

        private bool _isValid = true;
        private bool _isAnAvailableOption = true;
        private SwitchboardOptionsLoader _optionsLoader;

        #endregion
        #region Constructors
       
        public IPAttendantOptionsPage(SwitchboardOptionsLoader optionsLoader)
            : base()
        {
            InitializeComponent();

            // The loader must be assigned before Reload, because Reload calls it directly; Reload
            // only loads data, and the list view is not filled until the Load event.
            _optionsLoader = optionsLoader;
            this.Reload();
            this.SettingsHaveLoaded = true;
        }

        #endregion

        #region IConfigPage Members

        public UserControl ConfigFormCommonUserCtrl
        {
            get { return this; }
        }

        public string DisplayName
        {
            get { return "IP Attendants"; }
        }

        /// <summary>
        /// This returns the list of application(s) names (executable(s)) that this page should be visible
        /// </summary>
        public List<string> ListOfApplicationNames
        {
            get
            {
                List<string> applicationNames = new List<string>();
                applicationNames.Add("Switch.exe");

                return applicationNames;
            }
        }


        public string HelpKeyword
        {
            get { return "990"; }
        }

        /// <summary>
        /// CHM file name used for Config Help
        /// </summary>
        public string Help_CHM_FileName
        {
            get { return "configwizard.chm"; }
        }

        /// <summary>
        /// Topic directory url (with HTM file name) used for Help when the Help is Topic Directory
        /// </summary>
        public string HelpTopic_HTM_URL_FileName
        {
            get { return "Intuition_Gateway_Configura.htm"; }
        }

        public bool IsValid
        {
            get
            {
                return _isValid;
            }

            set
            {
                _isValid = value;
            }
        }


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

        public bool Save()
        {
            return _optionsLoader.SaveIPAttendantOptions();
        }

        public bool Reload()
        {
            // Passes the loader's result straight through and does not redraw the list view, so
            // data reloaded after Load appears only after the next Add, Edit or Delete.
            if (_optionsLoader.LoadIPAttendantOptions() == true)
            {
                return true;
            }

            return false;
        }
        #endregion
        #region Private and Event Methods

        private void DisplayIPAttendantsInListView()
        {
            ListViewIPAttendants.Items.Clear();
            // Rows are built in list order, so a row's index in the view equals its index in
            // IPAttendantList; the first column shows a one-based number, so the third entry shows
            // "3".
            for (int count = 0; count <= (_optionsLoader.IPAttendantList.Count - 1); count++)
            {
                ListViewItem item = new ListViewItem();
                item.Text = Convert.ToString(count + 1);
                item.SubItems.Add(_optionsLoader.IPAttendantList[count].ServerType);
                item.SubItems.Add(_optionsLoader.IPAttendantList[count].SipUri);
                ListViewIPAttendants.Items.Add(item);
            }
            // Add is disabled once the list has four or more rows; because this runs after every
            // change, deleting one of four entries enables Add again.
            if (ListViewIPAttendants.Items.Count >= 4)
            {
                this.ButtonAddIPAttendant.Enabled = false;
            }
            else
            {
                this.ButtonAddIPAttendant.Enabled = true;
            }
        }

        private void IPAttendantsOptionsPage_Load(object sender, EventArgs e)
        {
            DisplayIPAttendantsInListView();
            ListViewIPAttendants.Select();
        }

        private void ButtonDeleteIPAttendant_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected, and its index is used directly
            // as the list index.
            if (ListViewIPAttendants.SelectedIndices.Count > 0 && ListViewIPAttendants.SelectedIndices[0] > -1)
            {
                _optionsLoader.IPAttendantList.RemoveAt(ListViewIPAttendants.SelectedIndices[0]);
                ResetIPAttendantPositions();
                DisplayIPAttendantsInListView();
            }
        }

        private void ButtonEditIPAttendant_Click(object sender, EventArgs e)
        {
            if (ListViewIPAttendants.SelectedIndices.Count > 0 && ListViewIPAttendants.SelectedIndices[0] > -1)
            {
                IPAttendantDetailForm form = new IPAttendantDetailForm();
                IPAttendant editedItem = form.EditServer(_optionsLoader.IPAttendantList[ListViewIPAttendants.SelectedIndices[0]]);
                // A null result leaves the list unchanged.
                if (editedItem != null)
                {
                    // The entry is removed and then inserted at its edited Position, which can
                    // move it. For example, with three entries, editing the first and setting
                    // Position to 3 removes it and inserts it at index 2, the end of the remaining
                    // two. Position must lie between 1 and the list count for Insert to accept it.
                    _optionsLoader.IPAttendantList.RemoveAt(ListViewIPAttendants.SelectedIndices[0]);
                    _optionsLoader.IPAttendantList.Insert(editedItem.Position - 1, editedItem);
                    ResetIPAttendantPositions();
                    DisplayIPAttendantsInListView();
                }
            }
        }

        private void ButtonAddIPAttendant_Click(object sender, EventArgs e)
        {
            IPAttendantDetailForm form = new IPAttendantDetailForm();
            // The next free one-based position is offered, so a list of two suggests 3; the
            // returned Position decides where the new entry is inserted.
            IPAttendant addedItem = form.AddServer(_optionsLoader.IPAttendantList.Count + 1);
            if (addedItem != null)
            {
                _optionsLoader.IPAttendantList.Insert(addedItem.Position - 1, addedItem);
                ResetIPAttendantPositions();
                DisplayIPAttendantsInListView();
            }
        }

        /// <summary>
        /// Rewrites each Position as its index plus one so stored positions match list order. For
        /// example, after deleting the second of three entries, the former third becomes Position
        /// 2.
        /// </summary>
        private void ResetIPAttendantPositions()
        {
            for (int count = 0; count <= (_optionsLoader.IPAttendantList.Count - 1); count++)
            {
                _optionsLoader.IPAttendantList[count].Position = count + 1;
            }
        }

        private void IPAttendantOptionsPage_VisibleChanged(object sender, EventArgs e)
        {
            if (_optionsLoader.IsIPAttendantSelected)
            {
                IsAnAvailableOption = true;
            }
            else
            {
                IsAnAvailableOption = false;
            }
        }

        #endregion
    }
}
