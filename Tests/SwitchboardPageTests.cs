/*
 * Each test sets a switchboard options page through its controls or handlers, calls Save, then
 * builds a fresh page or loader and asserts what is read back, and in places the registry values
 * under SwitchboardKey or the IPAGW.ini text written. Every test first calls Machine.Install().
 * Some then seed the registry or the ini file before the page is built, so that the page starts
 * from those values. Pages come from either Plugins.Switchboard().Page or Dialog.Switchboard, and
 * Loader reaches the loader holding a page's tables and settings. Modal.Answer wraps each step
 * that opens a dialog and answers that dialog, so confirmations and editors never wait for a user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Lorravo.Configuration;
using Xunit;

namespace Lorravo.Tests
{
    /// <summary>
    /// Each page as a user sets it, saved, then read back through a new plug-in, as at the next
    /// start of the wizard.
    /// </summary>
    public class SwitchboardPageTests
    {
        /// <summary>
        /// Registry path that the switchboard pages read and write; tests seed values here before
        /// building a page and read values here after Save.
        /// </summary>
        const string SwitchboardKey = Machine.RootKey + @"\Switchboard";

        /// <summary>
        /// The loader is read from the page's _optionsLoader field. Its tables and properties show
        /// what the page loaded or will save, and the page's grids are bound to what it holds.
        /// </summary>
        static SwitchboardOptionsLoader Loader(IConfigPage page)
        {
            return Private.Field<SwitchboardOptionsLoader>(page, "_optionsLoader");
        }

        [Fact]
        public void HardwarePageKeepsTheInterfaceTypeAndPort()
        {
            Machine.Install();
            HardwareOptionsPage page = Plugins.Switchboard().Page<HardwareOptionsPage>();
            // Selecting the CIU radio button and port COM3 are the only changes; both must survive
            // a save and a fresh plug-in's page.
            Private.Field<RadioButton>(page, "radioButtonPBXUsesCIU").Checked = true;
            Private.Field<ComboBox>(page, "comboBoxCommunicationPort").Text = "COM3";

            Assert.True(page.Save());

            HardwareOptionsPage reloaded = Plugins.Switchboard().Page<HardwareOptionsPage>();
            Assert.True(Private.Field<RadioButton>(reloaded, "radioButtonPBXUsesCIU").Checked);
            Assert.Equal("COM3", Private.Field<ComboBox>(reloaded, "comboBoxCommunicationPort").Text);
        }

        [Fact]
        public void HardwarePageKeepsThePSAInterfaceUntilM2250ForcesNone()
        {
            // The page hides its PSA group: the installer's choice stands until the M2250
            // interface, which takes no PSA interface, is picked.
            Machine.Install();
            // Interface 2 with RanInterface 1 is seeded before the page is built. A save that
            // leaves the PSA controls alone must keep RanInterface at 1.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SwitchboardKey))
            {
                key.SetValue("Interface", 2);
                key.SetValue("RanInterface", 1);
            }
            HardwareOptionsPage page = Plugins.Switchboard().Page<HardwareOptionsPage>();
            Assert.True(page.Save());
            Assert.Equal(1, Machine.Value(SwitchboardKey, "RanInterface"));

            // The same page is saved again with M2250 chosen, and the stored RanInterface must
            // drop to 0.
            Private.Field<RadioButton>(page, "radioButtonPBXUsesM2250").Checked = true;
            Assert.True(page.Save());
            Assert.Equal(0, Machine.Value(SwitchboardKey, "RanInterface"));
        }

        [Fact]
        public void GatewayPageKeepsItsTableAndTheDefaultGateway()
        {
            string dataDirectory = Machine.Install();
            IntuitionGatewayOptionsPage page = Dialog.Switchboard<IntuitionGatewayOptionsPage>();
            SwitchboardOptionsLoader loader = Loader(page);
            DataGridView grid = Private.Field<DataGridView>(page, "dataGridViewIntuitionGateways");
            // Adding a gateway gives a second row at index 1. Its message port is set to 40000,
            // and its default cell is made current and clicked, so GateWay2 becomes the default.
            Private.Raise(page, "buttonAddGateway_Click");
            grid[loader.IntuitionGatewayRemoteMsgPortColumnName, 1].Value = 40000;
            int isDefault = grid.Columns[loader.IntuitionGatewayIsDefaultColumnName].Index;
            grid.CurrentCell = grid[isDefault, 1];
            // The click handler is raised by hand with the default column's index and row 1, the
            // same cell just made current.
            Private.Raise(page, "dataGridViewIntuitionGateways_CellContentClick", new DataGridViewCellEventArgs(isDefault, 1));

            Assert.True(page.Save());

            // The default gateway reaches IPAGW.ini as ActiveGateWay=GateWay2.
            Assert.Contains("ActiveGateWay=GateWay2", File.ReadAllText(Path.Combine(dataDirectory, "IPAGW.ini")));
            // A new plug-in's page rereads the gateways: two rows, the port kept, and the default
            // flags false then true, so only the added row is the default.
            DataTable gateways = Loader(Plugins.Switchboard().Page<IntuitionGatewayOptionsPage>()).IntuitionGatewaysDataTable;
            Assert.Equal(2, gateways.Rows.Count);
            Assert.Equal(40000, gateways.Rows[1][loader.IntuitionGatewayRemoteMsgPortColumnName]);
            Assert.Equal(new object[] { false, true }, gateways.Rows.Cast<DataRow>().Select(row => row[loader.IntuitionGatewayIsDefaultColumnName]));

            // With gateways in use, the page loaded from the file deletes the selected gateway.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SwitchboardKey))
                key.SetValue("Interface", 3);
            page = Dialog.Switchboard<IntuitionGatewayOptionsPage>();
            grid = Private.Field<DataGridView>(page, "dataGridViewIntuitionGateways");
            // Making row 0 current selects GateWay1 for the delete button, and the confirmation is
            // answered Yes.
            grid.CurrentCell = grid[0, 0];
            Modal.Answer(() => Private.Field<Button>(page, "buttonDeleteGateway").PerformClick(), dialog => dialog.DialogResult = DialogResult.Yes);
            Assert.True(page.Save());

            // After the delete the ini counts one gateway and has no GateWay1 section. The
            // surviving row still has gateway number 2 as a short, so it keeps its number rather
            // than being renumbered to 1.
            string ini = File.ReadAllText(Path.Combine(dataDirectory, "IPAGW.ini"));
            Assert.Contains("NoOfGateWay=1", ini);
            Assert.DoesNotContain("[GateWay1]", ini);
            Assert.Equal(new object[] { (short)2 }, Loader(Plugins.Switchboard().Page<IntuitionGatewayOptionsPage>()).IntuitionGatewaysDataTable.Rows.Cast<DataRow>().Select(row => row[loader.IntuitionGatewayColumnName]));
        }

        [Fact]
        public void IGClientPageStartsFromItsDefaultsAndKeepsWhatIsSet()
        {
            Machine.Install();
            IGClientSettingsOptionsPage page = Dialog.Switchboard<IGClientSettingsOptionsPage>();
            TextBox jitter = Private.Field<TextBox>(page, "textBoxJitterBufferSize");
            ComboBox codec = Private.Field<ComboBox>(page, "comboBoxCodec");
            // A fresh install shows the defaults: jitter buffer 90 and codec U-Law.
            Assert.Equal("90", jitter.Text);
            Assert.Equal("U-Law", codec.SelectedValue);

            jitter.Text = "120";
            codec.SelectedValue = "A-Law";
            Private.Field<ComboBox>(page, "comboBoxTypeOfService").SelectedIndex = 3;
            // The voice group's Leave handler is raised before Save, as focus leaving the group
            // would raise it in use.
            Private.Raise(page, "groupBoxVoiceSettings_Leave");
            Assert.True(page.Save());

            SwitchboardOptionsLoader reloaded = Loader(Plugins.Switchboard().Page<IGClientSettingsOptionsPage>());
            Assert.Equal(120, reloaded.IgClientJitterBufferSize);
            Assert.Equal("A-Law", reloaded.IgClientCodec);
            // Type of service is checked against entry 3 of the loader's own list, the entry
            // picked by SelectedIndex 3 above.
            Assert.Equal(reloaded.IgClientTypesOfService[3], reloaded.IgClientTypeOfService);

            // A loader of its own reads the settings without the Hardware page's sound cards.
            SwitchboardOptionsLoader alone = new SwitchboardOptionsLoader();
            // LoadIGClientSettingsOptions on a bare loader returns true and reads the saved 120,
            // with no page or hardware load beforehand.
            Assert.True(alone.LoadIGClientSettingsOptions());
            Assert.Equal(120, alone.IgClientJitterBufferSize);
        }

        [Fact]
        public void IGClientPageKeepsACodecItDoesNotList()
        {
            string dataDirectory = Machine.Install();
            // The ini names codec G729, which the codec box does not list. After the Leave handler
            // the loader must still hold G729 rather than a listed codec.
            File.WriteAllText(Path.Combine(dataDirectory, "IPAGW.ini"), "[Codec]\nMode=G729\n");
            IGClientSettingsOptionsPage page = Dialog.Switchboard<IGClientSettingsOptionsPage>();
            Private.Raise(page, "groupBoxVoiceSettings_Leave");

            Assert.Equal("G729", Loader(page).IgClientCodec);
        }

        [Fact]
        public void IPAttendantsPageAddsEditsAndDeletesServers()
        {
            Machine.Install();
            IPAttendantOptionsPage page = Dialog.Switchboard<IPAttendantOptionsPage>();
            ListView list = Private.Field<ListView>(page, "ListViewIPAttendants");
            // Three servers are added through the server dialog, one SIP URI each, in the order
            // one, two, three, and each dialog is accepted.
            foreach (string uri in new[] { "sip:one@pbx", "sip:two@pbx", "sip:three@pbx" })
                Modal.Answer(() => Private.Raise(page, "ButtonAddIPAttendant_Click"), dialog =>
                {
                    Private.Field<TextBox>(dialog, "textBoxSipUri").Text = uri;
                    dialog.AcceptButton.PerformClick();
                });
            // The third server is edited to position 1 with primary TN 4001.
            list.Items[2].Selected = true;
            Modal.Answer(() => Private.Raise(page, "ButtonEditIPAttendant_Click"), dialog =>
            {
                Private.Field<NumericUpDown>(dialog, "numericUpDownPosition").Value = 1;
                Private.Field<TextBox>(dialog, "textBoxPrimaryTN").Text = "4001";
                dialog.AcceptButton.PerformClick();
            });
            // After the edit the list reads three, one, two. Deleting item 1 therefore removes
            // one, and the remaining servers hold positions 1 and 2.
            list.Items[1].Selected = true;
            Private.Raise(page, "ButtonDeleteIPAttendant_Click");
            Assert.Equal(new[] { 1, 2 }, Loader(page).IPAttendantList.Select(server => server.Position));

            Assert.True(page.Save());

            List<SwitchBoardConfig.IPAttendant> servers = Loader(Plugins.Switchboard().Page<IPAttendantOptionsPage>()).IPAttendantList;
            // The reload shows three then two. The edited TN is kept, and the second server reads
            // Direct although no server type was set.
            Assert.Equal(new[] { "sip:three@pbx", "sip:two@pbx" }, servers.Select(server => server.SipUri));
            Assert.Equal("4001", servers[0].PrimaryTN);
            Assert.Equal("Direct", servers[1].ServerType);
            // Server 01 under the IP Attendant servers key holds the position-1 server's SIP URI.
            Assert.Equal("sip:three@pbx", Machine.Value(SwitchboardKey + @"\PBX Connections\IP Attendant\Servers\Server 01", "SIP URI"));
        }

        [Fact]
        public void IPAttendantClientPageKeepsTheDeviceAndHeadsetIntegration()
        {
            Machine.Install();
            IPAttendantClientSettingsOptionsPage page = Dialog.Switchboard<IPAttendantClientSettingsOptionsPage>();
            // The audio device text and the Nortel integration box are set, and then the voice
            // group's Leave handler is raised before Save.
            Private.Field<ComboBox>(page, "comboBoxVoiceAudioDevice").Text = "Headset";
            Private.Field<CheckBox>(page, "checkBoxIntegrateWithNortelDevice").Checked = true;
            Private.Raise(page, "groupBoxVoiceSettings_Leave");

            Assert.True(page.Save());

            IPAttendantClientSettingsOptionsPage reloaded = Dialog.Switchboard<IPAttendantClientSettingsOptionsPage>();
            Assert.Equal("Headset", Private.Field<ComboBox>(reloaded, "comboBoxVoiceAudioDevice").Text);
            Assert.True(Private.Field<CheckBox>(reloaded, "checkBoxIntegrateWithNortelDevice").Checked);
        }

        [Fact]
        public void ICIPageKeepsTextPriorityPcnAndColour()
        {
            Machine.Install();
            // PCN Enabled is seeded first. Row 4 then gets text Reception, priority 1 and PCN on.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SwitchboardKey))
                key.SetValue("PCN Enabled", 1);
            ICIOptionsPage page = Dialog.Switchboard<ICIOptionsPage>();
            SwitchboardOptionsLoader loader = Loader(page);
            DataGridView grid = Private.Field<DataGridView>(page, "dataGridViewICI");
            grid[loader.IciTextColumnName, 4].Value = "Reception";
            grid[loader.IciPriorityColumnName, 4].Value = 1;
            grid[loader.IciPcnColumnName, 4].Value = true;
            Color orange = Color.FromArgb(255, 128, 0);
            // The colour dialog's colour is set before the colour button's click is raised. The
            // dialog is answered OK, so row 4 takes orange.
            Private.Field<ColorDialog>(page, "colorDialog").Color = orange;
            int button = grid.Columns["ButtonColumnName"].Index;
            Modal.Answer(() => Private.Raise(page, "dataGridViewICI_CellContentClick", new DataGridViewCellEventArgs(button, 4)),
                dialog => dialog.DialogResult = DialogResult.OK);

            Assert.True(page.Save());

            ICIOptionsPage reloaded = Dialog.Switchboard<ICIOptionsPage>();
            DataRow row = Loader(reloaded).IciDataTable.Rows[4];
            Assert.Equal("Reception", row[loader.IciTextColumnName]);
            // The priority is compared through ToString, so the check holds whatever numeric type
            // the reloaded column uses.
            Assert.Equal("1", row[loader.IciPriorityColumnName].ToString());
            Assert.Equal(true, row[loader.IciPcnColumnName]);
            Color shown = Private.Field<DataGridView>(reloaded, "dataGridViewICI")["ButtonColumnName", 4].Style.BackColor;
            // Colours are compared by ARGB value, because Color equality also weighs how the
            // colour was made. Row 4's button cell must show the saved colour.
            Assert.Equal(orange.ToArgb(), shown.ToArgb());
            // Reload must leave the ICI table at 20 rows, neither adding nor dropping rows on a
            // reread.
            Assert.True(reloaded.Reload());
            Assert.Equal(20, Loader(reloaded).IciDataTable.Rows.Count);
        }

        [Fact]
        public void FlexPageKeepsAFeatureInASlot()
        {
            Machine.Install();
            FLEXOptionsPage page = Dialog.Switchboard<FLEXOptionsPage>();
            SwitchboardOptionsLoader loader = Loader(page);
            DataGridView grid = Private.Field<DataGridView>(page, "dataGridViewFlex");
            grid.CurrentCell = grid["FlexNameComboBoxColumnName", 2];
            // The name cell of slot 2 is put into edit mode, and Busy Verify is chosen in its
            // combo box.
            grid.BeginEdit(false);
            ComboBox name = (ComboBox)grid.EditingControl;
            name.SelectedIndex = name.FindStringExact("Busy Verify");
            // Leaving the cell ends the edit, as moving to another slot or page does.
            grid.CurrentCell = grid["FlexFeatureComboBoxColumnName", 2];
            // Making the feature cell current commits the edit, and the feature cell must already
            // hold BVR.
            Assert.Equal("BVR", grid.CurrentCell.Value);

            Assert.True(page.Save());

            FLEXOptionsPage reloaded = Plugins.Switchboard().Page<FLEXOptionsPage>();
            // A fresh plug-in's page is reloaded, and slot 2 must still hold BVR in the feature
            // column.
            Assert.True(reloaded.Reload());
            DataTable flex = Loader(reloaded).FlexDataTable;
            Assert.Equal("BVR", flex.Rows[2][loader.FlexFeatureColumnName]);
        }

        [Fact]
        public void NumbersPageKeepsThePlansAndTheirCount()
        {
            Machine.Install();
            NumbersOptionsPage page = Dialog.Switchboard<NumbersOptionsPage>();
            SwitchboardOptionsLoader loader = Loader(page);
            DataGridView grid = Private.Field<DataGridView>(page, "dataGridViewNumberPlan");
            foreach (string plan in new[] { "2XXX", "9#" })
            {
                // Each Add leaves the new row in edit mode, so the plan is typed into the editing
                // control and EndEdit commits it.
                Private.Raise(page, "AddButtonClicked");
                grid.EditingControl.Text = plan;
                grid.EndEdit();
            }

            Assert.True(page.Save());

            NumbersOptionsPage reloaded = Plugins.Switchboard().Page<NumbersOptionsPage>();
            Assert.True(reloaded.Reload());
            DataTable plans = Loader(reloaded).NumberPlanDataTable;
            Assert.Equal(new[] { "2XXX", "9#" }, plans.Rows.Cast<DataRow>().Select(row => row[loader.NumberPlanColumnName]));
            // NumberPlanEntries stores the plan count, here 2.
            Assert.Equal(2, Machine.Value(SwitchboardKey, "NumberPlanEntries"));

            // The page loaded from the registry deletes the selected plan.
            page = Dialog.Switchboard<NumbersOptionsPage>();
            grid = Private.Field<DataGridView>(page, "dataGridViewNumberPlan");
            // Row 0 (2XXX) is deleted. The remaining 9# moves up to NumberPlan0000, NumberPlan0001
            // is removed, and the count falls to 1.
            grid.CurrentCell = grid[0, 0];
            Modal.Answer(() => Private.Field<Button>(page, "buttonDeleteNumberPlan").PerformClick(), dialog => dialog.DialogResult = DialogResult.Yes);
            Assert.True(page.Save());

            Assert.Equal("9#", Machine.Value(SwitchboardKey, "NumberPlan0000"));
            Assert.Null(Machine.Value(SwitchboardKey, "NumberPlan0001"));
            Assert.Equal(1, Machine.Value(SwitchboardKey, "NumberPlanEntries"));
        }

        [Fact]
        public void GeneralPageKeepsTrunkGroupsCodesLookUpsAndAlarms()
        {
            Machine.Install();
            GeneralOptionsPage page = Plugins.Switchboard().Page<GeneralOptionsPage>();
            // Trunk groups 24, VIP code VIP2, name lookup off and major alarm on are set, and all
            // four must survive a new plug-in's page.
            Private.Field<TextBox>(page, "textBoxTrunkGroups").Text = "24";
            Private.Field<TextBox>(page, "textBoxVip").Text = "VIP2";
            Private.Field<CheckBox>(page, "checkBoxNameLookup").Checked = false;
            Private.Field<CheckBox>(page, "checkBoxMajorAlarm").Checked = true;

            Assert.True(page.Save());

            GeneralOptionsPage reloaded = Plugins.Switchboard().Page<GeneralOptionsPage>();
            Assert.Equal("24", Private.Field<TextBox>(reloaded, "textBoxTrunkGroups").Text);
            Assert.Equal("VIP2", Private.Field<TextBox>(reloaded, "textBoxVip").Text);
            Assert.False(Private.Field<CheckBox>(reloaded, "checkBoxNameLookup").Checked);
            Assert.True(Private.Field<CheckBox>(reloaded, "checkBoxMajorAlarm").Checked);

            // Trunk groups that are not a number are not saved.
            Private.Field<TextBox>(reloaded, "textBoxTrunkGroups").Text = "";
            // Save returns false once the trunk groups box is empty.
            Assert.False(reloaded.Save());
        }

        [Fact]
        public void IncomingCallsPageKeepsTheAlertAndTheSoundCard()
        {
            // This machine may have no sound card, so the loader is handed two, as the Hardware
            // page's load would list them.
            Machine.Install();
            IncomingCallOptionsPage page = new IncomingCallOptionsPage(LoaderWithSoundCards());
            bool changed = false;
            ((IConfigPage)page).OnOptionPageChangeSettings += control => changed = true;
            Private.Field<ComboBox>(page, "comboBoxAudioDevice").SelectedItem = "Card B";
            Assert.True(changed);
            Private.Field<CheckBox>(page, "checkBoxPlayIncomingCallSignal").Checked = true;
            Private.Field<CheckBox>(page, "checkBoxRepeatCallSignal").Checked = true;
            Private.Field<NumericUpDown>(page, "numericUpDownRepeatDelay").Value = 2500;
            Private.Field<TextBox>(page, "textBoxSoundFile").Text = "/sounds/ring.wav";
            Private.Field<ComboBox>(page, "comboBoxAudioDevice").SelectedItem = "Card B";

            Assert.True(page.Save());

            // A second loader with the same two cards rereads the saved device, repeat delay,
            // sound file and repeat flag.
            IncomingCallOptionsPage reloaded = new IncomingCallOptionsPage(LoaderWithSoundCards());
            Assert.Equal("Card B", Private.Field<ComboBox>(reloaded, "comboBoxAudioDevice").SelectedItem);
            Assert.Equal(2500, Private.Field<NumericUpDown>(reloaded, "numericUpDownRepeatDelay").Value);
            Assert.Equal("/sounds/ring.wav", Private.Field<TextBox>(reloaded, "textBoxSoundFile").Text);
            Assert.True(Private.Field<CheckBox>(reloaded, "checkBoxRepeatCallSignal").Checked);
        }

        /// <summary>
        /// LoadHardwareOptions runs first, and then HardwareSoundCards is replaced by a fixed
        /// two-card list. The incoming-calls page therefore sees Card A and Card B whatever this
        /// machine has.
        /// </summary>
        static SwitchboardOptionsLoader LoaderWithSoundCards()
        {
            SwitchboardOptionsLoader loader = new SwitchboardOptionsLoader();
            loader.LoadHardwareOptions();
            loader.HardwareSoundCards = new List<string> { "Card A", "Card B" };
            return loader;
        }

        [Fact]
        public void TheSwitchboardPluginOffersTheIncomingCallsPage()
        {
            Machine.Install();
            // Incoming Calls is the last of the plug-in's configuration pages.
            Assert.Equal("Incoming Calls", Plugins.Switchboard().ConfigurationPages.Last().DisplayName);
        }
    }
}
