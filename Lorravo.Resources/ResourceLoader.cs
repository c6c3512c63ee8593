using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Collections.Generic;

using Lorravo.Diagnostics;


namespace Lorravo.Resources
{
    /// <summary>
    /// Holds images, fonts, text values, colours and other items loaded from a resource file.
    /// </summary>
    public class ResourceLoader : IEnumerable
    {
        /// <summary>
        /// Every item is also kept in allItems, which alone decides whether a key exists. The typed
        /// dictionaries let each getter return its own type.
        /// </summary>
        IDictionary<string, Image> images;
        IDictionary<string, Font> fonts;
        IDictionary<string, string> textValues;
        IDictionary<string, Color> colours;

        IDictionary<string, object> allItems;

        private string filename = "";
        /// <summary>
        /// Filename of the resource file, must be a valid resources or resx file, when Load() is called
        /// </summary>
        public String Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        private bool overwriteExisting = true;
        /// <summary>
        /// Specifies if when adding a keyvalue that already exists, if the new value should be overwritten.
        /// </summary>
        public bool OverwriteExisting
        {
            get { return overwriteExisting; }
            set { overwriteExisting = value; }
        }

        /// <summary>
        /// Gets the number of items in the manager.
        /// </summary>
        public int Count
        {
            get { return allItems.Count; }
        }

