using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Globalization;
using System.Windows.Forms;

using Lorravo.Diagnostics;


namespace Lorravo.Resources.Language
{
    /// <summary>
    /// Collects missing translations and writes them to a file.
    /// </summary>
    public class TranslationWriter : Dictionary<string, string>
    {
        /// <summary>
        /// Keys are names and values are the untranslated text. Entries reach disk on a culture
        /// change, at finalization, or through WriteToFile(string).
        /// </summary>
        private string resourceName = "";

        private string _FileLocation = Application.StartupPath;

        /// <summary>
        /// Gets or Sets the FileLocation where the writer stores the missing translation.
        /// Defaults to the application startup path.
        /// </summary>
        public String FileLocation
        {
            set { _FileLocation = value; }
            get { return _FileLocation; }
        }

        private CultureInfo currentCulture;

        /// <summary>
        /// The current culture, setting this value will flush out the current entries to a file
        /// if there are any and clear the dictionary
        /// </summary>
        public CultureInfo CurrentCulture
        {
            get { return currentCulture; }
            set
            {
                // The old entries are written before the culture changes, because the file name is
                // built from currentCulture. Clearing then starts the new culture empty.
                if (currentCulture != value)
                {
                    WriteToFile();

                    Clear();
                    currentCulture = value;
                }
            }
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="resourceName">The same base name to be passed to the resource manager</param>
        /// <param name="currentCulture"></param>
        public TranslationWriter(string resourceName, CultureInfo currentCulture)
        {
            this.resourceName = resourceName;
            this.currentCulture = currentCulture;
        }

        /// <summary>
        /// Empty class constructor
        /// </summary>
        public TranslationWriter() { }

        /// <summary>
        /// This runs on the finalizer thread and writes only if a culture is set and entries
        /// remain.
        /// </summary>
        ~TranslationWriter()
        {
            // write out any missing keys to a file; an exception leaving the finalizer thread
            // would end the process, so a failure is logged instead.
            try
            {
                WriteToFile();
            }
            catch (Exception ex)
            {
                LogManager.Chapter(MethodBase.GetCurrentMethod().Module.Name).Error("~TranslationWriter(" + LogManager.GetStackTraceString() + ") - ", ex);
            }
        }

        /// <summary>
        /// Adds an item to the internal staging dictionary
        /// </summary>
        /// <param name="name">Unique name for this translation, e.g. the control name</param>
        /// <param name="currentvalue">The current text for the control</param>
        public void AddMissingKey(string name, string currentvalue)
        {
            // Null or empty names are ignored, and the first text recorded for a name is kept.
            if (name != null && name.Length > 0 && !ContainsKey(name))
                Add(name, currentvalue);
        }

        /// <summary>
        /// Write all the current keys to the appropriate set file.
        /// makes use of CurrentCulture and resourceName to create the filename.
        /// </summary>
        /// <param name="fileName">The files storage location</param>
        public void WriteToFile(string fileName)
        {
            const string MethodName = "WriteToFile";

            try
            {
                // File.Create replaces an existing file, so Length is zero and the file holds only
                // the current entries.
                using (FileStream fs = File.Create(fileName, 512, FileOptions.WriteThrough))
                {
                    fs.Position = fs.Length;

                    string output;
                    foreach (KeyValuePair<string, string> item in this)
                    {
                        output = string.Format("{0}={1}{2}", item.Key, item.Value, Environment.NewLine);
                        // UTF-8, which File.OpenText in TranslationReader reads back.
                        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(output);
                        fs.Write(bytes, 0, bytes.Length);
                    }

                    fs.Flush();
                    fs.Close();
                }
            }
            catch (IOException ex)
            {
                // Only IOException is logged. Other exceptions, such as
                // UnauthorizedAccessException, reach the caller.
                LogManager.Chapter(MethodBase.GetCurrentMethod().Module.Name).Error(MethodName + "(" + LogManager.GetStackTraceString() + ") - ", ex);
            }
        }

        /// <summary>
        /// Write all the current keys to the appropriate set file.
        /// makes use of CurrentCulture and resourceName to create the filename
        /// and FileLocation to determine where the is to be written.
        /// </summary>
        private void WriteToFile()
        {
            // For example, FileLocation "C:\App", resourceName "Strings" and culture en-GB give
            // "C:\App\Strings.en-GB.mis". Without a culture nothing is written.
            if (currentCulture != null && this.Count > 0)
                WriteToFile(string.Format(@"{0}\{1}.{2}.mis", _FileLocation, resourceName, currentCulture.ToString()));
        }
    }

    /// <summary>
    /// Reads translation entries from a file.
    /// </summary>
    public class TranslationReader : Dictionary<string, string>
    {
        /// <summary>
        /// Reads an existing *.mis translation file into memory so this writer can add
        /// in any other translations it requires before writing the file back out.
        /// </summary>
        /// <param name="fileName">The file to read</param>
        public void readFile(string fileName)
        {
            StreamReader streamFile = File.OpenText(fileName);
            try
            {
                while (!streamFile.EndOfStream)
                {
                    string line = streamFile.ReadLine();

                    // split the text for the entries.
                    string[] entries = line.Split(new char[] { '=' }, 2);
                    // Lines are split on the first '=', so a value may hold '=' too. With no '='
                    // the value is empty. A repeated key throws from Add, and the finally block
                    // still closes the file.
                    if (entries[0].Length > 0)
                    {
                        switch (entries.Length)
                        {
                            case 1:
                                Add(entries[0], "");
                                break;
                            case 2:
                                Add(entries[0], entries[1]);
                                break;
                        }
                    }
                }
            }
            finally
            {
                streamFile.Close();
            }
        }
    }
}
