/*
 * Holds the database connection settings and login modes and moves them to and from
 * HKEY_LOCAL_MACHINE. Under the root key it keeps the chosen data source name and the two login
 * modes. Under ODBC.INI it keeps the list of data sources and the fixed data source's server,
 * database and trusted-connection flag. Callers set the properties and then call SaveConnection or
 * SaveLoginModes, or call LoadConnection or LoadLoginModes and then read the properties. The
 * public load and save methods catch every exception and return false. The private ODBC helpers
 * let their exceptions reach those catches.
 */
using System;
using Microsoft.Win32;
using Lorravo.Configuration;
using Lorravo.Branding;
using System.Windows.Forms;

namespace Lorravo.Configuration
{
    /// <summary>
    /// A specialized class used to store and process the setting used to configure 
    /// database connectivity.
    /// </summary>
    public class DatabaseOptionsLoader
    {
        /// <summary>
        /// Used only to build the default application title.
        /// </summary>
        Lorravo.Branding.Branding _branding = new Lorravo.Branding.Branding();
        
        private string _ApplicationTitle;
        /// <summary>
        /// Default location of the application's own settings; RootKey can replace it before any
        /// load or save.
        /// </summary>
        private string _rootKey = @"Software\Teldevan\Operator Module";
        /// <summary>
        /// These defaults match the fallbacks LoadLoginModes uses when a value is missing.
        /// </summary>
        private DirLoginModes _dirLogInMode = DirLoginModes.STD;
        private DBLoginModes _dbLogInMode = DBLoginModes.DIR;

        private string _datasourceName;
        private string _serverName;
        private string _databaseName;
        private bool _windowsAuthentication;

        /// <summary>
        /// Application Title showed in the Form's (msg boxes) Text property
        /// </summary>
        public string ApplicationTitle
        {
            // A title given to the setter is returned as it is. Otherwise the getter builds it
            // from branding, and an empty or null product name gives "Lorravo".
            get
            {
                if (!string.IsNullOrEmpty(_ApplicationTitle))
                    return _ApplicationTitle;
                if (_branding.ProductName == "" || _branding.ProductName == null)
                    _ApplicationTitle = "Lorravo";
                else
                {
                    _ApplicationTitle = _branding.ProductName;
                }

                return _ApplicationTitle;
            }
            set
            {
                _ApplicationTitle = value;
            }
        }

        public string RootKey
        {
            get
            {
                return _rootKey;
            }
            set
            {
                _rootKey = value;
            }
        }

        public DirLoginModes DirLogInMode
        {
            get
            {
                return _dirLogInMode;
            }
            set
            {
                _dirLogInMode = value;
            }
        }

        public DBLoginModes DbLogInMode
        {
            get
            {
                return _dbLogInMode;
            }
            set
            {
                _dbLogInMode = value;
            }
        }


        public string DatasourceName
        {
            get
            {
                return _datasourceName;
            }
            set
            {
                _datasourceName = value;
            }
        }

        public string ServerName
        {
            get
            {
                return _serverName;
            }
            set
            {
                _serverName = value;
            }
        }

        public string DatabaseName
        {
            get
            {
                return _databaseName;
            }
            set
            {
                _databaseName = value;
            }
        }

        public bool WindowsAuthentication
        {
            get
            {
                return _windowsAuthentication;
            }
            set
            {
                _windowsAuthentication = value;
            }
        }

        /// <summary>
        /// Loop on a string that contain a list of Datasources names to be selected on a combobox 
        /// managed via the windows registry
        /// </summary>
        public string[] AvailableDatasources()
        {
            string[] dataSources;
            try
            {
                // The value names under ODBC Data Sources are the data source names. A missing
                // key gives an empty array.
                RegistryKey dataSourcesKey = Registry.LocalMachine.OpenSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources");

                if (dataSourcesKey != null)
                {
                    dataSources = dataSourcesKey.GetValueNames();
                    dataSourcesKey.Close();
                }
                else
                {
                    dataSources = new string[] { };
                }
            }
            catch
            {
                dataSources = new string[] { };
            }

            return dataSources;
        }

