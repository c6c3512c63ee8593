using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Globalization;
using System.IO;

using Lorravo.Diagnostics;


namespace Lorravo.Resources.Language
{
    /// <summary>
    /// Translates strings and controls using file based resources.
    /// </summary>
    public class LanguageManager
    {
        private string _MissingTranslationsFileLocation = "";

        /// <summary>
        /// Write only property to hook up TranslationWriter's
        /// fileLocation property.
        /// </summary>
        public string MissingTranslationsFileLocation
        {
            // This takes effect at the next write, since the writer builds the file path at that
            // point.
            set { translationWriter.FileLocation = value; }
        }

        // the current language in place
        private CultureInfo currentCulture;

        // write all the missing translations to file.
        private TranslationWriter translationWriter = null;

        private ResourceManager resourceManager;

        public LanguageManager(string baseName, CultureInfo currentCulture)
        {
            this.currentCulture = currentCulture;

            this.translationWriter = new TranslationWriter(baseName, currentCulture);
            // Resources are read from a "languages" folder beside the executable, for example
            // languages\Strings.de-DE.resources for baseName "Strings" and culture de-DE.
            this.resourceManager = ResourceManager.CreateFileBasedResourceManager(baseName, Path.GetDirectoryName(Application.ExecutablePath) + @"\languages", null);
        }

        /// <summary>
        /// Gets / sets the culture info used for the translation mechanism
        /// </summary>
        public CultureInfo CurrentCulture
        {
            set
            {
                // Passing the new culture to the writer makes it flush the old culture's missing
                // entries first.
                if (value != currentCulture)
                {
                    currentCulture = value;

                    // if there is an existing translator, update it to the new culture
                    if (translationWriter != null)
                        translationWriter.CurrentCulture = currentCulture;
                }
            }
            get
            {
                return currentCulture;
            }
        }

        /// <summary>
        /// Adds a missing translation string to the files output
        /// </summary>
        /// <param name="name">Name of the control</param>
        /// <param name="defaultText">The text of the control</param>
        private void OutputMissingString(string name, string defaultText)
        {
            translationWriter.AddMissingKey(name, defaultText);
        }

        /// <summary>
        /// Converts '\n' sequence to a multi line, mainly of use is translation
        /// settings.
        /// </summary>
        /// <param name="text">Text to convert</param>
        /// <returns>converted text</returns>
        private string ConvertToMultiLineString(string text)
        {
            if (text != null)
                return text.Replace(@"\n", "\n");
            return null;
        }

        /// <summary>
        /// Gets a translated string using the name passed in
        /// </summary>
        /// <param name="name">Display name</param>
        /// <returns>Reference to the translated string if a translation is available or the same default string passed in</returns>
        public string GetString(string name)
        {
            return GetString(name, "", this.currentCulture);
        }

        /// <summary>
        /// Gets a translated string using the control passed in and it current properties.
        /// </summary>
        /// <param name="name">Display name</param>
        /// <param name="defaultText">Default (current) text</param>
        /// <returns>Reference to the translated string if a translation is available or the same default string passed in</returns>
        public string GetString(string name, string defaultText)
        {
            return GetString(name, defaultText, this.currentCulture);
        }

