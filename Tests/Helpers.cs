using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Lorravo.Configuration;

// One registry (MONO_REGISTRY_PATH) and one set of static singletons serve every test.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Lorravo.Tests
{
    /// <summary>
    /// What the product's installer and Windows leave behind, in a clean registry, with a fresh
    /// data folder for IPAGW.ini.
    /// </summary>
    static class Machine
    {
        public const string RootKey = @"Software\Teldevan\Operator Module";
        public const string RunOnceKey = @"Software\Microsoft\Windows\CurrentVersion\RunOnce";

        public static string Install()
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\Teldevan", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\ODBC", false);
            string dataDirectory = NewFolder();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RootKey))
                key.SetValue("Data Directory", dataDirectory);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RunOnceKey))
                key.SetValue("ConfigWizard.exe", "ConfigWizard.exe");
            Registry.LocalMachine.CreateSubKey(@"Software\ODBC\ODBC.INI").Close();
            return dataDirectory;
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "lorravo-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static object Value(string key, string name)
        {
            using (RegistryKey opened = Registry.LocalMachine.OpenSubKey(key))
                return opened == null ? null : opened.GetValue(name);
        }
    }

    /// <summary>
    /// The plug-ins as PluginManager creates them: each builds its pages around one loader.
    /// </summary>
    static class Plugins
    {
        public static IConfigurable Database()
        {
            return Create(typeof(DatabaseOptionsLoader), "Lorravo.Configuration.DatabaseConfigPlugin");
        }

        public static IConfigurable Switchboard()
        {
            return Create(typeof(SwitchboardOptionsLoader), "Lorravo.Configuration.SwitchboardConfigPlugin");
        }

        static IConfigurable Create(Type besides, string name)
        {
            return (IConfigurable)Activator.CreateInstance(besides.Assembly.GetType(name), true);
        }

        public static T Page<T>(this IConfigurable plugin)
        {
            return plugin.ConfigurationPages.OfType<T>().Single();
        }
    }

    /// <summary>
    /// The advanced dialog, shown without its modal loop; Open selects a page in the tree as a
    /// click does, which shows the page and raises its Load.
    /// </summary>
    class Dialog
    {
        private ConfigFormCommon _form;

        public Dialog(params IConfigurable[] plugins)
        {
            _form = new ConfigFormCommon(ConfigTypes.Advanced, plugins.ToList());
            _form.Show();
        }

        /// <summary>
        /// A new switchboard plug-in, as at a start of the program, opened at one of its pages.
        /// </summary>
        public static T Switchboard<T>() where T : IConfigPage
        {
            IConfigurable plugin = Plugins.Switchboard();
            return new Dialog(plugin).Open<T>(plugin);
        }

        public T Open<T>(IConfigurable plugin) where T : IConfigPage
        {
            T page = plugin.Page<T>();
            TreeView tree = Private.Field<TreeView>(_form, "treeViewConfigOptionPages");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(group => group.Nodes.Cast<TreeNode>()).First(node => node.Text == page.DisplayName);
            Application.DoEvents();
            return page;
        }
    }

    /// <summary>
    /// The pages keep their controls and handlers private, as the designer makes them.
    /// </summary>
    static class Private
    {
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Raises an event handler of the owner, such as a Leave or Click handler.
        /// </summary>
        public static void Raise(object owner, string handler, EventArgs e = null)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, e ?? EventArgs.Empty });
        }
    }

    /// <summary>
    /// Answers each modal dialog that an action opens, as the user would, once it is shown.
    /// </summary>
    static class Modal
    {
        public static void Answer(Action open, Action<Form> answer)
        {
            HashSet<Form> answered = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal);
                    if (dialog != null && answered.Add(dialog))
                        answer(dialog);
                };
                timer.Start();
                open();
            }
        }
    }
}
