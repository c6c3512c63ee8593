using System;
using System.Reflection;
using System.IO;
using System.Xml;
using Lorravo.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorravo.Diagnostics;



namespace Lorravo.Plugins
{
    /// <summary>
    /// Responsible for loading all available plugins.
    /// Available plugins can be accessed through the PluginsLoaded property.
    /// </summary>
    public class PluginManager
    {
        /// <summary>
        /// container for all assemblies found in the initial configured folder.
        /// </summary>
        private SortedList<string, Assembly> AssemblyReferences;

        /// <summary>
        /// hashtable that stores the references of any assemblies found.
        /// Indexed by interface name (i.e. it locates the interfaces supported)
        /// </summary>
        private Dictionary<string, IDictionary<string, Object>> ClassReferences;

        /// <summary>
        /// list of available plugins from the pluginsToBeLoaded configuration file
        /// </summary>
        private Dictionary<string, string> PluginsToBeLoaded;

        /// <summary>
        /// keep track of plugins that exist but that we don't load
        /// </summary>
        private ArrayList PluginsWeHaveIgnored;
        private List<IConfigurable> configurablePlugins;

        public List<IPlugin> PluginsLoaded
        {
            get
            {
                List<IPlugin> plugins = new List<IPlugin>();
                // Any exception is swallowed and the items collected so far are returned.
                try
                {
                    if (this.ClassReferences != null)
                    {
                        // An instance registered under several interfaces is added once per
                        // interface, so the list can hold duplicates.
                        foreach (KeyValuePair<string, IDictionary<string, object>> pluginTypes in this.ClassReferences)
                        {
                            foreach (KeyValuePair<string, object> plugin in pluginTypes.Value)
                            {
                                IPlugin ip = plugin.Value as IPlugin;
                                if (ip != null)
                                    plugins.Add(ip);    
                            }
                        }
                    }
                }
                catch { }
                // The list is new on each call, but its items are the shared plugin instances.
                return plugins; // return cloned array to prevent data corruption
            }
        }

        public List<IConfigurable> ConfigurablePlugins
        {
            // Returns the live list; each created IConfigurable instance appears once.
            get { return this.configurablePlugins; }
        }

        /// <summary>
        /// private constructor (this way we ensure only 1 instance of the class exists).
        /// </summary>
        private PluginManager()
        {
            this.AssemblyReferences = new SortedList<string, Assembly>();
            this.ClassReferences = new Dictionary<string, IDictionary<string, object>>();
            configurablePlugins = new List<IConfigurable>();
            
            this.PluginsToBeLoaded = new Dictionary<string, string>();
            this.PluginsWeHaveIgnored = new ArrayList();

            // Must run before LoadAssemblies, because CheckIfInterfaceShouldBeLoaded reads
            // PluginsToBeLoaded. An empty dictionary means every interface is accepted.
            this.ReadPluginsToBeLoaded();

            // locate all assemblies that exist and load classes that conform to our interfaces
            this.LoadAssemblies();

            // Runs last because LoadAssemblies is what fills PluginsWeHaveIgnored.
            this.SavePluginsWeHaveIgnored();
        }

