using System.Windows.Forms;
using Microsoft.Win32;
using Lorravo.Configuration;
using Xunit;

namespace Lorravo.Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void DatabasePageSavesANewDataSourceAndReadsItBack()
        {
            Machine.Install();
            DSNSelectionPage page = Plugins.Database().Page<DSNSelectionPage>();
            Private.Field<RadioButton>(page, "radioButtonNewConnection").Checked = true;
            Private.Field<TextBox>(page, "textBoxServerName").Text = @"db1\SQL";
            Private.Field<TextBox>(page, "textBoxDatabaseName").Text = "Switchboard";
            Private.Field<CheckBox>(page, "checkBoxWindowsAuthentication").Checked = true;

            Assert.True(page.Save());

            DSNSelectionPage reloaded = Plugins.Database().Page<DSNSelectionPage>();
            Assert.Equal(@"db1\SQL", Private.Field<TextBox>(reloaded, "textBoxServerName").Text);
            Assert.Equal("Switchboard", Private.Field<TextBox>(reloaded, "textBoxDatabaseName").Text);
            Assert.True(Private.Field<CheckBox>(reloaded, "checkBoxWindowsAuthentication").Checked);
            Assert.Equal("Intuition", Machine.Value(Machine.RootKey, "DatabaseName"));
            Assert.Equal("Yes", Machine.Value(@"Software\ODBC\ODBC.INI\Intuition", "Trusted_Connection"));
        }

        [Fact]
        public void DatabasePageSelectsAnExistingDataSource()
        {
            Machine.Install();
            using (RegistryKey sources = Registry.LocalMachine.CreateSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources"))
                sources.SetValue("Payroll", "SQL Server");
            DSNSelectionPage page = Plugins.Database().Page<DSNSelectionPage>();
            Private.Field<RadioButton>(page, "radioButtonExistingDatasource").Checked = true;
            Private.Field<ComboBox>(page, "comboBoxDataSource").SelectedItem = "Payroll";

            Assert.True(page.Save());

            DSNSelectionPage reloaded = Plugins.Database().Page<DSNSelectionPage>();
            Assert.Equal("Payroll", Private.Field<ComboBox>(reloaded, "comboBoxDataSource").SelectedItem);
            Assert.True(Private.Field<RadioButton>(reloaded, "radioButtonExistingDatasource").Checked);
        }

        [Fact]
        public void ConnectionModesPageSavesBothLoginModes()
        {
            Machine.Install();
            ConnectionMode page = Plugins.Database().Page<ConnectionMode>();
            Private.Field<RadioButton>(page, "radioButtonSystemIntegrated").Checked = true;
            Private.Field<RadioButton>(page, "radioButtonDatabaseIntegrated").Checked = true;

            Assert.True(page.Save());

            ConnectionMode reloaded = Plugins.Database().Page<ConnectionMode>();
            Assert.True(Private.Field<RadioButton>(reloaded, "radioButtonSystemIntegrated").Checked);
            Assert.True(Private.Field<RadioButton>(reloaded, "radioButtonDatabaseIntegrated").Checked);
            Assert.Equal("INT", Machine.Value(Machine.RootKey, "DirLoginMode"));
            Assert.Equal(new[] { "Switch.exe" }, Plugins.Database().Page<DSNSelectionPage>().ListOfApplicationNames);
        }
    }
}
