using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Lorravo.Configuration;
using Xunit;

namespace Lorravo.Tests
{
    /// <summary>
    /// The bounds the grid pages check as the user types a value into a cell. The pages' own
    /// switch for loading keeps their input-error boxes shut, so a refused edit just stays open.
    /// </summary>
    public class RuleTests
    {
        static DataGridView Grid(IConfigPage page, string grid)
        {
            page.GetType().GetField("_suppressErrorMessages", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, true);
            return Private.Field<DataGridView>(page, grid);
        }

        static bool Refused(DataGridView grid, string column, int value)
        {
            grid.CurrentCell = grid[column, 0];
            grid.BeginEdit(false);
            grid.EditingControl.Text = value.ToString();
            bool refused = !grid.EndEdit();
            grid.CancelEdit();
            return refused;
        }

        [Fact]
        public void IciPriorityRunsFromOneToTwenty()
        {
            // A PCN key needs a higher priority (lower number) than the keys without PCN, here 10.
            Machine.Install();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Machine.RootKey + @"\Switchboard"))
                key.SetValue("PCN Enabled", 1);
            ICIOptionsPage page = Dialog.Switchboard<ICIOptionsPage>();
            DataGridView grid = Grid(page, "dataGridViewICI");
            SwitchboardOptionsLoader loader = Private.Field<SwitchboardOptionsLoader>(page, "_optionsLoader");
            foreach (DataRow row in loader.IciDataTable.Rows)
                row[loader.IciPriorityColumnName] = 10;
            loader.IciDataTable.Rows[0][loader.IciPcnColumnName] = true;

            Assert.True(Refused(grid, loader.IciPriorityColumnName, 0));
            Assert.False(Refused(grid, loader.IciPriorityColumnName, 1));
            Assert.True(Refused(grid, loader.IciPriorityColumnName, 21));

            // A number too large for the column gets the input-error box, which is answered.
            page.GetType().GetField("_suppressErrorMessages", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, false);
            bool refused = false;
            Modal.Answer(() => refused = Refused(grid, loader.IciPriorityColumnName, 40000), dialog => dialog.DialogResult = DialogResult.OK);
            Assert.True(refused);
        }

        [Fact]
        public void GatewayPortsRunFrom300To65535()
        {
            Machine.Install();
            IntuitionGatewayOptionsPage page = Dialog.Switchboard<IntuitionGatewayOptionsPage>();
            DataGridView grid = Grid(page, "dataGridViewIntuitionGateways");
            SwitchboardOptionsLoader loader = Private.Field<SwitchboardOptionsLoader>(page, "_optionsLoader");

            foreach (string port in new[] { loader.IntuitionGatewayRemoteMsgPortColumnName, loader.RemoteH323PortColumnName })
            {
                Assert.True(Refused(grid, port, 299));
                Assert.False(Refused(grid, port, 300));
                Assert.False(Refused(grid, port, 65535));
                Assert.True(Refused(grid, port, 65536));
            }
        }

        [Fact]
        public void NumbersPageTakesAHundredthPlan()
        {
            Machine.Install();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Machine.RootKey + @"\Switchboard"))
                for (int i = 0; i < 99; i++)
                    key.SetValue(string.Format("NumberPlan{0:0000}", i), (1000 + i).ToString());
            NumbersOptionsPage page = Dialog.Switchboard<NumbersOptionsPage>();
            DataTable plans = Private.Field<SwitchboardOptionsLoader>(page, "_optionsLoader").NumberPlanDataTable;
            Assert.Equal(99, plans.Rows.Count);

            // A refusal would be a message box: it is closed so that the count tells.
            Modal.Answer(() => Private.Raise(page, "AddButtonClicked"), dialog => dialog.Close());

            Assert.Equal(100, plans.Rows.Count);
        }
    }
}