        /// <summary>
        /// Have a "whitelist" of assemblies that are allowed to load.
        /// </summary>
        private void ReadPluginsToBeLoaded()
        {
            LogManager.Chapter( MethodInfo.GetCurrentMethod().Module.Name).Info("Read plugins configuration");

            XmlDocument doc = new XmlDocument();
            // With no resolver, DTDs and external entities referenced by the file are not fetched.
            doc.XmlResolver = null;
            string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Read from the executing assembly's folder, the same folder LoadAssemblies scans.
            string fileName = string.Format("{0}\\pluginsToBeLoaded.xml", directory);
            if (File.Exists(fileName))
            {
                LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).InfoFormat("Opening configuration file {0}", fileName);
                try
                {
                    using (XmlTextReader xmlReader = new XmlTextReader(fileName))
                    {
                        xmlReader.XmlResolver = null;
                        doc.Load(xmlReader);
                    }
                    // Interface elements are found at any depth. Each needs both Name and Assembly
                    // children, and a repeated child keeps its last value.
                    XmlNodeList interfaces = doc.GetElementsByTagName("Interface");
                    LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).InfoFormat("{0} intefaces listed in file", interfaces.Count);

                    foreach (XmlNode node in interfaces)
                    {
                        string interfaceName = null;
                        string assemblyName = null;

                        foreach (XmlNode detail in node.ChildNodes)
                        {
                            if (detail.Name == "Name")
                            {
                                interfaceName = detail.InnerText;
                            }
                            else if (detail.Name == "Assembly")
                            {
                                assemblyName = detail.InnerText;
                            }
                        }

                        if (interfaceName != null && assemblyName != null)
                        {
                            try
                            {
                                LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).InfoFormat("Will attempt to load plugin {0} from assembly {1}", interfaceName, assemblyName);
                                // Dictionary.Add throws on a repeated interface name, so the first
                                // entry wins and later ones are only logged.
                                this.PluginsToBeLoaded.Add(interfaceName, assemblyName);
                            }
                            catch
                            {
                                LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).InfoFormat(  "Cannot load plugin {0} from {1} as this interface is already supported by another assembly", interfaceName, assemblyName);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // doc.Load parses the whole file before any entry is read, so malformed XML
                    // leaves the whitelist empty and disables filtering.
                    LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).ErrorFormat("Problem opening configuration file {0}, issue :{1}", fileName, ex.Message);
                }
            }
            else
            {
                // A missing file is not fatal; with no entries every plugin interface is loaded.
                LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).ErrorFormat("Failed to open configuration file {0}", fileName);
            }
        }

        /// <summary>
        /// Store any 'whitelisted' plugins that we did not load (most likely because there is another that supports them.
        /// </summary>
        private void SavePluginsWeHaveIgnored()
        {
            // When nothing was ignored the file is neither written nor deleted, so one from an
            // earlier run stays.
            if (this.PluginsWeHaveIgnored.Count > 0)
            {
                LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Info("Save plugins we have ignored");

                XmlTextWriter xmlWriter;

                string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string fileName = string.Format("{0}\\pluginsWeHaveIgnored.xml", directory);
                try
                {
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }

                    // Written as UTF-16, with the same Interface/Name/Assembly layout as the
                    // whitelist file.
                    xmlWriter = new XmlTextWriter(fileName, System.Text.Encoding.Unicode);
                    xmlWriter.Formatting = Formatting.Indented;
                    xmlWriter.WriteStartDocument();
                    xmlWriter.WriteStartElement("Interfaces");

                    try
                    {
                        foreach (PluginInformation plugin in this.PluginsWeHaveIgnored)
                        {
                            xmlWriter.WriteStartElement("Interface");
                            xmlWriter.WriteElementString("Name", plugin.InterfaceName);
                            xmlWriter.WriteElementString("Assembly", plugin.AssemblyName);
                            xmlWriter.WriteEndElement();
                        }
                    }
                    finally
                    {
                        // Closes the root element and the file even if writing an entry throws.
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteEndDocument();
                        xmlWriter.Close();
                    }
                }
                catch
                {
                    LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).ErrorFormat("Failed to create file {0}", fileName);
                }
            }
        }

        #region Accessor to get PluginManager singleton Instance

        /// <summary>
        /// Singleton Pattern - ensure only one instance of this class exists
        /// </summary>
        private static PluginManager instance = new PluginManager();

        /// <summary>
        /// The static initializer builds the instance, so the folder scan runs once, no later than
        /// the first read of Instance.
        /// </summary>
        public static PluginManager Instance
        {
            get
            {
                return instance;
            }
        }

        #endregion

        #region Methods to Search all dll assemblies and return any and all classes found that conform to the plugin interface structure

        /// <summary>
        /// One rejected interface and file pair, written out by SavePluginsWeHaveIgnored.
        /// </summary>
        class PluginInformation 
        {
            public string InterfaceName;
            public string AssemblyName;

            public PluginInformation(string interfaceName, string assemblyName)
            {
                this.AssemblyName = assemblyName;
                this.InterfaceName = interfaceName;
            }
        }

        private bool interfaceFilter(Type typeObj, object criteriaObj)
        {
            // Suffix match on the full type name, e.g. "Lorravo.Plugins.IPlugin" ends with
            // ".IPlugin", in any namespace. Generic ("IFoo`1[...]") and nested ("Outer+IPlugin")
            // interfaces never match.
            if (typeObj.ToString().EndsWith("." + criteriaObj.ToString()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool classImplements(Type type, string interfaceName)
        {
            TypeFilter InterfaceFilter = new TypeFilter(this.interfaceFilter);
            // FindInterfaces also covers interfaces from base classes, so subclasses of BasePlugin
            // qualify.
            return type.FindInterfaces(InterfaceFilter, interfaceName).Length > 0;
        }

        private bool classIsPlugin(Type type)
        {
            return this.classImplements(type, "IPlugin");
        }

        /// <summary>
        /// Given an assembly locate any class that implements one of our interfaces.
        /// </summary>
        /// <param name="assembly"></param>
        /// <returns></returns>
        private bool LoadPlugins(Assembly assembly, string fileName)
        {
            string Section = "LoadPlugins";
            bool result = false;

            if (assembly != null)
            {
                try
                {
                    // GetTypes throws when any type cannot load, e.g. a missing dependency; the
                    // outer catch then skips the whole assembly.
                    foreach (Type type in assembly.GetTypes())
                    {
                        try
                        {
                            // IsClass is also true for abstract classes; CreateInstance then
                            // throws inside StorePlugin, which logs and returns false.
                            if (type.IsClass && classIsPlugin(type))
                            {
                                LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).InfoFormat("Found Plugin '{0}'", type.Name);
                                // One stored plug-in is enough for the assembly to count as loaded.
                                result |= this.StorePlugin(type, fileName);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Warn("Unable to store plugin: " + fileName + " for type " + type.ToString() + " (" + ex.Message + ")");
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Error(Section + "(" + LogManager.GetStackTraceString() + ") - " + "Load Plugins Error while loading assembly '" + assembly.Location.ToString() + "' - ", ex);
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Called only when an instance is created, so each object is listed at most once.
        /// </summary>
        private void StoreConfiguration(object item)
        {
            IConfigurable config = item as IConfigurable;
            if (config != null)
            {
                this.configurablePlugins.Add(config);
            }
        }

        /// <summary>
        /// returns false if there's a problem (e.g. insufficient privileges on this class in computer's security rules - allow full trust to use this class)
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private bool StorePlugin(Type type, string fileName)
        {
            string Section = "StorePlugin";
            LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Info("Store plugin: " + fileName);
            

            bool result = false;
            // GetInterfaces includes inherited interfaces. Keys use the simple Name, so same-named
            // interfaces from different namespaces share one key, and generic ones appear as e.g.
            // "IFoo`1".
            Type[] interfaces = type.GetInterfaces();
            IDictionary<string, object> ReferenceDictionary;
            object classObject = null;

            try
            {
                // A duplicate or null PluginName under one interface throws out of this loop. The
                // class's remaining interfaces are then skipped, while entries already added and
                // the instance in configurablePlugins stay.
                foreach (Type intfc in interfaces)
                {
                    if (this.CheckIfInterfaceShouldBeLoaded(intfc.Name, fileName))
                    {
                        if (!this.ClassReferences.ContainsKey(intfc.Name))
                        {
                            ReferenceDictionary = new Dictionary<string, object>();
                            this.ClassReferences.Add(intfc.Name, ReferenceDictionary);
                        }
                        else
                        {
                            ReferenceDictionary = this.ClassReferences[intfc.Name];
                        }

                        // One instance per class, created on the first accepted interface and
                        // shared by every interface key. A class with no accepted interface is
                        // never constructed.
                        if (classObject == null)
                        {
                            classObject = Activator.CreateInstance(type);
                            StoreConfiguration(classObject);
                        }

                        // key = plugin name ; value = plugin object
                        ReferenceDictionary.Add((classObject as IPlugin).PluginName, classObject);
                        result = true;

                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Error(Section + "(" + LogManager.GetStackTraceString() + ") - ", ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// added to allow us to predetermine the plugins that get loaded since as we have
        /// more than one implementing an interface.
        /// The dictionary (linkage) is populated from pluginsToBeLoaded.xml - this means we will
        /// only load pugins that exist in the whitelisted structure!
        /// </summary>
        /// <param name="interfaceName"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool CheckIfInterfaceShouldBeLoaded(string interfaceName, string fileName)
        {
            // An empty whitelist means no filtering: every interface of every plugin class is
            // accepted. The whitelist is empty when the file is absent, unreadable or has no
            // complete entries.
            if (this.PluginsToBeLoaded.Count > 0)
            {
                string assemblyName;
                this.PluginsToBeLoaded.TryGetValue(interfaceName, out assemblyName);

                // Exact, case-sensitive match against the bare file name, e.g. "Reports.dll". A
                // path or different casing in the whitelist never matches.
                if (assemblyName != null && assemblyName == fileName)
                {
                    LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).InfoFormat("Loading Plugin '{0}'", interfaceName);
                    return true;
                }
                else // add to ignored list
                {
                    // A non-empty whitelist must also list IPlugin for classes to appear under
                    // that key. A rejected IPlugin is not written to the ignored file. Other
                    // rejections add one entry per class and interface, so the same pair can
                    // repeat.
                    if (interfaceName != "IPlugin")
                    {
                        LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).InfoFormat("Ignoring Plugin '{0}'", interfaceName);
                        PluginInformation pluginInformation = new PluginInformation(interfaceName, fileName);
                        this.PluginsWeHaveIgnored.Add(pluginInformation);
                    }
                }
                return false;
            }
            return true;
        }

        private bool fileIsAssembly(string filepath)
        {
            string section = "fileIsAssembly";
            bool success = false;

            // Only the two listed exceptions are caught; any other ends the LoadAssemblies scan of
            // the remaining files.
            try
            {
                // Reads the manifest without loading the file; native DLLs throw
                // BadImageFormatException and are skipped.
                AssemblyName name = AssemblyName.GetAssemblyName(filepath);
                success = true;
            }
            catch (FileNotFoundException ex)
            {
                LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Error((section + "(" + LogManager.GetStackTraceString() + ") - " + "The file cannot be found. - "), ex);
            }
            catch (BadImageFormatException ex)
            {
                LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Info(section + " - The file is not an Assembly. - " + ex.FileName.ToString());
            }

            return success;
        }

        private void LoadAssemblies()
        {
            string section = "LoadAssemblies";
            LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Info("LoadAssemblies()");
            try
            {
                string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                DirectoryInfo assemblies = new DirectoryInfo(directory);
                Assembly assembly = null;
                // Only the top level of the application folder is searched.
                foreach (FileInfo file in assemblies.GetFiles("*.dll"))
                {
                    // Single & evaluates all three operands, so fileIsAssembly runs even for
                    // LorravoPlugin.dll, which is never scanned.
                    if (!this.AssemblyReferences.ContainsKey(file.Name) &
                        !file.Name.Equals("LorravoPlugin.dll") &
                        this.fileIsAssembly(directory + "\\" + file.Name))
                    {
                        LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).InfoFormat("Checking Assembly '{0}'", file.Name);
                        // The assembly stays loaded for the process lifetime even without plugins;
                        // an exception here ends the scan of the remaining files. Its full path
                        // lets Mono find the assembly's .dll.config (a dllmap) beside it.
                        assembly = Assembly.LoadFrom(file.FullName);

                        if (this.LoadPlugins(assembly, file.Name))
                        {
                            this.AssemblyReferences.Add(file.Name, assembly);
                            LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).InfoFormat("Loaded Assembly '{0}'", file.Name);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.Chapter(MethodInfo.GetCurrentMethod().Module.Name).Error(section + "(" + LogManager.GetStackTraceString() + ") - ", ex);
            }
        }
        #endregion

        #region Accessors to obtain references to instances of all currently loaded plugins.



        /// <summary>
        /// Obtain an interface to the first plugin that supports the interface requestedl
        /// </summary>
        /// <param name="interfaceName"></param>
        /// <returns></returns>
        public object getInterface(string interfaceName)
        {
            return getInterface(interfaceName, "");
        }

        /// <summary>
        /// Obtain an interface to a specific plugin
        /// </summary>
        /// <param name="interfaceName"></param>
        /// <param name="pluginName"></param>
        /// <returns></returns>
        public object getInterface(string interfaceName, string pluginName)
        {
            object plugin = null;
            // Keys are simple interface names such as "IPlugin", not namespace-qualified.
            if (this.ClassReferences.ContainsKey(interfaceName))
            {
                IDictionary<string, object> interfaceReferences = this.ClassReferences[interfaceName];
                // A null pluginName throws in ContainsKey. An empty or unknown name falls back to
                // the first entry instead of returning null.
                if (pluginName != string.Empty && interfaceReferences.ContainsKey(pluginName))
                {
                    plugin = interfaceReferences[pluginName];
                }
                else
                {
                    // Dictionary enumeration order is not defined, so "first" is whichever entry
                    // the dictionary yields first.
                    IEnumerator enumerator = interfaceReferences.Values.GetEnumerator();
                    if (enumerator.MoveNext())
                    {
                        plugin = enumerator.Current;
                    }
                }
            }

            // Null when nothing was registered under interfaceName.
            return plugin;
        }

        /// <summary>
        /// Obtain all plugins that support IPlugin
        /// </summary>
        /// <returns></returns>
        public string[] AvailablePlugins()
        {
            return this.AvailablePlugins("IPlugin");
        }

        /// <summary>
        /// Obtain all plugins supporting a particular interface
        /// </summary>
        /// <param name="interfaceName"></param>
        /// <returns></returns>
        public string[] AvailablePlugins(string interfaceName)
        {
            // Returns an empty array, never null, when the interface is unknown.
            string[] plugins = new string[0];

            if (this.ClassReferences.ContainsKey(interfaceName))
            {
                IDictionary<string, object> interfaceReferences = this.ClassReferences[interfaceName];

                Array.Resize(ref plugins, interfaceReferences.Count);

                int i = 0;
                // Names come in the dictionary's enumeration order.
                foreach (String plugin in interfaceReferences.Keys)
                {
                    plugins[i++] = plugin;
                }
            }

            return plugins;
        }
        #endregion
    }
}