        /// <summary>
        /// Missing values fall back to the defaults given to GetValue. A Trusted_Connection
        /// starting with Y in any case, such as "Yes" or "yes", turns Windows authentication on;
        /// "No" turns it off. If the key is absent, the fields keep their earlier values.
        /// </summary>
        private void LoadIntuitionDatasource()
        {
            RegistryKey intuitionKey = Registry.LocalMachine.OpenSubKey(@"Software\ODBC\ODBC.INI\Intuition");

            if (intuitionKey != null)
            {
                _databaseName = (string)intuitionKey.GetValue("Database", "Intuition");
                _serverName = (string)intuitionKey.GetValue("Server", @"(local)\Teldevan");

                // A value stored as a non-string type makes this cast throw, and LoadConnection
                // then returns false.
                string trustedConnection = (string)intuitionKey.GetValue("Trusted_Connection", "No");
                _windowsAuthentication = trustedConnection.StartsWith("Y", StringComparison.CurrentCultureIgnoreCase);

                intuitionKey.Close();
            }
        }

        /// <summary>
        /// First registers the fixed name in the ODBC Data Sources list, then writes its settings
        /// under a key of the same name. Any exception is left for SaveConnection to catch.
        /// </summary>
        private void SaveIntuitionDatasource()
        {
            // The key is opened writable because CreateSubKey below needs write access to
            // ODBC.INI. Writing under HKEY_LOCAL_MACHINE requires administrator rights.
            RegistryKey odbcKey = Registry.LocalMachine.OpenSubKey(@"Software\ODBC\ODBC.INI", true);

            //Create all the registry keys if they don't already exist.
            RegistryKey regkey = odbcKey.CreateSubKey("ODBC Data Sources", RegistryKeyPermissionCheck.ReadWriteSubTree);

            if (regkey != null)
            {
                regkey.SetValue("Intuition", "SQL Server");
                regkey.Close();
            }

            regkey = odbcKey.CreateSubKey("Intuition", RegistryKeyPermissionCheck.ReadWriteSubTree);

            if (regkey != null)
            {

                regkey.SetValue("Database", _databaseName);
                regkey.SetValue("Server", _serverName);
                regkey.SetValue("LastUser", "");
                regkey.SetValue("Driver", @"c:\WINDOWS\system32\SQLSRV32.dll");

                // Writes "Yes" or "No", which LoadIntuitionDatasource reads back through its check
                // for a leading Y.
                if (_windowsAuthentication)
                {
                    regkey.SetValue("Trusted_Connection", "Yes");
                }
                else
                {
                    regkey.SetValue("Trusted_Connection", "No");
                }

                regkey.Close();
            }
            odbcKey.Close();
        }

        /// <summary>
        /// Enum names are stored as text so that LoadLoginModes can parse them back. CreateSubKey
        /// creates the root key if it is absent.
        /// </summary>
        public bool SaveLoginModes()
        {
            try
            {
                RegistryKey regkey = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadWriteSubTree);

                if (regkey != null)
                {
                    regkey.SetValue("DirLoginMode", _dirLogInMode.ToString());
                    regkey.SetValue("DBLoginMode", _dbLogInMode.ToString());
                    regkey.Close();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool LoadLoginModes()
        {
            try
            {
                RegistryKey regkey = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadSubTree);

                if (regkey != null)
                {
                    // Enum.Parse is case-sensitive here, and an unknown name throws, giving false.
                    // If only the second parse fails, the first field has already changed.
                    _dirLogInMode = (DirLoginModes)Enum.Parse(typeof(DirLoginModes),(string)regkey.GetValue("DirLoginMode", "STD"));
                    _dbLogInMode = (DBLoginModes)Enum.Parse(typeof(DBLoginModes), (string)regkey.GetValue("DBLoginMode", "DIR"));

                    regkey.Close();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The value named DatabaseName holds the data source name and defaults to the fixed name.
        /// CreateSubKey creates the root key if it does not exist yet.
        /// </summary>
        public bool LoadConnection()
        {
            try
            {
                RegistryKey regkey = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadSubTree);

                if (regkey != null)
                {
                    _datasourceName = (string)regkey.GetValue("DatabaseName", "Intuition");
                }

                regkey.Close();

                // A failure here returns false, but _datasourceName has already been updated.
                LoadIntuitionDatasource();

                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SaveConnection()
        {
            try
            {
                // The root key is written before the ODBC keys. If the ODBC write fails, the data
                // source name stays saved and the method returns false.
                RegistryKey regkey = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                regkey.SetValue("DatabaseName", _datasourceName);
                regkey.Close();
                SaveIntuitionDatasource();

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
