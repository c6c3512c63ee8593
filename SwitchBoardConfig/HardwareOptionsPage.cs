/*
 * Shows the PBX and PSA hardware settings held by a SwitchboardOptionsLoader as radio buttons and
 * combo boxes, and writes them back. The constructor stores the loader and calls Reload, so every
 * handler and Save work on that same loader. Reload copies the loaded values into the controls,
 * and Save copies the controls into the loader and returns the loader's save result.
 * radioButtonChanged keeps the port box and PSA controls enabled or disabled to match the chosen
 * PBX interface, and sets the loader's Intuition and IP Attendant flags. The two Validating
 * handlers check typed text against the loader's lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lorravo.Configuration {
    /// <summary>
    /// This instance represents the user control to be used as the view
    /// </summary>
    public partial class HardwareOptionsPage : BaseConfigUserControl, IConfigPage {
        /// <summary>
        /// Set once in the constructor and read by every member; a null loader makes the Reload
        /// call in the constructor throw.
        /// </summary>
        private SwitchboardOptionsLoader _optionsLoader;
        /// <summary>
        /// Changed only through IsValid; nothing in this class sets it to false.
        /// </summary>
        private Boolean _isValid = true;
        private Boolean _isAnAvailableOption = true;

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="optionsLoader"></param>
        public HardwareOptionsPage(SwitchboardOptionsLoader optionsLoader) {
            // initialize
            InitializeComponent();

            // Must be assigned before Reload, which reads it.
            _optionsLoader = optionsLoader;
            
            // Checking buttons inside Reload raises radioButtonChanged, so the handlers already
            // run here, before SettingsHaveLoaded is set. The result is not checked, so if loading
            // fails the page opens with the controls as InitializeComponent left them.
            Reload();

            // This is a new tab so automatically setting it to true ensures it's saved correctly
            SettingsHaveLoaded = true;

            // Only the PBX interface options are shown
            this.groupBoxPSAInterface.Visible = false;
            // The PBX group takes the space of the hidden PSA group, but the PSA controls still
            // exist and Save still reads them.
            this.groupBoxPBXInterface.Dock = DockStyle.Fill;
    }

        #region IConfigPage Members
        // Get a reference to the BaseConfigUserControl like this...
        public UserControl ConfigFormCommonUserCtrl {
            get { return this; }
        }
        #endregion
        #region IConfigPage Members
        // define the name that will be shown in the list box
        public String DisplayName {
            get { return "Hardware";  }
        }
        #endregion
        #region IConfigPage Members
        /// <summary>
        /// A new one-entry list is built on each read, so a caller can change it without affecting
        /// later reads.
        /// </summary>
        public List<String> ListOfApplicationNames {
            get {
                List<String> list = new List<string>();
                list.Add("Switch.exe");
                return list;
            }
        }
        #endregion
        #region IConfigPage Members
        public String Help_CHM_FileName {
            get {
                return "configwizard.chm";
            }
        }
        #endregion
        #region IConfigPage Members
        public String HelpTopic_HTM_URL_FileName {
            get {
                return "Hardware_Configuration.htm";
            }
        }
        #endregion
        #region IConfigPage Members
        public Boolean IsValid {
            get { return _isValid; }
            set { _isValid = value; }
        }
        #endregion
        #region IConfigPage Members
        public Boolean IsAnAvailableOption {
            get { return _isAnAvailableOption; }
            set { _isAnAvailableOption = value; }
        }
        #endregion
        #region IConfigPage Members
        /// <summary>
        /// Always Both, whatever the page state.
        /// </summary>
        public ConfigTypes ConfigType {
            get { return ConfigTypes.Both; }
        }
        #endregion

        #region IConfigPage Members
        /// <summary>
        /// The five buttons share one group box, so at most one is checked. If none is checked,
        /// HardwarePbxInterfaceType keeps whatever value it already had.
        /// </summary>
        public bool Save() {
            if (radioButtonPBXUsesM2250.Checked == true)
                _optionsLoader.HardwarePbxInterfaceType = SwitchboardOptionsLoader.HardwarePBXInterfaceTypes.M2250_interface;

            if (radioButtonPBXUsesM2250MIB.Checked == true)
                _optionsLoader.HardwarePbxInterfaceType = SwitchboardOptionsLoader.HardwarePBXInterfaceTypes.M225_MIB_interface;

            if (radioButtonPBXUsesCIU.Checked == true)
                _optionsLoader.HardwarePbxInterfaceType = SwitchboardOptionsLoader.HardwarePBXInterfaceTypes.CIU_interface;

            if (radioButtonPBXUsesIntuition.Checked == true)
                _optionsLoader.HardwarePbxInterfaceType = SwitchboardOptionsLoader.HardwarePBXInterfaceTypes.Intuition_Gateway;

            if (RadioButtonPBXUsesIPAttendant.Checked == true)
                _optionsLoader.HardwarePbxInterfaceType = SwitchboardOptionsLoader.HardwarePBXInterfaceTypes.IP_Attendant;

            // Saved as shown, including text typed by hand that is not in the port list.
            _optionsLoader.HardwareCommunicationsPort = comboBoxCommunicationPort.Text;

            // Saved even while the PSA group is hidden or disabled.
            _optionsLoader.HardwareVoiceSoundCard = comboBoxPSADevice.Text;

            // Both PSA flags follow their buttons, so the choice made replaces the loaded one.
            _optionsLoader.HardwarePSAInterfaceIsMultimedia = radioButtonPSAUsesMultimedia.Checked;

            _optionsLoader.HardwareIsPsaInterfaceNone = radioButtonPSAUsesNone.Checked;

            // Returns exactly what SaveHardwareOptions returns.
            if (_optionsLoader.SaveHardwareOptions() == true)
                return true;
            else
                return false;            
        }
        #endregion

        #region IConfigPage Members
        /// <summary>
        /// When LoadHardwareOptions fails this returns false and no control is touched. Otherwise
        /// all PBX buttons are cleared, the lists are bound, and then one button is checked from
        /// the loaded type.
        /// </summary>
        public bool Reload() {
            if (_optionsLoader.LoadHardwareOptions() == true) {
                groupBoxPBXInterface.Enabled = true;

                // Clear the bools
                radioButtonPBXUsesM2250.Checked = false;
                // Clearing first means a loaded type that matches none of the five branches leaves
                // no PBX button checked.
                radioButtonPBXUsesM2250MIB.Checked = false;
                radioButtonPBXUsesCIU.Checked = false;
                radioButtonPBXUsesIntuition.Checked = false;
                RadioButtonPBXUsesIPAttendant.Checked = false;

                // Text is set after DataSource because binding a list can change the current text.
                comboBoxCommunicationPort.DataSource = _optionsLoader.HardwareCommunicationsPorts;
                comboBoxCommunicationPort.Text = _optionsLoader.HardwareCommunicationsPort;

                comboBoxPSADevice.DataSource = _optionsLoader.HardwareSoundCards;
                comboBoxPSADevice.Text = _optionsLoader.HardwareVoiceSoundCard;

                // Setup the Radio buttons
                if (_optionsLoader.HardwarePbxInterfaceType ==
                    SwitchboardOptionsLoader.HardwarePBXInterfaceTypes.M2250_interface) {
                    // These assignments run after the handler raised by the Checked change, so
                    // they override it. For M2250 the handler disables the PSA group, and the next
                    // line enables it again. The three serial-style types enable the port box,
                    // while Intuition and IP Attendant disable it.
                    radioButtonPBXUsesM2250.Checked = true;
                    groupBoxPSAInterface.Enabled = true;
                    comboBoxCommunicationPort.Enabled = true;
                } else if (_optionsLoader.HardwarePbxInterfaceType ==
                    SwitchboardOptionsLoader.HardwarePBXInterfaceTypes.M225_MIB_interface) {
                    radioButtonPBXUsesM2250MIB.Checked = true;
                    groupBoxPSAInterface.Enabled = true;
                    comboBoxCommunicationPort.Enabled = true;
                } else if (_optionsLoader.HardwarePbxInterfaceType ==
                    SwitchboardOptionsLoader.HardwarePBXInterfaceTypes.CIU_interface) {
                    radioButtonPBXUsesCIU.Checked = true;
                    groupBoxPSAInterface.Enabled = true;
                    comboBoxCommunicationPort.Enabled = true;
                } else if (_optionsLoader.HardwarePbxInterfaceType ==
                    SwitchboardOptionsLoader.HardwarePBXInterfaceTypes.Intuition_Gateway) {
                    radioButtonPBXUsesIntuition.Checked = true;
                    groupBoxPSAInterface.Enabled = false;
                    comboBoxCommunicationPort.Enabled = false;
                } else if (_optionsLoader.HardwarePbxInterfaceType ==
                    SwitchboardOptionsLoader.HardwarePBXInterfaceTypes.IP_Attendant) {
                    RadioButtonPBXUsesIPAttendant.Checked = true;
                    groupBoxPSAInterface.Enabled = false;
                    comboBoxCommunicationPort.Enabled = false;
                }

                // Setup other radio buttons
                if (_optionsLoader.HardwarePSAInterfaceIsMultimedia == true) {
                    // Multimedia wins if both flags are set. When both flags are false, neither
                    // PSA button is changed.
                    radioButtonPSAUsesMultimedia.Enabled = true;
                    radioButtonPSAUsesMultimedia.Checked = true;
                   
                    // If this test fails, the device box keeps whatever state radioButtonChanged
                    // last gave it.
                    if (_optionsLoader.HardwarePbxInterfaceType !=
                        SwitchboardOptionsLoader.HardwarePBXInterfaceTypes.Intuition_Gateway
                        && _optionsLoader.HardwarePbxInterfaceType != SwitchboardOptionsLoader.HardwarePBXInterfaceTypes.IP_Attendant
                        ) {
                        comboBoxPSADevice.Enabled = true;
                    }
                    radioButtonPSAUsesNone.Checked = false;
                } else if (_optionsLoader.HardwareIsPsaInterfaceNone == true) {
                    // None also disables the Multimedia button itself, not just the device box.
                    radioButtonPSAUsesMultimedia.Enabled = false;
                    radioButtonPSAUsesMultimedia.Checked = false;
                    comboBoxPSADevice.Enabled = false;
                    radioButtonPSAUsesNone.Checked = true;
                }
                return true;
            }
            else
                return false;
        }
        #endregion
        /// <summary>
        /// Wired to all seven radio buttons, so it runs for the button losing a check, for the one
        /// gaining it, and for each change made in Reload. Both loader flags are cleared and then
        /// at most one is set again, so they follow the current PBX choice. Example: picking IP
        /// Attendant clears both flags and sets IsIPAttendantSelected. It then disables the port
        /// and device boxes, and so also disables Multimedia.
        /// </summary>
        private void radioButtonChanged(object sender, EventArgs e) {
            // use the base config forms method to trigger the
            ContentChanged(sender, e);
            _optionsLoader.IsIntuitionGatewaySelected = false;
            _optionsLoader.IsIPAttendantSelected = false;

            if (radioButtonPBXUsesM2250.Checked == true) {
                comboBoxCommunicationPort.Enabled = true;
                // Checking None raises this handler again before this call finishes; the nested
                // call takes the same branch.
                radioButtonPSAUsesNone.Checked = true;
                groupBoxPSAInterface.Enabled = false;
            } else {
                groupBoxPSAInterface.Enabled = true;
                comboBoxCommunicationPort.Enabled = true;

                if (radioButtonPBXUsesIntuition.Checked == true) {
                    _optionsLoader.IsIntuitionGatewaySelected = true;
                    comboBoxCommunicationPort.Enabled = false;
                    comboBoxPSADevice.Enabled = false;
                } else
                    if (RadioButtonPBXUsesIPAttendant.Checked == true) {
                        _optionsLoader.IsIPAttendantSelected = true;
                        comboBoxCommunicationPort.Enabled = false;
                        comboBoxPSADevice.Enabled = false;
                    } else {
                        // This is the only place that re-enables the None button.
                        radioButtonPSAUsesNone.Enabled = true;
                        comboBoxPSADevice.Enabled = true;
                    }
            }

            // At this point the Multimedia button follows the device box.
            if (comboBoxPSADevice.Enabled == true)
                radioButtonPSAUsesMultimedia.Enabled = true;
            else
                radioButtonPSAUsesMultimedia.Enabled = false;

            // The final rule for the device box, overriding the branches above. Example: CIU with
            // None checked has the device box enabled in the else branch, and then disabled here.
            if (radioButtonPSAUsesMultimedia.Checked == true &&
                radioButtonPBXUsesIntuition.Checked == false &&
                RadioButtonPBXUsesIPAttendant.Checked == false)
                comboBoxPSADevice.Enabled = true;
            else {
                comboBoxPSADevice.Enabled = false;
            }


        }

        /// <summary>
        /// Any text change in either combo box, typed or set by Reload, is reported as changed
        /// content.
        /// </summary>
        private void ComboBoxChanged(object sender, EventArgs e) {
            // use the base config forms method to trigger the
            ContentChanged(sender, e);
        }

        /// <summary>
        /// Warns and moves focus back to the box when the text is not an entry in the loader's port
        /// list; the text stays as typed.
        /// </summary>
        private void comboBoxCommunicationPort_Validating(object sender, CancelEventArgs e) {
            if (_optionsLoader.HardwareCommunicationsPorts.Contains(comboBoxCommunicationPort.Text) == false) {
                MessageBox.Show("The Communications Port that you have selected is not valid",
                    CopyOfParentConfigFormCommon.ApplicationTitle + " - Configuration - " + CopyOfParentConfigFormCommon.ConfigType,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                comboBoxCommunicationPort.Select();
            }
        }

        /// <summary>
        /// Also records in the loader whether the text matched a sound card: false after a
        /// mismatch, true otherwise.
        /// </summary>
        private void comboBoxPSADevice_Validating(object sender, CancelEventArgs e) {
            if (_optionsLoader.HardwareSoundCards.Contains(comboBoxPSADevice.Text) == false) {
                MessageBox.Show("The PSA Device that you have selected is not valid",
                    CopyOfParentConfigFormCommon.ApplicationTitle + " - Configuration - " + CopyOfParentConfigFormCommon.ConfigType,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                comboBoxPSADevice.Select();
                _optionsLoader.IsSoundHardwareSelected = false;
                return;
            }
            _optionsLoader.IsSoundHardwareSelected = true;
        }

        /// <summary>
        /// Subscribers added through IConfigPage are attached to the base class event, so the base
        /// class raises them.
        /// </summary>
        event OptionPageChangeSettings IConfigPage.OnOptionPageChangeSettings
        {
            add
            {
                base.OnOptionPageChangeSettings += value;
            }
            remove
            {
                base.OnOptionPageChangeSettings -= value;
            }
        }
    }
}
