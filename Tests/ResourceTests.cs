using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Lorravo.Configuration;
using Lorravo.Resources;
using Lorravo.Resources.Language;
using Xunit;

namespace Lorravo.Tests
{
    /// <summary>
    /// Each test here starts from a ResourceLoader of its own, so no entry carries over from
    /// another test.
    /// </summary>
    public class ResourceLoaderTests
    {
        /// <summary>
        /// Both extensions go through the same save and load, so each file format must bring back
        /// all five kinds of item.
        /// </summary>
        [Theory]
        [InlineData("Items.resources")]
        [InlineData("Items.resx")]
        public void SaveAndLoadBringBackEveryKindOfItem(string fileName)
        {
            // A new folder for each run means Load can only find the file this test has just
            // saved.
            string file = Path.Combine(Machine.NewFolder(), fileName);
            ResourceLoader saved = new ResourceLoader { Filename = file };
            saved.AddItem("Logo", new Bitmap(4, 3));
            saved.AddItem("ApplicationFont", new Font(FontFamily.GenericSansSerif, 9f));
            saved.AddItem("ApplicationName", "Switchboard");
            saved.AddItem("BackColour", Color.FromArgb(10, 20, 30));
            saved.AddItem("Answer", 42);
            saved.Save();

            ResourceLoader loaded = new ResourceLoader { Filename = file };
            loaded.Load();

            // Five items were added, so five must come back. The lower-case names asked for below
            // show that lookups ignore case.
            Assert.Equal(5, loaded.Count);
            Assert.Equal(new Size(4, 3), loaded.getImage("logo").Size);
            Assert.Equal(9f, loaded.getFont("applicationfont").Size);
            Assert.Equal("Switchboard", loaded.getTextValue("ApplicationName"));
            // Colours are compared by ARGB because Color equality also compares name and
            // known-colour state, which a loaded colour need not share.
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), loaded.getColour("BackColour").ToArgb());
            Assert.Equal(42, loaded.getOtherItem("Answer"));
        }

        [Fact]
        public void OverwriteRemoveAndClearFollowTheirSwitches()
        {
            // With OverwriteExisting off, AddTextValue returns true only for a new key, and a
            // second add leaves the first value in place.
            ResourceLoader loader = new ResourceLoader { OverwriteExisting = false };
            Assert.True(loader.AddTextValue("NAME", "first"));
            Assert.False(loader.AddTextValue("NAME", "second"));
            Assert.Equal("first", loader.getTextValue("name"));

            loader.OverwriteExisting = true;
            // With overwriting on, the add still returns false because the key exists, but the
            // value is replaced.
            Assert.False(loader.AddTextValue("NAME", "third"));
            Assert.Equal("third", loader.getTextValue("name"));
            // A key differing only in case replaces the entry.
            Assert.False(loader.AddTextValue("Name", "fourth"));
            Assert.Equal(1, loader.Count);
            Assert.Equal("fourth", loader.getTextValue("NAME"));

            loader.AddItem("Logo", new Bitmap(2, 2));
            Assert.NotNull(loader.getImage("Logo"));
            loader.RemoveItem("NAME");
            Assert.Null(loader.getTextValue("name"));
            // Only the logo is left after the text entry is removed.
            Assert.Equal(1, loader.Count);
            loader.Clear();
            Assert.Equal(0, loader.Count);
            // Clear empties images as well as text values.
            Assert.Null(loader.getImage("logo"));
        }
    }

    public class BrandingTests
    {
        /// <summary>
        /// This runs inside the new domain. Its results go back through SetData because the calling
        /// domain reads them only with GetData.
        /// </summary>
        static void ReadTitles()
        {
            AppDomain.CurrentDomain.SetData("product", new Branding.Branding().ProductName);
            AppDomain.CurrentDomain.SetData("title", ConfigController.Instance.ApplicationTitle);
        }

        /// <summary>
        /// BrandingManager reads its file once per application domain.
        /// </summary>
        static string[] TitlesInANewDomain()
        {
            // The new domain's base is this program's folder, so it looks for branding files in
            // the same place as the test.
            AppDomain domain = AppDomain.CreateDomain("branding", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            domain.DoCallBack(ReadTitles);
            string[] titles = { (string)domain.GetData("product"), (string)domain.GetData("title") };
            // Unloading drops the branding read in that domain, so the next call reads the files
            // afresh.
            AppDomain.Unload(domain);
            return titles;
        }

        static void Brand(string file, string applicationName)
        {
            ResourceLoader branding = new ResourceLoader { Filename = file };
            branding.AddTextValue("ApplicationName", applicationName);
            branding.Save();
        }

        [Fact]
        public void CustomerBrandingWinsOverTheDefaultAndNoneGivesLorravo()
        {
            // BrandingManager looks beside the program and in every folder below it.
            string folder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "branding-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                // With no branding file, ProductName is null and the title falls back to
                // "Lorravo".
                Assert.Equal(new string[] { null, "Lorravo" }, TitlesInANewDomain());

                Brand(Path.Combine(folder, "DefaultBranding.resources"), "Default Console");
                Brand(Path.Combine(folder, "AcmeBranding.resources"), "Acme Console");

                // With both a Default and an Acme file present, the Acme file supplies both the
                // product name and the title.
                Assert.Equal(new[] { "Acme Console", "Acme Console" }, TitlesInANewDomain());
            }
            finally
            {
                // Deleting recursively removes both branding files, so a later run beside the
                // program starts unbranded.
                Directory.Delete(folder, true);
            }
        }
    }

    public class LanguageTests
    {
        /// <summary>
        /// LanguageManager reads languages\LanguageTests.resources beside the program.
        /// </summary>
        static LanguageTests()
        {
            // The file is written in the static constructor, so it exists before any test here
            // builds a LanguageManager.
            string languages = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "languages");
            Directory.CreateDirectory(languages);
            ResourceLoader strings = new ResourceLoader { Filename = Path.Combine(languages, "LanguageTests.resources") };
            // The verbatim string stores a backslash and an n. GetString must turn them into a
            // line break, as the assertion on "greeting" expects.
            strings.AddTextValue("Greeting", @"Good day\nto you");
            strings.AddTextValue("SampleForm", "Translated form");
            strings.AddTextValue("labelTitle", "Translated title");
            // The entries for labelKeep and textBoxName exist, so an unchanged control shows that
            // it was skipped rather than that it had no key.
            strings.AddTextValue("labelKeep", "Not wanted");
            strings.AddTextValue("textBoxName", "Not wanted");
            strings.Save();
        }

        class SampleForm : Form
        {
            public Label labelTitle = new Label { Name = "labelTitle", Text = "Title" };
            [Translated(false)]
            public Label labelKeep = new Label { Name = "labelKeep", Text = "Keep" };
            public TextBox textBoxName = new TextBox { Name = "textBoxName", Text = "typed" };

            public SampleForm()
            {
                Name = "SampleForm";
                Text = "Sample";
                Controls.Add(labelTitle);
                Controls.Add(labelKeep);
                Controls.Add(textBoxName);
            }
        }

        [Fact]
        public void GetStringTranslatesAndAMissingKeyReachesTheMisFile()
        {
            string folder = Machine.NewFolder();
            LanguageManager manager = new LanguageManager("LanguageTests", new CultureInfo("en-GB"));
            manager.MissingTranslationsFileLocation = folder;

            Assert.Equal("Good day\nto you", manager.GetString("greeting"));
            // A missing key gives null even when a default is passed; the default goes to the .mis
            // file instead.
            Assert.Null(manager.GetString("NoSuchKey", "Default text"));
            Assert.Null(manager.GetString("Accented", "Café à l'accueil"));
            // The .mis file is read only after this culture change, so the test relies on the
            // change to write the en-GB file.
            manager.CurrentCulture = new CultureInfo("fr-FR");

            TranslationReader missing = new TranslationReader();
            missing.readFile(Path.Combine(folder, "LanguageTests.en-GB.mis"));
            // Keys come back from the .mis file in upper case.
            Assert.Equal("Default text", missing["NOSUCHKEY"]);
            // The accented default must survive the write and read unchanged, so the file has to
            // keep non-ASCII characters.
            Assert.Equal("Café à l'accueil", missing["ACCENTED"]);
        }

        /// <summary>
        /// The writer is made in a method of its own, so nothing reaches it once the method returns
        /// and the collector can finalize it.
        /// </summary>
        static void LeaveAWriterThatCannotWrite(string folder)
        {
            // A folder where the .mis file would go makes writing it fail.
            Directory.CreateDirectory(Path.Combine(folder, "LanguageTests.en-GB.mis"));
            TranslationWriter writer = new TranslationWriter("LanguageTests", new CultureInfo("en-GB")) { FileLocation = folder };
            writer.AddMissingKey("Title", "Title");
        }

        [Fact]
        public void AWriterThatCannotWriteItsFileIsFinalizedWithoutEndingTheProgram()
        {
            LeaveAWriterThatCannotWrite(Machine.NewFolder());
            GC.Collect();
            // An exception thrown from a finalizer ends the process, so this test passes only if
            // finalizing a writer that cannot write throws nothing.
            GC.WaitForPendingFinalizers();
        }

        [Fact]
        public void TranslateFormLeavesMarkedAndIgnoredControlsAlone()
        {
            LanguageManager manager = new LanguageManager("LanguageTests", CultureInfo.InvariantCulture);
            SampleForm form = new SampleForm();
            manager.TranslateForm(form, false);

            Assert.Equal("Translated form", form.Text);
            Assert.Equal("Translated title", form.labelTitle.Text);
            Assert.Equal("Keep", form.labelKeep.Text);
            // The text box keeps what was typed even though the file holds a key for it.
            Assert.Equal("typed", form.textBoxName.Text);

            SampleForm titled = new SampleForm();
            // Passing true keeps the form's own title, while the controls are still translated.
            manager.TranslateForm(titled, true);
            Assert.Equal("Sample", titled.Text);
            Assert.Equal("Translated title", titled.labelTitle.Text);
        }
    }
}
