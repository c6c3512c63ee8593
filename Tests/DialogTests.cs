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

            Button next = Private.Field<Button>(form, "buttonNext");
            while (next.Text != "Finish")
                Private.Raise(form, "buttonNext_Click");
            Assert.Equal("Connection Modes", form.CurrentPage.DisplayName);
            Assert.Contains("Item 12 of 12", form.Text);
        }

        [Fact]
        public void AdvancedDialogAppliesAChangeAndStaysOpen()
        {
            ConfigFormCommon form = Show(ConfigTypes.Advanced);
            Button apply = Private.Field<Button>(form, "buttonApply");
            Assert.True(apply.Visible);
            Assert.False(apply.Enabled);

            Private.Field<RadioButton>(form.CurrentPage, "radioButtonPBXUsesCIU").Checked = true;
            Assert.True(apply.Enabled);
            Modal.Answer(apply.PerformClick, dialog => dialog.DialogResult = DialogResult.Yes);
            Application.DoEvents();

            Assert.True(form.Visible);
            Assert.Null(Machine.Value(Machine.RunOnceKey, "ConfigWizard.exe"));
        }

        [Fact]
        public void NoToTheQuitQuestionKeepsTheDialogOpen()
        {
            Machine.Install();
            ConfigFormCommon form = Show(ConfigTypes.Wizard, Plugins.Database());
            string question = null;
            Modal.Answer(form.Close, dialog =>
            {
                question = dialog.Text;
                dialog.DialogResult = DialogResult.No;
            });

            Assert.Contains("Quit Intuition Configuration", question);
            Assert.True(form.Visible);
        }

        [Fact]
        public void HelpToggleHidesTheHelpAndAMissingHelpFileIsAnnounced()
        {
            ConfigFormCommon form = Show(ConfigTypes.Wizard);
            Assert.Equal("No help is currently available", Private.Field<Label>(form, "labelHelpTitle").Text);

            Private.Field<CheckBox>(form, "checkBoxHelpToggleButton").Checked = true;
            Assert.False(Private.Field<Button>(form, "buttonNextHelp").Visible);
            Private.Field<CheckBox>(form, "checkBoxHelpToggleButton").Checked = false;
            Assert.True(Private.Field<Button>(form, "buttonNextHelp").Visible);
        }
    }
}