        /// <summary>
        /// Check if the control is the child of a 
        /// </summary>
        /// <param name="control">The control to test</param>
        /// <returns>true if its a child of a control that has be marked as not translatable</returns>
        private bool IsMarkedAsNotTranslated(Control control)
        {
            // A control with no parent is never treated as marked.
            if (control.Parent != null)
            {
                try
                {
                    // This walks every ancestor up to the top. The first field holding this exact
                    // control that carries the attribute decides.
                    for (Control currentControl = control.Parent; currentControl != null; currentControl = currentControl.Parent)
                    {
                        // Only fields declared on each ancestor's own type are seen. Private
                        // fields of its base classes are not returned.
                        FieldInfo[] fields = currentControl.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

                        foreach (FieldInfo field in fields)
                        {
                            if (field.GetValue(currentControl) == control)
                            {
                                object[] attributes = field.GetCustomAttributes(typeof(TranslatedAttribute), false);
                                if (attributes.Length > 0)
                                {
                                    TranslatedAttribute attribute = attributes[0] as TranslatedAttribute;
                                    return !attribute.IsTranslated;
                                }
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // A reflection failure is only written to the debug output, and the control is
                    // then translated.
                    System.Diagnostics.Debug.Indent();
                    System.Diagnostics.Debug.WriteLine(string.Format("WARNING : Could Not Check If Parent Was Marked as '[Translated(false)]' ({0} : {1}) (PLEASE CONFIRM)", control.Name, control.Text));
                    System.Diagnostics.Debug.Unindent();
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                }
            }

            return false;
        }

        /// <summary>
        /// Gets a translated string using the control passed in and it current properties.
        /// </summary>
        /// <param name="control">The control whose details are to be used for translation</param>
        /// <returns>Reference to the translated string if a translation is available or the same default string passed in</returns>
        public string GetString(Control control)
        {
            // Returning null tells callers to keep the current text.
            if (IsMarkedAsNotTranslated(control))
            {
                return null;
            }

            return GetString(control.Name, control.Text, this.currentCulture);
        }

        /// <summary>
        /// Gets a translated string using the name and the default text passed in
        /// </summary>
        /// <param name="name">Display name</param>
        /// <param name="culture">A valid CultureInfo object to be used for translation</param>
        /// <returns>Reference to the translated string if a translation is available or the same default string passed in</returns>
        public string GetString(string name, CultureInfo culture)
        {
            return GetString(name, "", culture);
        }

        /// <summary>
        /// Gets a translated string using the name and the default text passed in
        /// </summary>
        /// <param name="name">Display name</param>
        /// <param name="defaultText">Defulat (current) text</param>
        /// <param name="culture">A valid CultureInfo object to be used for translation</param>
        /// <returns>Reference to the translated string if a translation is available or the same default string passed in</returns>
        public string GetString(string name, string defaultText, CultureInfo culture)
        {
            const string MethodName = "GetString";
            string translation = null;
            // Names are upper-cased for lookup, so control "btnOk" reads the resource key "BTNOK".
            try
            {
                // The culture argument is used only while CurrentCulture is set. Otherwise the
                // ResourceManager uses the thread's UI culture.
                if (currentCulture != null)
                    translation = resourceManager.GetString(name.ToUpper(), culture);
                else
                    translation = resourceManager.GetString(name.ToUpper());
            }
            catch (Exception ex)
            {
                // Any lookup failure is logged and treated as a missing translation.
                LogManager.Chapter(MethodBase.GetCurrentMethod().Module.Name).Error(MethodName + "(" + LogManager.GetStackTraceString() + ") - ", ex);
            }
            finally
            {
                // if there was no translation output it for later
                if (translation == null || translation.Length == 0)
                {
                    OutputMissingString(name.ToUpper(), defaultText);
                }
            }

            // A translated control can contain new lines in the string, as if you're typing normal dialogue.
            // so there has to be a conversion of the 'normal' translation \n to a machine readable alternative
            return ConvertToMultiLineString(translation);
        }


        /// <summary>
        /// Returns true if a certain control types text property should never be translated
        /// </summary>
        /// <param name="control">The control to check</param>
        /// <returns>True if this should not be translated</returns>
        private bool IgnoreControlText(Control control)
        {
            // These types keep their own Text. TranslateControl still translates ListView column
            // headers and the items of MenuStrip and StatusStrip, which are ToolStrips.
            return control is ListView
                || control is TextBox
                || control is TableLayoutPanel
                || control is MenuStrip
                || control is ToolStripContainer
                || control is StatusStrip
                || control is ComboBox;
        }

        /// <summary>
        /// Translate a selected list views column headers
        /// </summary>
        /// <param name="listview">The list view whose columns are to be translated</param>
        public void TranslateColumnHeaders(ListView listview)
        {
            foreach (ColumnHeader columnHeader in listview.Columns)
            {
                // Columns are looked up by Name, not by their text.
                string translatedText = GetString(columnHeader.Name, columnHeader.Text);
                if (translatedText != null)
                    columnHeader.Text = translatedText;
            }
        }

        /// <summary>
        /// Translate a selected form
        /// </summary>
        /// <param name="form">The form to translate</param>
        /// <param name="ExcludeFormText">Exclude the title of the form from getting translated</param>
        public void TranslateForm(Form form, bool ExcludeFormText)
        {
            // With the title excluded, only the form's children and their descendants are
            // translated.
            if (ExcludeFormText)
            {
                foreach (Control control in form.Controls)
                {
                    this.TranslateControl(control);
                }
            }
            else
            {
                TranslateControl(form);
            }
        }

        /// <summary>
        /// Translate a selected control
        /// </summary>
        /// <param name="control">The control to translate</param>
        public void TranslateControl(Control control)
        {
            // A marked control keeps its text, headers and items, but its children are still
            // walked and judged on their own.
            if (!IsMarkedAsNotTranslated(control))
            {
                // The bulk of translation
                if (control.Text != null && !IgnoreControlText(control))
                {
                    string translatedText = GetString(control);
                    if (translatedText != null)
                        control.Text = translatedText;
                }

                if (control is ListView)
                    TranslateColumnHeaders(control as ListView);

                if (control is ToolStrip)
                    TranslateToolStripItems(control as ToolStrip);
            }

            // any child items?
            if (control.HasChildren)
            {
                foreach (Control child in control.Controls)
                    TranslateControl(child);
            }
        }

        /// <summary>
        /// Translate menu items
        /// </summary>
        /// <param name="toolStrip">The menu item or a child of it</param>
        private void TranslateToolStripItems(ToolStrip toolStrip)
        {
            foreach (ToolStripItem toolStripItem in toolStrip.Items)
                TranslateToolStripItem(toolStripItem);
        }

        /// <summary>
        /// Translate menu items
        /// </summary>
        /// <param name="toolStripItem">The menu item or a child of it</param>
        private void TranslateToolStripItem(ToolStripItem toolStripItem)
        {
            if (toolStripItem.Text != null)
            {
                string translatedText = GetString(toolStripItem.Name, toolStripItem.Text);
                if (translatedText != null)
                    toolStripItem.Text = translatedText;

                // Drop-down items are visited only when the parent item's Text is not null.
                if (toolStripItem is ToolStripDropDownItem)
                    foreach (ToolStripItem otherToolStripItem in ((ToolStripDropDownItem)toolStripItem).DropDownItems)
                        TranslateToolStripItem(otherToolStripItem);
            }
        }
    }
}