        public ResourceLoader()
        {
            // Keys match in any case, as the getters' upper-case lookups and Save's upper-case
            // names expect.
            images = new Dictionary<string, Image>(StringComparer.CurrentCultureIgnoreCase);
            fonts = new Dictionary<string, Font>(StringComparer.CurrentCultureIgnoreCase);
            textValues = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
            colours = new Dictionary<string, Color>(StringComparer.CurrentCultureIgnoreCase);

            allItems = new Dictionary<string, object>(StringComparer.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Returns a image by key value.
        /// </summary>
        /// <param name="keyValue">Key of value</param>
        /// <returns></returns>
        public Image getImage(string keyValue)
        {
            Image temp;
            // The dictionaries ignore case, so the upper-cased key finds an entry stored under any
            // case. A missing key gives null and a null key throws. getFont and getTextValue
            // follow the same rule.
            images.TryGetValue(keyValue.ToUpper(), out temp);
            return temp;
        }

        /// <summary>
        /// Returns an icon by key value.
        /// </summary>
        /// <param name="keyValue">Key of value</param>
        /// <returns></returns>
        public Icon getIcon(string keyValue)
        {
            Icon icon = null;
            Image image = getImage(keyValue.ToUpper());
            if (image != null)
            {
                // GetHicon exists only on Bitmap, so the image is saved in its own format and
                // decoded again as a Bitmap; both are released once the handle is made. Each call
                // creates a new icon handle, and Icon.FromHandle does not take ownership of it.
                using (MemoryStream stream = new MemoryStream())
                {
                    image.Save(stream, image.RawFormat);

                    using (Bitmap bitmap = new Bitmap(stream))
                    {
                        icon = Icon.FromHandle(bitmap.GetHicon());
                    }
                }
            }
            return icon;
        }

        /// <summary>
        /// Returns a font by key value.
        /// </summary>
        /// <param name="keyValue">Key of value</param>
        /// <returns></returns>
        public Font getFont(string keyValue)
        {
            Font temp;
            fonts.TryGetValue(keyValue.ToUpper(), out temp);

            return temp;
        }

        /// <summary>
        /// Returns a colour by key value.
        /// </summary>
        /// <param name="keyValue">Key of value</param>
        /// <returns></returns>
        public Color getColour(string keyValue)
        {
            Color temp = Color.Empty;
            // A missing key gives Color.Empty, because TryGetValue sets the out value to
            // default(Color).
            colours.TryGetValue(keyValue.ToUpper(), out temp);

            return temp;
        }

        /// <summary>
        /// Returns a string by key value.
        /// </summary>
        /// <param name="keyValue">Key of value</param>
        /// <returns></returns>
        public string getTextValue(string keyValue)
        {
            string temp;
            textValues.TryGetValue(keyValue.ToUpper(), out temp);

            return temp;
        }

        /// <summary>
        /// Returns a other object type by key value.
        /// </summary>
        /// <param name="keyValue">Key of value</param>
        /// <returns></returns>
        public object getOtherItem(string keyValue)
        {
            object temp;
            // This searches allItems, so items of every type are returned here.
            allItems.TryGetValue(keyValue.ToUpper(), out temp);

            return temp;
        }

        /// <summary>
        /// Checks to see if Key exists for any AllItem object.
        /// </summary>
        /// <param name="key">Key value to see if the key already exists.</param>
        /// <returns>True if it does exist.</returns>
        public bool KeyExists(string key)
        {
            // Keys match in any case.
            return allItems.ContainsKey(key) || allItems.ContainsKey(key.ToUpper());
        }

        /// <summary>
        /// Add an image object to the resource list
        /// </summary>
        /// <param name="keyValue">Key value of the image</param>
        /// <param name="image">Image object to add</param>
        /// <returns>True if the item was added</returns>
        public bool AddImage(string keyValue, Image image)
        {
            // A true result from AddOtherItem means the key is new. Otherwise AddOtherItem has
            // already applied OverwriteExisting to allItems, and the typed entry follows the same
            // rule. A replaced value still returns false.
            if (AddOtherItem(keyValue, image) == true)
            {
                images.Add(keyValue, image);
                return true;
            }
            else
            {
                if (overwriteExisting == true)
                {
                    images[keyValue] = image;
                }
            }
            return false;
        }

        /// <summary>
        /// Add an colour object to the resource list
        /// </summary>
        /// <param name="keyValue">Key value of the colour</param>
        /// <param name="colour">Colour object to add</param>
        /// <returns>True if the item was added</returns>
        public bool AddColour(string keyValue, Color colour)
        {
            // This follows the same pattern as AddImage.
            if (AddOtherItem(keyValue, colour) == true)
            {
                colours.Add(keyValue, colour);
                return true;
            }
            else
            {
                if (overwriteExisting == true)
                {
                    colours[keyValue] = colour;
                }
            }
            return false;
        }

        /// <summary>
        /// Add a font object to the resource list
        /// </summary>
        /// <param name="keyValue">Key value of the font</param>
        /// <param name="font">Font object to add</param>
        /// <returns>True if the item was added</returns>
        public bool AddFont(string keyValue, Font font)
        {
            if (AddOtherItem(keyValue, font) == true)
            {
                fonts.Add(keyValue, font);
                return true;
            }
            else
            {
                if (overwriteExisting == true)
                {
                    fonts[keyValue] = font;
                }
            }
            return false;
        }

        /// <summary>
        /// Add a string value to the resource list
        /// </summary>
        /// <param name="keyValue">Key value of the string value</param>
        /// <param name="textValue">Value to store</param>
        /// <returns>True if the item was added</returns>
        public bool AddTextValue(string keyValue, string textValue)
        {
            if (AddOtherItem(keyValue, textValue) == true)
            {
                textValues.Add(keyValue, textValue);
                return true;
            }
            else
            {
                if (overwriteExisting == true)
                {
                    textValues[keyValue] = textValue;
                }
            }
            return false;
        }

        /// <summary>
        /// Add a generic object to the resource list
        /// </summary>
        /// <param name="keyValue">Key value of the object</param>
        /// <param name="item">Generic object to add</param>
        /// <returns>True if the item was added</returns>
        public bool AddOtherItem(string keyValue, object item)
        {
            // Duplicates are tested in any case. With OverwriteExisting false, an existing value
            // is kept; otherwise the old value leaves its typed dictionary as well.
            if (KeyExists(keyValue.ToUpper()) == false)
            {
                allItems.Add(keyValue, item);
                return true;
            }
            else
            {
                if (overwriteExisting == true)
                {
                    RemoveItem(keyValue);
                    allItems[keyValue] = item;
                }
            }
            return false;
        }

        /// <summary>
        /// Add a generic object to the resource list, selecting the correct list based on the object type passed in.
        /// </summary>
        /// <param name="keyValue">Key value of the object</param>
        /// <param name="item">Generic object to add</param>
        /// <returns>True if the item was added</returns>
        public bool AddItem(string keyValue, object item)
        {
            if (item is Image)
            {
                return AddImage(keyValue, item as Image);
            }
            if (item is Font)
            {
                return AddFont(keyValue, item as Font);
            }
            if (item is string)
            {
                return AddTextValue(keyValue, item as string);
            }
            if (item is Color)
            {
                // Color is a struct, so it is unboxed with a cast. 'as' cannot yield a
                // non-nullable struct.
                return AddColour(keyValue, (Color)item);
            }
            // Anything else, including null, is held only in allItems and is read through
            // getOtherItem.
            return AddOtherItem(keyValue, item);
        }

        public void AddTextValueItems(Dictionary<string, string> itemcollection)
        {
            foreach (KeyValuePair<string, string> pair in itemcollection)
                AddTextValue(pair.Key, pair.Value);
        }

        /// <summary>
        /// Removes an entry from the resource list
        /// </summary>
        /// <param name="keyValue">Key value to remove</param>
        public void RemoveItem(string keyValue)
        {
            // Every typed dictionary holding the key loses it, and a removed image is not
            // disposed.
            if (images.ContainsKey(keyValue) == true)
                images.Remove(keyValue);
            if (fonts.ContainsKey(keyValue) == true)
                fonts.Remove(keyValue);
            if (textValues.ContainsKey(keyValue) == true)
                textValues.Remove(keyValue);
            if (colours.ContainsKey(keyValue) == true)
                colours.Remove(keyValue);

            allItems.Remove(keyValue);
        }

        /// <summary>
        /// Clears all items from the resource list and cleans up and images
        /// </summary>
        public void Clear()
        {
            // Images returned earlier by getImage are disposed here, so they cannot be drawn after
            // Clear or Load.
            foreach (Image image in images.Values)
            {
                image.Dispose();
            }
            images.Clear();
            fonts.Clear();
            textValues.Clear();
            colours.Clear();

            allItems.Clear();
        }

        private IResourceReader getReader(string filename)
        {
            // Extensions starting with ".resource" in any case, such as ".resources", use the
            // binary reader. All others, including ".resx", are read as ResX. getWriter applies
            // the same rule.
            if (Path.GetExtension(filename).StartsWith(".Resource", StringComparison.CurrentCultureIgnoreCase))
                return new ResourceReader(filename);
            return new ResXResourceReader(filename);
        }

        private IResourceWriter getWriter(string filename)
        {
            if (Path.GetExtension(filename).StartsWith(".Resource", StringComparison.CurrentCultureIgnoreCase))
                return new ResourceWriter(filename);
            return new ResXResourceWriter(filename);
        }

        /// <summary>
        /// Load the resource file into the resource list
        /// </summary>
        public void Load()
        {
            // Clearing first means the current images are disposed even when the new file then
            // fails to load.
            Clear();

            if (filename.Length > 0)
            {
                // Errors from opening the reader happen outside the try and reach the caller.
                IResourceReader reader = getReader(filename);
                // A failure while reading ends the load and is logged, and the items read before
                // it are kept.
                try
                {
                    foreach (DictionaryEntry de in reader)
                    {
                        AddItem(de.Key.ToString(), de.Value);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.Chapter(MethodBase.GetCurrentMethod().Module.Name).Error("Load(" + LogManager.GetStackTraceString() + ") - ", ex);
                }
                reader.Close();
            }
        }

        /// <summary>
        /// Save the current values to the resource file
        /// </summary>
        public void Save()
        {
            const string MethodName = "Save";

            if (filename.Length > 0)
            {
                IResourceWriter writer = getWriter(filename);
                foreach (string key in allItems.Keys)
                {
                    try
                    {
                        // Keys are written upper-cased, so after Save and Load every entry is
                        // reachable through the getters. A failing item is logged and skipped, and
                        // the rest are still written.
                        writer.AddResource(key.ToUpper(), allItems[key]);
                    }
                    catch (Exception ex)
                    {
                        LogManager.Chapter(MethodBase.GetCurrentMethod().Module.Name).Error(MethodName + "(" + LogManager.GetStackTraceString() + ") - ", ex);
                    }
                }

                writer.Close();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // This yields KeyValuePair<string, object> entries, not DictionaryEntry.
            return allItems.GetEnumerator();
        }
    }
}
