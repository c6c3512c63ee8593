using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Lorravo.Configuration;
using Lorravo.Resources.Language;
using Xunit;

namespace Lorravo.Tests
{
    public class ControllerTests
    {
        [Fact]
        public void SaveOptionsSavesEveryPageAndRemovesTheRunOnceValue()
        {
            string dataDirectory = Machine.Install();
            IConfigurable database = Plugins.Database();
            Private.Field<TextBox>(database.Page<DSNSelectionPage>(), "textBoxServerName").Text = "db2";
            ConfigController.Instance.AddConfigurableItem(database);
            ConfigController.Instance.AddConfigurableItem(Plugins.Switchboard());

            ConfigController.Instance.SaveOptions(ConfigTypes.Wizard);

            Assert.Null(Machine.Value(Machine.RunOnceKey, "ConfigWizard.exe"));
            Assert.Equal("db2", Machine.Value(@"Software\ODBC\ODBC.INI\Intuition", "Server"));
            Assert.Equal("STD", Machine.Value(Machine.RootKey, "DirLoginMode"));
            Assert.Contains("[GateWayServer]", File.ReadAllText(Path.Combine(dataDirectory, "IPAGW.ini")));
        }

        [Fact]
        public void TheProgramsStringsFileHoldsTheWarnings()
        {
            // The warnings of an invalid page and a failed save, as ConfigController builds them.
            ConfigController.Instance.LanguageManager = new LanguageManager("ConfigWizard", CultureInfo.InvariantCulture);
            foreach (string name in new[] { "ERROR_VALIDATING_PAGE_PART_1", "ERROR_VALIDATING_PAGE_PART_2", "ERROR_VALIDATING_PAGE_CAPTION",
                "PROBLEM_SAVING_CONFIG_SETTINGS_PART_1", "PROBLEM_SAVING_CONFIG_SETTINGS_PART_2", "PROBLEM_SAVING_CONFIG_SETTINGS_CAPTION" })
                Assert.False(string.IsNullOrEmpty(ConfigController.Instance.GetString(name)), name);
        }
    }
}
