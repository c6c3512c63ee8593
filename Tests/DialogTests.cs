using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorravo.Configuration;
using Xunit;

namespace Lorravo.Tests
{
    /// <summary>
    /// ConfigFormCommon with both plug-ins, driven by its own buttons.
    /// </summary>
    public class DialogTests
    {
        static ConfigFormCommon Show(ConfigTypes mode)
        {
            Machine.Install();
            return Show(mode, Plugins.Switchboard(), Plugins.Database());
        }

        static ConfigFormCommon Show(ConfigTypes mode, params IConfigurable[] plugins)
        {
            ConfigFormCommon form = new ConfigFormCommon(mode, new List<IConfigurable>(plugins));
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void WizardSkipsUnavailablePagesBothWaysAndEndsOnFinish()
        {
            // An M2250 interface leaves out the gateway, IG client and IP attendant pages.
            ConfigFormCommon form = Show(ConfigTypes.Wizard);
            Assert.Equal("Hardware", form.CurrentPage.DisplayName);
            Assert.False(Private.Field<Button>(form, "buttonApply").Visible);

            Private.Raise(form, "buttonNext_Click");
            Assert.Equal("ICI", form.CurrentPage.DisplayName);
            Private.Raise(form, "buttonBack_Click");
            Assert.Equal("Hardware", form.CurrentPage.DisplayName);

            // Back stops on the first page even when that page is not available.
            HardwareOptionsPage hardware = (HardwareOptionsPage)form.CurrentPage;
            hardware.IsAnAvailableOption = false;
            Private.Raise(form, "buttonNext_Click");
            Private.Raise(form, "buttonBack_Click");
            Assert.Equal("Hardware", form.CurrentPage.DisplayName);
            hardware.IsAnAvailableOption = true;

            Button next = Private.Field<Button>(form, "buttonNext");
            while (next.Text != "Finish")
                Private.Raise(form, "buttonNext_Click");
            Assert.Equal("Connection Modes", form.CurrentPage.DisplayName);
            Assert.Contains("Item 12 of 12", form.Text);
        }

        /// <summary>
        /// Shows the dialog as the program does, with ShowDialog, and answers its questions:
        /// the user's steps run once it is up, then each question gets the next answer.
        /// </summary>
        static void ShowDialog(ConfigFormCommon form, Action steps, params DialogResult[] answers)
        {
            Queue<DialogResult> next = new Queue<DialogResult>(answers);
            Modal.Answer(() => form.ShowDialog(), dialog =>
            {
                if (dialog == form)
                    form.BeginInvoke(steps);
                else
                    dialog.DialogResult = next.Count > 0 ? next.Dequeue() : DialogResult.Cancel;
            });
        }

        [Fact]
        public void AdvancedDialogAppliesAChangeAndStaysOpen()
        {
            Machine.Install();
            ConfigController.Instance.ConfigurableItems.Clear();
            ConfigController.Instance.AddConfigurableItem(Plugins.Database());
            ConfigFormCommon form = new ConfigFormCommon(ConfigTypes.Advanced, ConfigController.Instance.ConfigurableItems);
            bool openAfterApply = false;

            ShowDialog(form, () =>
            {
                Button apply = Private.Field<Button>(form, "buttonApply");
                Assert.True(apply.Visible);
                Private.Field<TextBox>(form.CurrentPage, "textBoxServerName").Text = "db3";
                apply.PerformClick();
                openAfterApply = form.Visible;
                form.Close();
            }, DialogResult.Yes, DialogResult.Yes);

            Assert.True(openAfterApply);
            Assert.Null(Machine.Value(Machine.RunOnceKey, "ConfigWizard.exe"));
            Assert.Equal("db3", Machine.Value(@"Software\ODBC\ODBC.INI\Intuition", "Server"));
        }

        [Fact]
        public void NoToTheQuitQuestionKeepsTheDialogOpen()
        {
            Machine.Install();
            ConfigFormCommon form = new ConfigFormCommon(ConfigTypes.Wizard, new List<IConfigurable> { Plugins.Database() });
            bool openAfterNo = false;

            ShowDialog(form, () =>
            {
                form.Close();
                openAfterNo = form.Visible;
                form.Close();
            }, DialogResult.No, DialogResult.Yes);

            Assert.True(openAfterNo);
            Assert.False(form.Visible);
        }

        [Fact]
        public void HelpToggleHidesTheHelpAndAMissingHelpFileIsAnnounced()
        {
            ConfigFormCommon form = Show(ConfigTypes.Wizard);
            Assert.Equal("No help is currently available", Private.Field<Label>(form, "labelHelpTitle").Text);

            // The pressed Help button stands for the help shown.
            CheckBox help = Private.Field<CheckBox>(form, "checkBoxHelpToggleButton");
            Assert.True(help.Checked);
            help.Checked = false;
            Assert.False(Private.Field<Button>(form, "buttonNextHelp").Visible);
            help.Checked = true;
            Assert.True(Private.Field<Button>(form, "buttonNextHelp").Visible);
        }
    }
}
