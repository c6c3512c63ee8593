/*
 * Loads and saves the settings shown on the switchboard configuration pages, keeping each value in
 * a field behind a property that a caller edits between a Load… call and the matching Save… call.
 * Most values live under a HKEY_LOCAL_MACHINE key opened through CreateSubKey, which creates the
 * key when it is absent. Gateway, codec, QoS and client audio settings live in an INI file in the
 * data directory, read through ClassIniManagement. Each load also rebuilds the choice lists the
 * pages offer (serial ports, WMI and DirectSound sound devices, codecs, service classes). ICI,
 * flex, number-plan and gateway entries are exposed as DataTables; each Populate… method defines
 * its table once and refills it, and the matching Save reads the rows back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Microsoft.Win32;
using System.Windows.Forms;
using Lorravo.Branding;
using Lorravo.IniManagement;
using Microsoft.DirectX.DirectSound;
using System.IO.Ports;
using System.Management;

namespace Lorravo.Configuration
{
    /// <summary>
    /// One instance carries state from each Load… to its Save…. Several saves depend on arrays of
    /// registry value names that only the matching load fills, so a Save… must follow its Load… on
    /// the same instance.
    /// </summary>
    public class SwitchboardOptionsLoader
    {
        #region fields
        /// <summary>
        /// Registry path under HKEY_LOCAL_MACHINE. Most option groups use its Switchboard subkey,
        /// while ApplicationDirectory and the option groups that read nothing open this path
        /// itself.
        /// </summary>
        private const string _rootKey = "Software\\Teldevan\\Operator Module";
        /// <summary>
        /// Name of the INI file that ClassIniManagement locates in ApplicationDirectory; the
        /// gateway and IG client load and save methods read and write it.
        /// </summary>
        private const string _iniFileName = "IPAGW.ini";        
        private const string _hardwareGatewayClientIniCategoryName = "GateWayClient";
        private const string _hardwareCodecIniCategoryName = "Codec";
        private const string _hardwareTypeOfServiceIniCategoryName = "QoS";
        /// <summary>
        /// Gateway table column names. The RemoteIP, RemoteMsgPort and RemoteH323Port names equal
        /// the INI key names, so LoadIntuitionGatewayOptions can write a key's value straight into
        /// the column of the same name.
        /// </summary>
        private const string _intuitionGatewayColumnName = "Gateway";
        private const string _intuitionGatewayRemoteIPColumnName = "RemoteIP";
        private const string _intuitionGatewayRemoteMsgPortColumnName = "RemoteMsgPort";
        private const string _intuitionGatewayRemoteH323PortColumnName = "RemoteH323Port";
        private const string _intuitionGatewayIsDefaultColumnName = "IsDefault";
        /// <summary>
        /// Gateway sections are named with this prefix plus a number, e.g. GateWay2, and the
        /// ActiveGateWay key of GateWayServer holds such a section name. Both loaders strip the
        /// prefix's 7 characters to get the number.
        /// </summary>
        private const string _intuitionGatewayIniCategoryNamePrefix = "GateWay";
        private const string _intuitionGatewayRemoteIpIniKeyName = "RemoteIP";
        private const string _intuitionGatewayRemoteMsgPortIniKeyName = "RemoteMsgPort";
        private const string _intuitionGatewayH232PortIniKeyName = "RemoteH323Port";
        private const string _intuitionGatewayRemoteMaxPortIniKeyName = "RemoteMaxPort";
        private const string _intuitionGatewayServerIniCategoryName = "GateWayServer";
        private const string _intuitionGatewayNumberOfGatewaysIniKeyName = "NoOfGateWay";
        private const string _intuitionGatewayDefaultGatewayIniKeyName = "ActiveGateWay";
        private const string _iciNumberColumnName = "ICINumber";
        private const string _iciTextColumnName = "text";
        private const string _iciPriorityColumnName = "Priority";
        private const string _iciPCNColumnName = "PCN";
        private const string _iciColourColumnName = "Colour";
        /// <summary>
        /// Number of ICI and flex slots. Each parallel array below has this length, and
        /// SaveICIOptions and SaveFLEXOptions index table rows 0 to 19 by it.
        /// </summary>
        private const int _flexMaxIDCount = 20;
        private const string _flexIDColumnName = "FlexID";
        private const string _flexFeatureColumnName = "FeatureID";
        private const string _flexNameColumnName = "FlexName";
        /// <summary>
        /// Number of number-plan value slots, named NumberPlan0000 to NumberPlan0099 by
        /// DefineNumberPlanRegistryKeys.
        /// </summary>
        private const int _numberPlanMaxCount = 100;
        private const string _numberPlanColumnName = "NumberPlan";
        private const string _igClientIntegrateNortelAudioDeviceEnabledRegKey = "USB Headset Integration";
        private const string _igClientJitterBufferSizeIniKey = "JitterBufferSize";
        /// <summary>
        /// Client defaults are strings because they are passed as defaults to GetIniFileString. The
        /// jitter default becomes the number 90, and the TOS default "0" is used as an index into
        /// the service-class list, giving "Default".
        /// </summary>
        private const string _igClientJitterBufferSizeDefault = "90";
        private const string _igClientCodecIniKey = "Mode";
        private const string _igClientCodecDefault = "U-Law";
        private const string _igClientTypeOfServiceIniKey = "TOS";
        private const string _igClientTypeOfServiceDefault = "0";
        private const string _igClientVoiceAudioDeviceIniKey = "SoundCard";
        private const string _igClientVoiceAudioDeviceDefault = "";

        /// <summary>
        /// Refreshed from the registry on every ApplicationDirectory get while the key can be
        /// opened.
        /// </summary>
        string _applicationDirectory = "";
        /// <summary>
        /// Supplies the product name that ApplicationTitle falls back to.
        /// </summary>
        Lorravo.Branding.Branding _branding = new Lorravo.Branding.Branding();
        string _ApplicationTitle;

        #region General Tab Variables
        int _generalTrunkGroups;
        string _generalCallForward;
        string _generalCallForwardNoAnswer;
        string _generalHuntGroups;
        string _generalSpreCode;
        string _generalVipCode;
        bool _generalDbLookup;
        bool _generalCheckAbsence;
        bool _generalIsMajorAlarmDetectionEnabled;
        bool _generalIsMinorAlarmDetectionEnabled;
        #endregion
        #region Incoming Calls Variables
        bool _IncomingCallPlaySignal;
        string _incomingCallAudioDevice;
        string _incomingCallSoundFile;
        bool _IncomingCallRepeatSignal;
        int _incomingCallRepeatDelay;
        #endregion
        #region Hardware Variables
        /// <summary>
        /// The enum values follow this declaration order, not the registry Interface number.
        /// LoadHardwareOptions and SaveHardwareOptions map between them: Interface 0 with IfBox 0
        /// or 1 gives the first two members, and Interface 2, 3 and 4 give the rest.
        /// </summary>
        public enum HardwarePBXInterfaceTypes { M2250_interface = 0, M225_MIB_interface = 1, CIU_interface = 2, Intuition_Gateway = 3, IP_Attendant = 4 };
        HardwarePBXInterfaceTypes _hardwarePbxInterfaceType;
        bool _hardwareIsPsaInterfaceNone;
        bool _hardwarePsaInterfaceIsMultimedia;
        string _hardwareCommunicationsPort;
        /// <summary>
        /// Replaced as a whole by SetListOfCommunicationPorts, not edited in place.
        /// </summary>
        List<String> _hardwareCommunicationsPorts;
        string _hardwareVoiceSoundCard;
        List<String> _hardwareSoundCards;
        bool _isSoundHardwareSelected;
        #endregion
        #region Intution Gateway Variables
        bool _isIntuitionGatewaySelected;
        bool _isIPAttendantSelected;
        /// <summary>
        /// Cleared and refilled by LoadIPAttendantOptions; the position of each entry, plus one,
        /// gives the number in its saved subkey name.
        /// </summary>
        List<SwitchBoardConfig.IPAttendant> _IPAttendantList = new List<SwitchBoardConfig.IPAttendant>();
        /// <summary>
        /// Added to _intuitionGatewaysDataSet the first time LoadIntuitionGatewayOptions defines
        /// its columns.
        /// </summary>
        DataTable _intuitionGatewaysDataTable = new DataTable();
        DataSet _intuitionGatewaysDataSet = new DataSet();
        /// <summary>
        /// Port bounds and per-gateway defaults exposed through read-only properties. The defaults
        /// fill each new gateway row until INI keys override them.
        /// </summary>
        int _intuitionGatewayMinimumPortNo = 300;
        int _intuitionGatewaymaximumPortNo = 65535;
        int _intuitionGatewayNoDefault = 1;
        string _intuitionGatewayRemoteIPDefault = "10.0.0.1";
        int _intuitionGatewayRemoteMsgPortDefault = 3500;
        int _intuitionGatewayH232PortINIDefault = 10000;
        int _intuitionGatewayRemoteMaxPortDefault = 9810;
        #endregion
        #region IG Client Variables
        List<string> _igClientSoundCards;
        #endregion
        #region ICI Variables
        DataTable _iciDataTable = new DataTable();
        DataSet _iciDataSet = new DataSet();
        /// <summary>
        /// Global PCN switch. LoadICIOptions reads it with the field's current value as the
        /// default, so a missing registry value leaves it unchanged.
        /// </summary>
        bool _IciIsPcnEnabled;
        /// <summary>
        /// Registry value name of the global PCN switch.
        /// </summary>
        string _iciRegKeyEnabled = "PCN Enabled";
        /// <summary>
        /// Per-slot ICI arrays: index i matches row i of the ICI table and the registry names that
        /// end in the two-digit form of i.
        /// </summary>
        string[] _iciText = new string[_flexMaxIDCount];
        int[] _iciPriority = new int[_flexMaxIDCount];
        bool[] _IsIciPcnEnabled = new bool[_flexMaxIDCount];
        int[] _iciPriorityColourAsWin32 = new int[_flexMaxIDCount];
        /// <summary>
        /// Registry value names for each ICI slot, filled by DefineICIRegistryKeys.
        /// </summary>
        string[] _iciTextRegKey = new string[_flexMaxIDCount];
        string[] _iciPriorityRegKey = new string[_flexMaxIDCount];
        string[] _iciPcnRegKey = new string[_flexMaxIDCount];
        string[] _iciPriorityColourRegKey = new string[_flexMaxIDCount];
        int _iciDefalutColourNumberAsWin32 = ColorTranslator.ToWin32(Color.White);
        string _iciTextDefault = "";
        int _iciPriorityDefault = 1;
        bool _iciIsPcnDefault = false;
        /// <summary>
        /// White encoded as a Win32 colour integer; slots with no stored colour load this value.
        /// </summary>
        int _iciPriorityColourAsWin32Default = ColorTranslator.ToWin32(Color.White);
        #endregion
        #region Flex Variables
        /// <summary>
        /// Registry value names FLEX00 to FLEX19, filled by DefineFlexRegistryKeys.
        /// </summary>
        string[] _flexRegKey = new string[_flexMaxIDCount];
        /// <summary>
        /// Feature code stored for each flex slot, compared with the second column of _flexList.
        /// </summary>
        string[] _flexFeatureIDName = new string[_flexMaxIDCount];
        DataTable _flexDataTable = new DataTable();
        DataSet _flexDataSet = new DataSet();
        /// <summary>
        /// Pairs of display name and feature code. PopulateFlexTable compares each slot's stored
        /// code with the second column. The first pair has an empty code, and a missing registry
        /// value loads as an empty code, so such a slot matches this pair and still gets a row.
        /// </summary>
        string[,] _flexList = {{"(not installed)", ""},
                               {"Automatic Wake Up Call", "AWU"},
                               {"Busy Verify", "BVR"},
                               {"Barge In", "BIN"},
                               {"Break In", "BKI"},
                               {"Controlled Class of Service", "CCOS"},
                               {"Display Calls Waiting", "DCW"},
                               {"Display Source", "DPS"},
                               {"Display Destination", "DPD"},
                               {"Do Not Disturb Individual", "DNDI"},
                               {"End-to-end Signaling", "EES"},
                               {"Malicious Call Trace", "TRC"},
                               {"Message Cancel", "MCK"},
                               {"Message Indicate", "MIK"},
                               {"Modify Date", "MDT"},
                               {"Metering", "MTR"},
                               {"Modify Time", "MTM"},
                               {"Network Attendant Service", "NAS"},
                               {"Parking", "PRK"},
                               {"Radio Paging", "RPAG"},
                               {"Semi-automatic Camp-on", "SACP"},
                               {"Series Call", "SECL"},
                               {"Speed Call Controller", "SCC"},
                               {"System Speed Call Controller", "SSC"}   };
        #endregion
        #region Number Plan Variables
        /// <summary>
        /// Registry value names of the form NumberPlan plus four digits, and the entries loaded
        /// from them, one per slot.
        /// </summary>
        string[] _numberPlanRegKey = new string[_numberPlanMaxCount];
        string[] _numberPlan = new string[_numberPlanMaxCount];
        DataTable _numberPlanDataTable = new DataTable();
        DataSet _numberPlanDataSet = new DataSet();
        #endregion
        #region Speaker Variables
        /// <summary>
        /// Read from the USB Headset Integration registry value, default true, and written back as
        /// 0 or 1.
        /// </summary>
        bool _igClientIsIntegrateNortelAudioDeviceEnabled;
        string _igClientVoiceAudioDevice;
        string _igClientCodec;
        int _igClientJitterBufferSize;
        string _igClientTypeOfService;
        /// <summary>
        /// Parallel lists filled by SetListOfCodec: a name at index i is shown for the INI value at
        /// the same index.
        /// </summary>
        List<string> _igClientCodecNames = new List<string>();
        List<string> _igClientCodecCorrespondingValues = new List<string>();
        /// <summary>
        /// Filled by SetListOfTypesOfService. The INI TOS key stores an index into this list, so
        /// its order must not change.
        /// </summary>
        List<string> _igClientTypesOfService = new List<string>();
        #endregion
        #region IP Attendant Variables
        bool _IPAttendantHeadsetIntegration;
        string _IPAttendantAudioDevice;
        #endregion
        #region Topic Variables
        #endregion
        #region Log Variables
        #endregion
        #region PSA Variables
        #endregion
        #region CIU Variables
        #endregion
        #region Call Recording Variables
        #endregion
        #region Priority Call Notification Variables

        #endregion
        #endregion

        #region properties

        #region General Options propreties
        /// <summary>
        /// Opens the root key, creating it when absent, with write access, and reads "Data
        /// Directory" on every get. A missing value returns an empty string; if the key cannot be
        /// obtained the last cached value is returned.
        /// </summary>
        public string ApplicationDirectory
        {
            get
            {
                RegistryKey MyReg = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (MyReg != null)
                {
                    _applicationDirectory = (String)MyReg.GetValue("Data Directory", "");
                    MyReg.Close();
                }
                return _applicationDirectory;
            }
        }

        /// <summary>
        /// A title given to the setter wins. Otherwise the first get builds the title from branding
        /// and caches it, so later gets skip the branding lookup.
        /// </summary>
        public string ApplicationTitle
        {
            get
            {
                // A title given to the setter is returned as it is.
                if (!string.IsNullOrEmpty(_ApplicationTitle))
                    return _ApplicationTitle;
                // A null or empty product name falls back to the fixed default title.
                if ((_branding.ProductName == "") || (_branding.ProductName == null))
                {
                    _ApplicationTitle = "Lorravo";
                }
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
        #endregion
        #region Switchboard->General Options propreties
        /// <summary>
        /// Stored as the NofTGB registry value; LoadGeneralOptions uses 10 when the value is
        /// absent.
        /// </summary>
        public int GeneralTrunkGroups
        {
            get
            {
                return _generalTrunkGroups;
            }
            set
            {
                _generalTrunkGroups = value;
            }
        }
        /// <summary>
        /// Stored as the CFWD value. The next properties map in the same way to CFNA, HUNT, SPRE
        /// and VIPWakeUp.
        /// </summary>
        public string GeneralCallForward
        {
            get
            {
                return _generalCallForward;
            }
            set
            {
                _generalCallForward = value;
            }
        }
        public string GeneralCallForwardNoAnswer
        {
            get
            {
                return _generalCallForwardNoAnswer;
            }
            set
            {
                _generalCallForwardNoAnswer = value;
            }
        }
        public string GeneralHuntGroups
        {
            get
            {
                return _generalHuntGroups;
            }
            set
            {
                _generalHuntGroups = value;
            }
        }
        public string GeneralSpreCode
        {
            get
            {
                return _generalSpreCode;
            }
            set
            {
                _generalSpreCode = value;
            }
        }
        public string GeneralVIPCode
        {
            get
            {
                return _generalVipCode;
            }
            set
            {
                _generalVipCode = value;
            }
        }
        /// <summary>
        /// Stored as DBLookup (0 or 1), default true; AbsenceLookup, DetectMajorAlarm and
        /// DetectMinorAlarm are kept the same way, the alarm flags defaulting to false.
        /// </summary>
        public bool GeneralDbLookup
        {
            get
            {
                return _generalDbLookup;
            }
            set
            {
                _generalDbLookup = value;
            }
        }
        public bool GeneralIsCheckAbsenceEnabled
        {
            get
            {
                return _generalCheckAbsence;
            }
            set
            {
                _generalCheckAbsence = value;
            }
        }
        public bool GeneralIsMajorAlarmDetectionEnabled
        {
            get
            {
                return _generalIsMajorAlarmDetectionEnabled;
            }
            set
            {
                _generalIsMajorAlarmDetectionEnabled = value;
            }
        }
        public bool GeneralIsMinorAlarmDetection
        {
            get
            {
                return _generalIsMinorAlarmDetectionEnabled;
            }
            set
            {
                _generalIsMinorAlarmDetectionEnabled = value;
            }
        }

        #endregion
        #region Switchboard-> Incoming Calls Options propreties
        /// <summary>
        /// Defaults on load to whether a sound file is stored; see LoadIncomingCallOptions.
        /// </summary>
        public bool IncomingCallPlaySignal
        {
            get
            {
                return _IncomingCallPlaySignal;
            }
            set
            {
                _IncomingCallPlaySignal = value;
            }
        }
        public string IncomingCallAudioDevice
        {
            get
            {
                return _incomingCallAudioDevice;
            }
            set
            {
                _incomingCallAudioDevice = value;
            }
        }
        public string IncomingCallSoundFile
        {
            get
            {
                return _incomingCallSoundFile;
            }
            set
            {
                _incomingCallSoundFile = value;
            }
        }
        public bool IncomingCallRepeatSignal
        {
            get
            {
                return _IncomingCallRepeatSignal;
            }
            set
            {
                _IncomingCallRepeatSignal = value;
            }
        }
        /// <summary>
        /// Stored as "Repeat Incoming Call Delay"; LoadIncomingCallOptions uses 1000 when the value
        /// is absent.
        /// </summary>
        public int IncomingCallRepeatDelay
        {
            get
            {
                return _incomingCallRepeatDelay;
            }
            set
            {
                _incomingCallRepeatDelay = value;
            }
        }
        #endregion
        #region Switchboard->Hardware Interface Options propreties
        public HardwarePBXInterfaceTypes HardwarePbxInterfaceType
        {
            get
            {
                return _hardwarePbxInterfaceType;
            }
            set
            {
                _hardwarePbxInterfaceType = value;
            }
        }
        /// <summary>
        /// LoadHardwareOptions always sets this and HardwarePSAInterfaceIsMultimedia to opposite
        /// values from RanInterface; SaveHardwareOptions writes back only the multimedia flag.
        /// </summary>
        public bool HardwareIsPsaInterfaceNone
        {
            get
            {
                return _hardwareIsPsaInterfaceNone;
            }
            set
            {
                _hardwareIsPsaInterfaceNone = value;
            }
        }
        public bool HardwarePSAInterfaceIsMultimedia
        {
            get
            {
                return _hardwarePsaInterfaceIsMultimedia;
            }
            set
            {
                _hardwarePsaInterfaceIsMultimedia = value;
            }
        }
        /// <summary>
        /// Loaded from PrimaryCommDev, default "None", and forced to "None" when the interface is
        /// Intuition Gateway or IP Attendant.
        /// </summary>
        public string HardwareCommunicationsPort
        {
            get
            {
                return _hardwareCommunicationsPort;
            }
            set
            {
                _hardwareCommunicationsPort = value;
            }
        }
        public List<string> HardwareCommunicationsPorts
        {
            get
            {
                return _hardwareCommunicationsPorts;
            }
            set
            {
                _hardwareCommunicationsPorts = value;
            }
        }
        public string HardwareVoiceSoundCard
        {
            get
            {
                return _hardwareVoiceSoundCard;
            }
            set
            {
                _hardwareVoiceSoundCard = value;
            }
        }
        public List<String> HardwareSoundCards
        {
            get
            {
                return _hardwareSoundCards;
            }
            set
            {
                _hardwareSoundCards = value;
            }
        }
        public bool IsSoundHardwareSelected
        {
            get
            {
                return _isSoundHardwareSelected;
            }
            set
            {
                _isSoundHardwareSelected = value;
            }
        }
        #endregion
        #region Switchboard->Intuition Gateway Options propreties
        public bool IsIntuitionGatewaySelected
        {
            get
            {
                return _isIntuitionGatewaySelected;
            }
            set
            {
                _isIntuitionGatewaySelected = value;
            }
        }
        public bool IsIPAttendantSelected
        {
            get
            {
                return _isIPAttendantSelected;
            }
            set
            {
                _isIPAttendantSelected = value;
            }
        }
        public List<SwitchBoardConfig.IPAttendant> IPAttendantList
        {
            get
            {
                return _IPAttendantList;
            }
            set
            {
                _IPAttendantList = value;
            }
        }
        /// <summary>
        /// The setter can replace the table. LoadIntuitionGatewayOptions adds the table to the
        /// DataSet and defines its columns only when its TableName is not IntuitionGateways, so a
        /// replacement that already has that name must carry its own columns.
        /// </summary>
        public DataTable IntuitionGatewaysDataTable
        {
            get
            {
                return _intuitionGatewaysDataTable;
            }
            set
            {
                _intuitionGatewaysDataTable = value;
            }
        }
        public DataSet IntuitionGatewaysDataSet
        {
            get
            {
                return _intuitionGatewaysDataSet;
            }
            set
            {
                _intuitionGatewaysDataSet = value;
            }
        }
        /// <summary>
        /// Column-name getters that let a grid bind to the gateway table without repeating the
        /// names.
        /// </summary>
        public string IntuitionGatewayColumnName
        {
            get
            {
                return _intuitionGatewayColumnName;
            }
        }
        public string IntuitionGatewayRemoteIPColumnName
        {
            get
            {
                return _intuitionGatewayRemoteIPColumnName;
            }
        }
        public string IntuitionGatewayRemoteMsgPortColumnName
        {
            get
            {
                return _intuitionGatewayRemoteMsgPortColumnName;
            }
        }
        public string RemoteH323PortColumnName
        {
            get
            {
                return _intuitionGatewayRemoteH323PortColumnName;
            }
        }
        public string IntuitionGatewayIsDefaultColumnName
        {
            get
            {
                return _intuitionGatewayIsDefaultColumnName;
            }
        }
        public int IntuitionGatewayMinimumPortNo
        {
            get
            {
                return _intuitionGatewayMinimumPortNo;
            }
        }
        public int IntuitionGatewayMaximumPortNo
        {
            get
            {
                return _intuitionGatewaymaximumPortNo;
            }
        }
        public int IntuitionGatewayNoDefault
        {
            get
            {
                return _intuitionGatewayNoDefault;
            }
        }
        public string IntuitionGatewayRemoteIPDefault
        {
            get
            {
                return _intuitionGatewayRemoteIPDefault;
            }
        }
        public int IntuitionGatewayRemoteMsgPortDefault
        {
            get
            {
                return _intuitionGatewayRemoteMsgPortDefault;
            }
        }
        public int IntuitionGatewayH232PortINIDefault
        {
            get
            {
                return _intuitionGatewayH232PortINIDefault;
            }
        }
        public int IntuitionGatewayRemoteMaxPortDefault
        {
            get
            {
                return _intuitionGatewayRemoteMaxPortDefault;
            }
        }
        #endregion 
        #region Switchboard->IG Client Options propreties
        public List<string> IgClientSoundCards
        {
            get
            {
                return _igClientSoundCards;
            }
            set
            {
                _igClientSoundCards = value;
            }
        }
        #endregion
        #region ICI propreties
        public DataTable IciDataTable
        {
            get
            {
                return _iciDataTable;
            }
            set
            {
                _iciDataTable = value;
            }
        }
        public DataSet IciDataSet
        {
            get
            {
                return _iciDataSet;
            }
            set
            {
                _iciDataSet = value;
            }
        }
        public string IciNumberColumnName
        {
            get
            {
                return _iciNumberColumnName;
            }
        }
        public string IciTextColumnName
        {
            get
            {
                return _iciTextColumnName;
            }
        }
        public string IciPriorityColumnName
        {
            get
            {
                return _iciPriorityColumnName;
            }
        }
        public string IciPcnColumnName
        {
            get
            {
                return _iciPCNColumnName;
            }
        }
        public string IciColourColumnName
        {
            get
            {
                return _iciColourColumnName;
            }
        }
        /// <summary>
        /// Read-only: set by LoadICIOptions from the "PCN Enabled" value; SaveICIOptions does not
        /// write it.
        /// </summary>
        public bool IciIsPcnEnabled
        {
            get
            {
                return _IciIsPcnEnabled;
            }
        }
        #endregion
        #region Flex propreties
        public DataTable FlexDataTable
        {
            get
            {
                return _flexDataTable;
            }
            set
            {
                _flexDataTable = value;
            }
        }
        public DataSet FlexDataSet
        {
            get
            {
                return _flexDataSet;
            }
            set
            {
                _flexDataSet = value;
            }
        }
        public string FlexIDColumnName
        {
            get
            {
                return _flexIDColumnName;
            }
        }
        public string FlexFeatureColumnName
        {
            get
            {
                return _flexFeatureColumnName;
            }
        }
        public string FlexNameColumnName
        {
            get
            {
                return _flexNameColumnName;
            }
        }
        /// <summary>
        /// Returns the array itself, so a caller's edits change what PopulateFlexTable matches
        /// against.
        /// </summary>
        public string[,] FlexList
        {
            get
            {
                return _flexList;
            }
        }
        public DataTable NumberPlanDataTable
        {
            get
            {
                return _numberPlanDataTable;
            }
            set
            {
                _numberPlanDataTable = value;
            }
        }
        public DataSet NumberPlanDataSet
        {
            get
            {
                return _numberPlanDataSet;
            }
            set
            {
                _numberPlanDataSet = value;
            }
        }
        public string NumberPlanColumnName
        {
            get
            {
                return _numberPlanColumnName;
            }
        }
        #endregion
        #region InteGate Client propreties
        /// <summary>
        /// Mirrors the USB Headset Integration registry value; see LoadIGClientSettingsOptions.
        /// </summary>
        public bool IgClientIsIntegrateNortelAudioDeviceEnabled
        {
            get
            {
                return _igClientIsIntegrateNortelAudioDeviceEnabled;
            }
            set
            {
                _igClientIsIntegrateNortelAudioDeviceEnabled = value;
            }
        }
        public string IgClientVoiceAudioDevice
        {
            get
            {
                return _igClientVoiceAudioDevice;
            }
            set
            {
                _igClientVoiceAudioDevice = value;
            }
        }
        public string IgClientCodec
        {
            get
            {
                return _igClientCodec;
            }
            set
            {
                _igClientCodec = value;
            }
        }
        /// <summary>
        /// Loaded from the JitterBufferSize key of the GateWayClient section, default 90.
        /// </summary>
        public int IgClientJitterBufferSize
        {
            get
            {
                return _igClientJitterBufferSize;
            }
            set
            {
                _igClientJitterBufferSize = value;
            }
        }
        /// <summary>
        /// Holds a service-class name from IgClientTypesOfService; the INI file holds that name's
        /// index.
        /// </summary>
        public string IgClientTypeOfService
        {
            get
            {
                return _igClientTypeOfService;
            }
            set
            {
                _igClientTypeOfService = value;
            }
        }
        public List<string> IgClientCodecNames
        {
            get
            {
                return _igClientCodecNames;
            }
            set
            {
                _igClientCodecNames = value;
            }
        }
        public List<string> IgClientCodecCorrespondingValues
        {
            get
            {
                return _igClientCodecCorrespondingValues;
            }
            set
            {
                _igClientCodecCorrespondingValues = value;
            }
        }
        public List<string> IgClientTypesOfService
        {
            get
            {
                return _igClientTypesOfService;
            }
            set
            {
                _igClientTypesOfService = value;
            }
        }
        #endregion
        #region IP Attendant propreties
        /// <summary>
        /// Stored under PBX Connections\IP Attendant as a 0 or 1 integer; any nonzero value loads
        /// as true.
        /// </summary>
        public bool IPAttendantHeadsetIntegration
        {
            get
            {
                return _IPAttendantHeadsetIntegration;
            }
            set
            {
                 _IPAttendantHeadsetIntegration = value;
            }
        }
        /// <summary>
        /// Stored as the "Audio Device" value under PBX Connections\IP Attendant; loads empty when
        /// that value is absent.
        /// </summary>
        public string IPAttendantAudioDevice
        {
            get
            {
                return _IPAttendantAudioDevice;
            }
            set
            {
                _IPAttendantAudioDevice = value;
            }
        }
        #endregion
        #region Topic propreties
        #endregion
        #region Log propreties
        #endregion
        #region PSA propreties
        #endregion
        #region CIU propreties
        #endregion
        #region CallRecording propreties
        #endregion
        #region PriorityCallNotification propreties
        #endregion
        #endregion

        #region methods
        #region Lists Methods
        /// <summary>
        /// Builds a fresh, alphabetically sorted list of the serial port names the system reports
        /// and assigns it to HardwareCommunicationsPorts. LoadHardwareOptions calls it on each
        /// load.
        /// </summary>
        public void SetListOfCommunicationPorts()
        {
            List<string> _portsNames = new List<string>();
            _portsNames.Clear();
            _portsNames.AddRange(SerialPort.GetPortNames());
            _portsNames.Sort();
            HardwareCommunicationsPorts = _portsNames;
        }
        /// <summary>
        /// Asks WMI for the ProductName of every Win32_SoundDevice, sorts the names and assigns
        /// them to HardwareSoundCards. WMI errors are not caught here; LoadHardwareOptions catches
        /// them and shows a message.
        /// </summary>
        public void SetListOfSoundCards()
        {
            List<string> _systemSoundCards = new List<string>();
            _systemSoundCards.Clear();
            ManagementObjectSearcher _mos = new ManagementObjectSearcher("Select ProductName from Win32_SoundDevice");
            if (_mos != null)
            {
                foreach (ManagementObject _mo in _mos.Get())
                {
                    if (_mo != null)
                    {
                        _systemSoundCards.Add(_mo.GetPropertyValue("ProductName").ToString());
                    }
                    else
                    {
                        // A null result object adds a "None" entry in its place, so the count of
                        // entries still matches the query results.
                        _systemSoundCards.Add("None");
                    }
 
                }
            }
            else
            {
                _systemSoundCards.Add("None");
            }
            _systemSoundCards.Sort();
            HardwareSoundCards = _systemSoundCards;
        }
        /// <summary>
        /// Lists the descriptions of the DirectSound devices, skipping any device whose DriverGuid
        /// equals new Guid(), sorts them and assigns them to IgClientSoundCards.
        /// LoadIGClientSettingsOptions checks the stored device name against this list, and
        /// LoadIPAttendantClientSettingsOptions refreshes it.
        /// </summary>
        public void SetListOfSoundCardsShortNames()
        {
            Guid DirectSound_NoGuid = new Guid();
            List<string> _systemSoundCards = new List<string>();
            _systemSoundCards.Clear();
            DevicesCollection _dc = new DevicesCollection();
            _systemSoundCards.Clear();
            for (int i = 0; i < _dc.Count; i++)
            {
                DeviceInformation _di = _dc[i];
                if (_di.DriverGuid != DirectSound_NoGuid)
                {
                    _systemSoundCards.Add(_dc[i].Description);
                }
            }
            _systemSoundCards.Sort();
            IgClientSoundCards = _systemSoundCards;
        }
        #endregion
        #region General Load & Save Methods
        /// <summary>
        /// Reads each general value with a default that is used when the value is absent. Flags are
        /// stored as integers and decoded through Convert.ToInt32 then ToBoolean, so 0 is false and
        /// any other number true. Returns false, leaving the fields unchanged, only when the key
        /// cannot be obtained.
        /// </summary>
        public bool LoadGeneralOptions()
        {
            bool _returnValue;
            _returnValue = false;
            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey + "\\Switchboard", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _generalTrunkGroups = Convert.ToInt32(_registryKey.GetValue("NofTGB", 10));
                _generalCallForward = (string)_registryKey.GetValue("CFWD", "CFWD");
                _generalCallForwardNoAnswer = (string)_registryKey.GetValue("CFNA", "CFNA");
                _generalHuntGroups = (string)_registryKey.GetValue("HUNT", "HUNT");
                _generalSpreCode = (string)_registryKey.GetValue("SPRE", "1");
                _generalVipCode = (string)_registryKey.GetValue("VIPWakeUp", "VIP");
                // Example: DBLookup absent gives the default Convert.ToInt32(true) = 1, which
                // decodes to true.
                _generalDbLookup = Convert.ToBoolean(Convert.ToInt32(_registryKey.GetValue("DBLookup", Convert.ToInt32(true))));
                _generalCheckAbsence = Convert.ToBoolean(Convert.ToInt32(_registryKey.GetValue("AbsenceLookup", Convert.ToInt32(true))));
                _generalIsMajorAlarmDetectionEnabled = Convert.ToBoolean(Convert.ToInt32(_registryKey.GetValue("DetectMajorAlarm", Convert.ToInt32(false))));
                _generalIsMinorAlarmDetectionEnabled = Convert.ToBoolean(Convert.ToInt32(_registryKey.GetValue("DetectMinorAlarm", Convert.ToInt32(false))));
                _registryKey.Close();
                _returnValue = true;
            }
            return _returnValue;
        }

        /// <summary>
        /// Writes the same value names that LoadGeneralOptions reads, flags as 0 or 1, so a save
        /// then a load returns the same field values.
        /// </summary>
        public bool SaveGeneralOptions()
        {
            bool _returnValue;
            _returnValue = false;
            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey + "\\Switchboard", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _registryKey.SetValue("NofTGB", _generalTrunkGroups);
                _registryKey.SetValue("CFWD", _generalCallForward);
                _registryKey.SetValue("CFNA", _generalCallForwardNoAnswer);
                _registryKey.SetValue("HUNT", _generalHuntGroups);
                _registryKey.SetValue("SPRE", _generalSpreCode);
                _registryKey.SetValue("VIPWakeUp", _generalVipCode);
                _registryKey.SetValue("DBLookup", Convert.ToInt32(_generalDbLookup));
                _registryKey.SetValue("AbsenceLookup", Convert.ToInt32(_generalCheckAbsence));
                _registryKey.SetValue("DetectMajorAlarm", Convert.ToInt32(_generalIsMajorAlarmDetectionEnabled));
                _registryKey.SetValue("DetectMinorAlarm", Convert.ToInt32(_generalIsMinorAlarmDetectionEnabled));
                _registryKey.Close();
                _returnValue = true;
            }
            return _returnValue;
        }
        #endregion
        #region Incomming Call Load & Save Methods
        /// <summary>
        /// Reads the incoming-call values. The default for PlayIncomingCallAlert depends on
        /// SoundFile: with a stored file and no flag the alert loads as on; with neither it loads
        /// as off.
        /// </summary>
        public bool LoadIncomingCallOptions()
        {
            bool _returnValue;
            bool _playAlert;
            RegistryKey _registryKey;
            _returnValue = false;
            _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey + "\\Switchboard", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _playAlert = true;
                _incomingCallSoundFile = (string)_registryKey.GetValue("SoundFile", "");
                // Example: SoundFile "ring.wav" with no PlayIncomingCallAlert value gives a
                // default of 1, so the signal loads as true.
                if (_incomingCallSoundFile.Length > 0)
                {
                    _playAlert = true;
                }
                else
                {
                    _playAlert = false;
                }
                _IncomingCallPlaySignal = Convert.ToBoolean(Convert.ToInt32(_registryKey.GetValue("PlayIncomingCallAlert", Convert.ToInt32(_playAlert))));
                _incomingCallAudioDevice = ((string)_registryKey.GetValue("IncomingCallSoundCard", ""));
                _IncomingCallRepeatSignal = Convert.ToBoolean(Convert.ToInt32(_registryKey.GetValue("Repeat Incoming Call Signal", Convert.ToInt32(false))));
                // A stored delay is converted with Convert.ToInt32, so it may be kept as a number
                // or as numeric text.
                _incomingCallRepeatDelay = Convert.ToInt32(_registryKey.GetValue("Repeat Incoming Call Delay", 1000));
                _registryKey.Close();
                _returnValue = true;
            }
            return _returnValue;
        }

        public bool SaveIncomingCallOptions()
        {
            bool _returnValue;
            RegistryKey _registryKey;
            _returnValue = false;
            _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey + "\\Switchboard", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _registryKey.SetValue("SoundFile", _incomingCallSoundFile);
                _registryKey.SetValue("PlayIncomingCallAlert", Convert.ToInt32(_IncomingCallPlaySignal));
                _registryKey.SetValue("IncomingCallSoundCard", _incomingCallAudioDevice);
                _registryKey.SetValue("Repeat Incoming Call Signal", Convert.ToInt32(_IncomingCallRepeatSignal));
                _registryKey.SetValue("Repeat Incoming Call Delay", Convert.ToInt32(_incomingCallRepeatDelay));
                _registryKey.Close();
                _returnValue = true;
            }
            return _returnValue;
        }
        #endregion
        #region IP Attendant Client Sttings Load & Save Methods
        /// <summary>
        /// Opens the Servers key, creating it if needed, and rebuilds IPAttendantList with one
        /// entry per subkey, in the order GetSubKeyNames returns them. Position is the 1-based
        /// index in that order, and a missing value leaves its field null. Returns true once every
        /// subkey has been read.
        /// </summary>
        public bool LoadIPAttendantOptions()
        {
            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(@"Software\Teldevan\Operator Module\Switchboard\PBX Connections\IP Attendant\Servers", RegistryKeyPermissionCheck.ReadWriteSubTree);
            string[] subKeys = _registryKey.GetSubKeyNames();

            IPAttendantList.Clear();
            for (int i = 0; i < subKeys.Length; i++)
            {
                // Opens each child by a full path built from _rootKey, which names the same
                // Servers key as the literal path above.
                RegistryKey serverRegKey = Registry.LocalMachine.CreateSubKey(string.Format(@"{0}\Switchboard\PBX Connections\IP Attendant\Servers\{1}", _rootKey, subKeys[i]), RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (serverRegKey != null)
                {
                    SwitchBoardConfig.IPAttendant _serverCfg = new SwitchBoardConfig.IPAttendant();
                    _serverCfg.Position = i + 1;
                    _serverCfg.ServerType = (string)serverRegKey.GetValue("Type");
                    _serverCfg.SipUri = (string)serverRegKey.GetValue("SIP URI");
                    _serverCfg.TCMAddress = (string)serverRegKey.GetValue("TCM Address");
                    _serverCfg.TargetUri = (string)serverRegKey.GetValue("Target URI");
                    _serverCfg.PrimaryTN = (string)serverRegKey.GetValue("Primary TN");
                    _serverCfg.SecondaryTN = (string)serverRegKey.GetValue("Secondary TN");
                    IPAttendantList.Add(_serverCfg);
                    serverRegKey.Close();
                }
            }
            _registryKey.Close();
            return true;
        }
        /// <summary>
        /// Writes each list entry to a subkey named "Server" plus its 1-based position, padded to
        /// two digits, then deletes every old subkey whose name was not written this time, so
        /// entries removed from the list lose their keys. Any exception returns false, possibly
        /// after some subkeys have already been written.
        /// </summary>
        public bool SaveIPAttendantOptions()
        {
            try
            {
                RegistryKey _regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\Teldevan\Operator Module\Switchboard\PBX Connections\IP Attendant\Servers", RegistryKeyPermissionCheck.ReadWriteSubTree);
                string[] subKeys = _regKey.GetSubKeyNames();
                List<string> _newKeyNames = new List<string>();

                for (int i = 0; i <= IPAttendantList.Count - 1; i++)
                {
                    // Example: entry 0 gives "01" and "Server 01"; entry 11 gives "Server 12";
                    // entry 99 gives "Server 100", since only one-digit numbers are padded.
                    string _serverInstance = Convert.ToString(i + 1);
                    if (_serverInstance.Length < 2)
                    {
                        _serverInstance = string.Format("0{0}", _serverInstance);
                    }

                    RegistryKey _serverRegKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(string.Format(@"{0}\Switchboard\PBX Connections\IP Attendant\Servers\Server {1}", _rootKey, _serverInstance), RegistryKeyPermissionCheck.ReadWriteSubTree);
                    if (_serverRegKey != null)
                    {
                        _serverRegKey.SetValue("Type", IPAttendantList[i].ServerType);
                        _serverRegKey.SetValue("SIP URI", IPAttendantList[i].SipUri);
                        _serverRegKey.SetValue("TCM Address", IPAttendantList[i].TCMAddress);
                        _serverRegKey.SetValue("Target URI", IPAttendantList[i].TargetUri);
                        _serverRegKey.SetValue("Primary TN", IPAttendantList[i].PrimaryTN);
                        _serverRegKey.SetValue("Secondary TN", IPAttendantList[i].SecondaryTN);
                        _serverRegKey.Close();
                    }

                    // Recorded even when the subkey could not be opened, so the cleanup below
                    // keeps that name.
                    _newKeyNames.Add(string.Format("Server {0}", _serverInstance));
                }

                // subKeys was read before the writes above, so the only names removed are old ones
                // that the new list does not reuse.
                for (int i = 0; i <= subKeys.Length - 1; i++)
                {
                    if (_newKeyNames.IndexOf(subKeys[i]) == -1 )
                    {
                        _regKey.DeleteSubKey(subKeys[i]);
                    }
                }
                _regKey.Close();
                   return true;
            }
            catch
            {return false;}
        }
        #endregion
        #region Intuition Gateway Load & Save Methods
        /// <summary>
        /// True when the name is the gateway prefix followed by text that Convert.ToInt16 accepts.
        /// "GateWay3" is true; "GateWayServer" and "GateWay" are false, because "Server" and the
        /// empty remainder fail to convert; "GateWay40000" is false because the number overflows
        /// Int16.
        /// </summary>
        private bool IsGatewayNumberCategory(string categoryName)
        {
            string strCategoryNumberName;
            bool isItIndeedGatewayNumberCategory;
            if (categoryName.StartsWith(_intuitionGatewayIniCategoryNamePrefix))
            {
                strCategoryNumberName = categoryName.Remove(0, _intuitionGatewayIniCategoryNamePrefix.Length);
                try
                {
                    Convert.ToInt16(strCategoryNumberName);
                    isItIndeedGatewayNumberCategory = true;
                }
                catch
                {
                    isItIndeedGatewayNumberCategory = false;
                }
            }
            else
            {
                return false;   // not relevant INI category (gateway number)
            }
            return isItIndeedGatewayNumberCategory;
        } 
                
        /// <summary>
        /// Rebuilds the gateway table from the INI file. Each numbered GateWay section becomes a
        /// row holding the default IP and ports, with its RemoteIP, RemoteMsgPort and
        /// RemoteH323Port keys copied over them. The ActiveGateWay key of GateWayServer selects the
        /// default row. Rows stay in the order the sections are listed, and the method always
        /// returns true.
        /// </summary>
        public bool LoadIntuitionGatewayOptions()
        {
            // ApplicationDirectory reads the registry, so every construction of the INI helper
            // looks up the data directory again.
            ClassIniManagement _iniFile = new ClassIniManagement(_iniFileName, ApplicationDirectory);
            String _iniFilePath;
            String _keyValue;
            String _categoryNumberName;
            int _gatewayNumber;
            int _defaultGateway;
            int _currentRowIndex;
            bool isGatewayNumberFound;
            bool _isDefaultGatewayFound;
            List<string> _categoriesNamesList;
            List<string> _keysNamesList;

            _iniFilePath = _iniFile.GetIniFile_FullPath();

            // clear the table in case it contains previous data
            _intuitionGatewaysDataTable.Clear();

            // if the table was never defined, define its columns 
            if (_intuitionGatewaysDataTable.TableName != "IntuitionGateways")
            {
                // A DataTable can belong to only one DataSet and cannot be added twice, so the
                // TableName check makes sure this runs once per table.
                _intuitionGatewaysDataSet.Tables.Add(_intuitionGatewaysDataTable);
                _intuitionGatewaysDataTable.TableName = "IntuitionGateways";

                _intuitionGatewaysDataTable.Columns.Add(this.IntuitionGatewayColumnName);
                // Columns are typed so that INI text stored in a row is converted, e.g. "3500"
                // becomes the Int32 3500 in the RemoteMsgPort column.
                _intuitionGatewaysDataTable.Columns[IntuitionGatewayColumnName].DataType = System.Type.GetType("System.Int16");

                _intuitionGatewaysDataTable.Columns.Add(this.IntuitionGatewayRemoteIPColumnName);
                _intuitionGatewaysDataTable.Columns[IntuitionGatewayRemoteIPColumnName].DataType = System.Type.GetType("System.String");

                _intuitionGatewaysDataTable.Columns.Add(this.IntuitionGatewayRemoteMsgPortColumnName);
                _intuitionGatewaysDataTable.Columns[IntuitionGatewayRemoteMsgPortColumnName].DataType = System.Type.GetType("System.Int32");

                _intuitionGatewaysDataTable.Columns.Add(this.RemoteH323PortColumnName);
                _intuitionGatewaysDataTable.Columns[RemoteH323PortColumnName].DataType = System.Type.GetType("System.Int32");

                _intuitionGatewaysDataTable.Columns.Add(this.IntuitionGatewayIsDefaultColumnName);
                _intuitionGatewaysDataTable.Columns[IntuitionGatewayIsDefaultColumnName].DataType = System.Type.GetType("System.Boolean");
            }

            _categoriesNamesList = _iniFile.GetCategories(_iniFilePath);

            // first scan the INI file for GateWay categories
            _keyValue = "";
            // _gatewayNumber keeps the last parsed number, which is read again below only when no
            // gateway section was found and it is still 0.
            _gatewayNumber = 0;
            _defaultGateway = 0;
            _currentRowIndex = 0;
            _isDefaultGatewayFound = false;
            foreach (string _name in _categoriesNamesList)
            {
                isGatewayNumberFound = false;
                if (_name.StartsWith(_intuitionGatewayIniCategoryNamePrefix))    // GateWayXX
                {
                    _categoryNumberName = _name.Remove(0, _intuitionGatewayIniCategoryNamePrefix.Length);  // XX
                    if (_categoryNumberName.Length > 0)
                    {
                        try
                        {
                            // Overflow or bad text is caught and the section treated as not a
                            // gateway, matching IsGatewayNumberCategory.
                            _gatewayNumber = Convert.ToInt16(_categoryNumberName);
                            isGatewayNumberFound = true;
                        }
                        catch
                        {
                            isGatewayNumberFound = false;
                        }
                    }
                }
                if (isGatewayNumberFound == true)    // GateWayXX
                {
                    // add a row for the new gateway from the ini file
                    IntuitionGatewaysDataTable.Rows.Add(new object[] { _gatewayNumber, IntuitionGatewayRemoteIPDefault, IntuitionGatewayRemoteMsgPortDefault, IntuitionGatewayH232PortINIDefault , false });
                    _currentRowIndex = IntuitionGatewaysDataTable.Rows.Count - 1;
                    // extract information from the gateway information from the ini file, and fill relevant data fields in the current row

                    // first get the lst of keys (static ip address, IP port #........) for the requested category (name may varry)
                    _keysNamesList = _iniFile.GetKeys(_iniFilePath, _name);

                    foreach (string _keyName in _keysNamesList)  //_keyName is equal to "RemoteIP","RemoteMsgPort"....
                    {
                        // Only these three keys are copied; other keys in the section, such as
                        // RemoteMaxPort, are ignored on load.
                        if ((_keyName == _intuitionGatewayRemoteIpIniKeyName) || (_keyName == _intuitionGatewayRemoteMsgPortIniKeyName) || (_keyName == _intuitionGatewayH232PortIniKeyName))
                        {
                            _keyValue = _iniFile.GetIniFileString(_iniFilePath, _name, _keyName, ""); 
                            // Each case writes to the column named like the key, which is why the
                            // column and key names match.
                            switch (_keyName)
                            {
                                case _intuitionGatewayRemoteIpIniKeyName:
                                    IntuitionGatewaysDataTable.Rows[_currentRowIndex][_keyName] = _keyValue;
                                    break;
                                case _intuitionGatewayRemoteMsgPortIniKeyName:
                                    IntuitionGatewaysDataTable.Rows[_currentRowIndex][_keyName] = _keyValue;
                                    break;
                                case _intuitionGatewayH232PortIniKeyName:
                                    IntuitionGatewaysDataTable.Rows[_currentRowIndex][_keyName] = _keyValue;
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    if (_name == _intuitionGatewayServerIniCategoryName)
                    {
                        // find the name of the default gateway
                        _keysNamesList = _iniFile.GetKeys(_iniFilePath, _name);
                        foreach (string _keyName in _keysNamesList)
                        {
                            _keyValue = _iniFile.GetIniFileString(_iniFilePath, _name, _keyName, "");
                            if (_keyName == _intuitionGatewayDefaultGatewayIniKeyName)
                            {
                                // Strips the 7-character prefix: "GateWay2" becomes "2" and sets
                                // _defaultGateway to 2.
                                _defaultGateway = Convert.ToInt16(_keyValue.Remove(0, _intuitionGatewayIniCategoryNamePrefix.Length));
                            }
                        }                       
                    }
                }

            }
            // all ini file categories were scanned for
            // there should be now at least one row in the data table (this is assumed since the application requires at least one gateway to be setup)
            if (IntuitionGatewaysDataTable.Rows.Count == 0)  // but if no rows are in, add one with default values and consider it as the default gateway
            {
                // With no gateway section, _gatewayNumber is still 0, so this adds gateway 1 with
                // the default address and ports, marked as the default.
                IntuitionGatewaysDataTable.Rows.Add(new object[] { _gatewayNumber + 1, IntuitionGatewayRemoteIPDefault, IntuitionGatewayRemoteMsgPortDefault, IntuitionGatewayH232PortINIDefault, true});
                _isDefaultGatewayFound = true;
            }
            else  // at least one gateway is setup
            {
                // find the default gateway found in the ini file, its row should be marked as the default gateway on the DataGridView
                foreach (DataRow _row in IntuitionGatewaysDataTable.Rows)
                {
                    // Compared as text, so row number 2 matches _defaultGateway 2. When
                    // ActiveGateWay is absent, _defaultGateway stays 0 and only a GateWay0 section
                    // would match.
                    if (_row[IntuitionGatewayColumnName].ToString() == _defaultGateway.ToString())
                    {
                        _row[IntuitionGatewayIsDefaultColumnName] = true;
                        _isDefaultGatewayFound = true;
                    }
                    else
                    { 
                        _row[IntuitionGatewayIsDefaultColumnName] = false;
                    }
                }
                // No row matched, so the first row in section order becomes the default and
                // exactly one row is flagged.
                if (_isDefaultGatewayFound == false)
                {
                    IntuitionGatewaysDataTable.Rows[0][IntuitionGatewayIsDefaultColumnName] = true;
                }
            }
            return true;
        }

        /// <summary>
        /// Rewrites the INI gateway data from the table: clears GateWayServer and writes
        /// NoOfGateWay as the row count, deletes every numbered gateway section, then writes one
        /// section per row and ActiveGateWay for each row flagged as default. Any exception returns
        /// false, possibly after some writes have been done.
        /// </summary>
        public bool SaveIntuitionGatewayOptions()
        {
            ClassIniManagement _iniFile;
            String _iniFilePath;
            List<string> _categoriesNamesList;
            bool _returnStatus;
            string _categoryName;

            _returnStatus = false;
            try
            {
                _iniFile = new ClassIniManagement(_iniFileName, ApplicationDirectory);
                _iniFilePath = _iniFile.GetIniFile_FullPath();

                // The server section is cleared and the count written before the section list is
                // read below, so the scan sees the new state and IsGatewayNumberCategory leaves
                // GateWayServer alone.
                _iniFile.DeleteCategory(_iniFilePath, _intuitionGatewayServerIniCategoryName);

                _iniFile.WriteKey(_iniFilePath, _intuitionGatewayServerIniCategoryName, _intuitionGatewayNumberOfGatewaysIniKeyName, _intuitionGatewaysDataTable.Rows.Count.ToString());

                _categoriesNamesList = _iniFile.GetCategories(_iniFilePath);

                foreach (string _name in _categoriesNamesList)
                {
                    // we delete all the requested category that starts with GateWayXX
                    if (IsGatewayNumberCategory(_name) == true)  
                    {
                        _iniFile.DeleteCategory(_iniFilePath, _name);
                    }
                }

                // create GateWayXX categories from the available rows
                foreach (DataRow _row in _intuitionGatewaysDataTable.Rows)
                {
                    // The section name comes from the row's stored number, e.g. 2 gives
                    // "GateWay2", so numbers are not renumbered and gaps are kept.
                    _categoryName = _intuitionGatewayIniCategoryNamePrefix + _row[IntuitionGatewayColumnName].ToString();
                    _iniFile.WriteKey(_iniFilePath, _categoryName, _intuitionGatewayRemoteIpIniKeyName, _row[IntuitionGatewayRemoteIPColumnName].ToString());
                    _iniFile.WriteKey(_iniFilePath, _categoryName, _intuitionGatewayRemoteMsgPortIniKeyName, _row[IntuitionGatewayRemoteMsgPortColumnName].ToString());
                    _iniFile.WriteKey(_iniFilePath, _categoryName, _intuitionGatewayH232PortIniKeyName, _row[RemoteH323PortColumnName].ToString());
                    // IsDefault is stored as a Boolean and parsed from its text "True" or "False".
                    if (bool.Parse(_row[IntuitionGatewayIsDefaultColumnName].ToString()) == true)
                    {
                        _iniFile.WriteKey(_iniFilePath, _intuitionGatewayServerIniCategoryName, _intuitionGatewayDefaultGatewayIniKeyName, _intuitionGatewayIniCategoryNamePrefix + _row[IntuitionGatewayColumnName].ToString());
                    }
                }
                
                _returnStatus = true;
            }
            catch
            {
                _returnStatus = false;
            }
            return _returnStatus;
        }
        #endregion
        #region ICI Load & Save Methods
        /// <summary>
        /// Defines the ICI table once, then always adds 20 rows, numbered 0 to 19, from the ICI
        /// arrays. SaveICIOptions relies on that fixed count and order.
        /// </summary>
        private void PopulateICITable()
        {
            int i;
            // clear the table in case it contains previous data
            _iciDataTable.Clear();

            // if the table was never defined, define its columns 
            if (_iciDataTable.TableName != "ICI")
            {
                _iciDataSet.Tables.Add(_iciDataTable);
                _iciDataTable.TableName = "ICI";

                _iciDataTable.Columns.Add(_iciNumberColumnName);
                _iciDataTable.Columns[IciNumberColumnName].DataType = System.Type.GetType("System.Int16");

                _iciDataTable.Columns.Add(_iciTextColumnName);
                _iciDataTable.Columns[IciTextColumnName].DataType = System.Type.GetType("System.String");

                _iciDataTable.Columns.Add(_iciPriorityColumnName);
                _iciDataTable.Columns[IciPriorityColumnName].DataType = System.Type.GetType("System.Int16");

                _iciDataTable.Columns.Add(_iciPCNColumnName);
                _iciDataTable.Columns[IciPcnColumnName].DataType = System.Type.GetType("System.Boolean");

                _iciDataTable.Columns.Add(_iciColourColumnName);
                _iciDataTable.Columns[IciColourColumnName].DataType = System.Type.GetType("System.Int32");
            }

            // The rows are filled on every load, since the table was cleared above.
            for (i = 0; i < _flexMaxIDCount; i++)
            {
                // Slot i and its priority go into Int16 columns and the colour into an Int32
                // column.
                _iciDataTable.Rows.Add(new object[] {i, _iciText[i], _iciPriority[i], _IsIciPcnEnabled[i], _iciPriorityColourAsWin32[i]});
            }
        }
        /// <summary>
        /// Builds the four registry value names for each slot with a two-digit suffix: slot 5 gives
        /// "ICI05", "ICIPriority05", "ICI is priority Q 05" and "ICI priority colour 05". Only
        /// LoadICIOptions calls this, so SaveICIOptions needs a load first.
        /// </summary>
        private void DefineICIRegistryKeys()
        {
            string _keySuffix;
            
            for (int i=0; i < _flexMaxIDCount; i++)
            {
                _keySuffix = i.ToString();
                if (_keySuffix.Length == 1)
                {
                    _keySuffix = "0" + _keySuffix;
                }
                _iciTextRegKey[i] = "ICI" + _keySuffix;
                _iciPriorityRegKey[i] = "ICIPriority" + _keySuffix;
                _iciPcnRegKey[i] = "ICI is priority Q " + _keySuffix;
                _iciPriorityColourRegKey[i] = "ICI priority colour " + _keySuffix;                
            }  
        }

        /// <summary>
        /// Reads the global PCN switch and, for each of the 20 slots, the text, priority, PCN flag
        /// and colour, each with its default. The table is refilled even when the key cannot be
        /// obtained, from whatever the arrays held, and the method then returns false.
        /// </summary>
        public bool LoadICIOptions()
        {
            RegistryKey _registryKey;
            int _temp;

            _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey + "\\Switchboard", RegistryKeyPermissionCheck.ReadWriteSubTree);

            DefineICIRegistryKeys();

            _temp = 0;
            if (_registryKey != null)
            {
                // Stored as 0 or 1; the current field value is the default, so a missing value
                // keeps the previous state.
                _temp = Convert.ToInt32(_registryKey.GetValue(_iciRegKeyEnabled, Convert.ToInt32(_IciIsPcnEnabled)));
                _IciIsPcnEnabled = Convert.ToBoolean(_temp);
                for (int i = 0; i < _flexMaxIDCount; i++)
                {
                    _iciText[i] = (string)_registryKey.GetValue(_iciTextRegKey[i], _iciTextDefault );
                    _iciPriority[i] = (int)_registryKey.GetValue(_iciPriorityRegKey[i], _iciPriorityDefault);
                    _temp = 0;
                    _temp = Convert.ToInt32(_registryKey.GetValue(_iciPcnRegKey[i], Convert.ToInt32(_iciIsPcnDefault)));
                    _IsIciPcnEnabled[i] = Convert.ToBoolean(_temp);
                    _iciPriorityColourAsWin32[i] = (int)_registryKey.GetValue(_iciPriorityColourRegKey[i], _iciPriorityColourAsWin32Default);
                }
                _registryKey.Close();
                PopulateICITable();
                return true;
            }
            PopulateICITable();
            return false;
        }

        /// <summary>
        /// Copies rows 0 to 19 of the ICI table back into the arrays, converting each cell through
        /// its text, then writes all four values for each slot. It needs the 20 rows from
        /// PopulateICITable and the names from DefineICIRegistryKeys, both set by LoadICIOptions.
        /// </summary>
        public bool SaveICIOptions()
        {
            RegistryKey _registryKey;

            _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey + "\\Switchboard", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                for (int i = 0; i < _flexMaxIDCount; i++)
                {
                    // Example: a priority cell holding 3 becomes "3" and then the int 3; a PCN
                    // cell becomes "True" or "False" before Convert.ToBoolean.
                    _iciText[i] = _iciDataTable.Rows[i][IciTextColumnName].ToString();
                    _iciPriority[i] = Convert.ToInt16(_iciDataTable.Rows[i][IciPriorityColumnName].ToString());
                    _IsIciPcnEnabled[i] = Convert.ToBoolean(_iciDataTable.Rows[i][IciPcnColumnName].ToString());
                    _iciPriorityColourAsWin32[i] = Convert.ToInt32(_iciDataTable.Rows[i][IciColourColumnName].ToString());
                }
                // Written only after all 20 rows have converted, so a bad cell stops the method
                // before any slot is written.
                for (int i = 0; i < _flexMaxIDCount; i++)
                {
                     _registryKey.SetValue(_iciTextRegKey[i], _iciText[i] );
                    _registryKey.SetValue(_iciPriorityRegKey[i], _iciPriority[i]);
                    _registryKey.SetValue(_iciPcnRegKey[i], Convert.ToInt32(_IsIciPcnEnabled[i]));
                    _registryKey.SetValue(_iciPriorityColourRegKey[i], _iciPriorityColourAsWin32[i]);
                }
                _registryKey.Close();
                return true;
            }
            return false;
        }
        #endregion
        #region FLEX Load & Save Methods
        /// <summary>
        /// Defines the flex table once, then adds a row (slot, code, display name) for each slot
        /// whose stored code appears in _flexList. A slot whose code is not in the list gets no
        /// row, so the table can hold fewer than 20 rows.
        /// </summary>
        private void PopulateFlexTable()
        {
            bool _IsFlexPresent;

            // clear the table in case it contains previous data
            _flexDataTable.Clear();

            // if the table was never defined, define its columns 
            if (_flexDataTable.TableName != "Flex")
            {
                _flexDataSet.Tables.Add(this._flexDataTable);
                _flexDataTable.TableName = "Flex";

                _flexDataTable.Columns.Add(FlexIDColumnName);
                _flexDataTable.Columns[FlexIDColumnName].DataType = System.Type.GetType("System.Int16");

                _flexDataTable.Columns.Add(FlexFeatureColumnName);
                _flexDataTable.Columns[FlexFeatureColumnName].DataType = System.Type.GetType("System.String");

                _flexDataTable.Columns.Add(FlexNameColumnName);
                _flexDataTable.Columns[FlexNameColumnName].DataType = System.Type.GetType("System.String");
            }

            // populate the table with data from the INI arrays on every load, since the table was
            // cleared above
            for (int lineIndex = 0; lineIndex < _flexMaxIDCount; lineIndex++)
            {
                _IsFlexPresent = false;
                int i=0;
                // _flexList has two columns, so Length / Rank equals its row count: 48 / 2 = 24
                // pairs. After the break, i still holds the index of the matching pair.
                for (i = 0; i < _flexList.Length / _flexList.Rank; i++)   // i will contain the index of the item in the _flexList array that corresponds to the requested Flex ID
                {
                    if (_flexFeatureIDName[lineIndex] == _flexList[i, 1].ToString())
                    {
                        _IsFlexPresent = true;
                        break;
                    }
                }
                if (_IsFlexPresent == true)
                {
                    // add requested lineIndex flex to the Flex data table
                    _flexDataTable.Rows.Add(new object[] { lineIndex, _flexFeatureIDName[lineIndex], _flexList[i, 0].ToString() });
                }
            }
        }
        /// <summary>
        /// Builds FLEX00 to FLEX19 with two-digit suffixes, e.g. slot 7 gives "FLEX07" and slot 15
        /// gives "FLEX15".
        /// </summary>
        private void DefineFlexRegistryKeys()
        {
            string _keyString;
            for (int i = 0; i < _flexMaxIDCount; i++)
            {
                _keyString = i.ToString();
                if (_keyString.Length == 1)
                {
                    _keyString = "0" + _keyString;
                }
                _flexRegKey[i] = "FLEX" + _keyString;
            }
        }

        /// <summary>
        /// Reads each slot's feature code, using an empty code when the value is absent, then
        /// rebuilds the table. Without the key, the table is rebuilt from the previous codes and
        /// the method returns false.
        /// </summary>
        public bool LoadFLEXOptions()
        {
            RegistryKey _registryKey;

            _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey + "\\Switchboard", RegistryKeyPermissionCheck.ReadWriteSubTree);

            DefineFlexRegistryKeys();

            if (_registryKey != null)
            {
                for (int i = 0; i < _flexMaxIDCount; i++)
                {
                    _flexFeatureIDName[i] = (string)_registryKey.GetValue(_flexRegKey[i], "");
                }
                _registryKey.Close();
                PopulateFlexTable();
                return true;
            }
            PopulateFlexTable();
            return false;
        }

        /// <summary>
        /// Writes the FeatureID of row i to slot i's value name for i from 0 to 19, so it needs at
        /// least 20 rows in slot order and the names set by LoadFLEXOptions.
        /// </summary>
        public bool SaveFLEXOptions()
        {
            RegistryKey _registryKey;
            _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey + "\\Switchboard", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                for (int i = 0; i < _flexMaxIDCount; i++)
                {
                    _registryKey.SetValue(_flexRegKey[i], _flexDataTable.Rows[i][_flexFeatureColumnName].ToString());
                }
                _registryKey.Close();
                return true;
            }
            return false;
        }
        #endregion
        #region Hardware Load and Save Methods
        /// <summary>
        /// Defines the one-column table once, then adds only non-empty entries, so gaps close:
        /// entries in slots 0 and 5 become rows 0 and 1.
        /// </summary>
        private void PopulateNumberPlanTable()
        {
            int i;
            // clear the table in case it contains previous data
            _numberPlanDataTable.Clear();

            // if the table was never defined, define its columns 
            if (_numberPlanDataTable.TableName != _numberPlanColumnName)
            {
                _numberPlanDataSet.Tables.Add(_numberPlanDataTable);
                _numberPlanDataTable.TableName = _numberPlanColumnName;

                _numberPlanDataTable.Columns.Add(this.NumberPlanColumnName);
                _numberPlanDataTable.Columns[NumberPlanColumnName].DataType = System.Type.GetType("System.String");
            }

            // The rows are filled on every load, since the table was cleared above.
            for (i = 0; i < _numberPlanMaxCount; i++)
            {
                if ((_numberPlan[i] != "") && (_numberPlan[i] != null))
                {
                    _numberPlanDataTable.Rows.Add(new object[] { _numberPlan[i] });
                }
            }
        }

        /// <summary>
        /// Pads each slot number to four digits: slot 7 gives "NumberPlan0007" and slot 42 gives
        /// "NumberPlan0042". Slots run from 0 to 99.
        /// </summary>
        private void DefineNumberPlanRegistryKeys()
        {
            string _keyString;

            for (int i = 0; i < _numberPlanMaxCount; i++)
            {
                _keyString = i.ToString();
                if (_keyString.Length == 1)
                {
                    _keyString = "000" + _keyString;
                }
                else if (_keyString.Length == 2)
                {
                    _keyString = "00" + _keyString;
                }
                else if (_keyString.Length == 2)
                {
                    _keyString = "0" + _keyString;
                }
                _numberPlanRegKey[i] = _numberPlanColumnName + _keyString;
            }
        }
        /// <summary>
        /// Reads all 100 number-plan slots, each defaulting to an empty string, and rebuilds the
        /// table, which skips empty slots. Without the key, the previous entries fill the table and
        /// the method returns false.
        /// </summary>
        public bool LoadNumbersOptions()
        {
            RegistryKey _registryKey;

            _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey + "\\Switchboard", RegistryKeyPermissionCheck.ReadWriteSubTree);

            DefineNumberPlanRegistryKeys();

            if (_registryKey != null)
            {
                for (int i = 0; i < _numberPlanMaxCount; i++)
                {
                    _numberPlan[i] = (string)_registryKey.GetValue(_numberPlanRegKey[i], "");
                }
                _registryKey.Close();
                PopulateNumberPlanTable();
                return true;
            }
            PopulateNumberPlanTable();
            return false;
        }

        /// <summary>
        /// Deletes every existing slot value, then writes the rows in order from slot 0 and records
        /// the row count. Example: three rows become NumberPlan0000 to NumberPlan0002 with
        /// NumberPlanEntries 3. The names come from LoadNumbersOptions.
        /// </summary>
        public bool SaveNumbersOptions()
        {
            RegistryKey _registryKey;

            _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey + "\\Switchboard", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                // Clearing all slots first means entries deleted in the table do not remain in
                // higher slots.
                foreach (string _value in _numberPlanRegKey)
                {
                    if (_registryKey.GetValue(_value) != null)
                    {
                        _registryKey.DeleteValue(_value);
                    }
                }

                for (int i = 0; i < _numberPlanDataTable.Rows.Count; i++)
                {
                    _registryKey.SetValue(_numberPlanRegKey[i], _numberPlanDataTable.Rows[i][_numberPlanColumnName].ToString());
                }
                _registryKey.SetValue("NumberPlanEntries", _numberPlanDataTable.Rows.Count);
                _registryKey.Close();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Maps Interface, and IfBox when Interface is 0, to the PBX interface type, sets the PSA
        /// flags from RanInterface and reads VoiceSoundCard. It then rebuilds the serial-port and
        /// sound-card lists; a sound-card error is shown in a message box instead of being thrown.
        /// Returns true when the key was obtained.
        /// </summary>
        public bool LoadHardwareOptions()
        {
            RegistryKey _registryKey;

            _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey + "\\Switchboard", RegistryKeyPermissionCheck.ReadWriteSubTree);

            HardwareCommunicationsPort = (string)_registryKey.GetValue("PrimaryCommDev", "None");
            if (_registryKey != null)
            {
                // Example: Interface 0 with IfBox 1 gives M225_MIB_interface; Interface 0 with
                // IfBox absent gives M2250_interface.
                if ((int)_registryKey.GetValue("Interface", 0) == 0)
                {
                    if ((int)_registryKey.GetValue("IfBox", 0) == 0)
                    {
                        _hardwarePbxInterfaceType = HardwarePBXInterfaceTypes.M2250_interface;
                    }
                    else
                    {
                        _hardwarePbxInterfaceType = HardwarePBXInterfaceTypes.M225_MIB_interface;
                    }
                }
                else if ((int)_registryKey.GetValue("Interface", 0) == 2)
                {
                    _hardwarePbxInterfaceType = HardwarePBXInterfaceTypes.CIU_interface;
                }
                else if ((int)_registryKey.GetValue("Interface", 0) == 3)
                {
                    _hardwarePbxInterfaceType = HardwarePBXInterfaceTypes.Intuition_Gateway;
                    // These two interfaces use no serial port, so any stored port is replaced by
                    // "None".
                    HardwareCommunicationsPort = "None";
                }
                else if ((int)_registryKey.GetValue("Interface", 0) == 4)
                {
                    _hardwarePbxInterfaceType = HardwarePBXInterfaceTypes.IP_Attendant;
                    HardwareCommunicationsPort = "None";
                }
                else
                {
                    // An unknown Interface number shows a message and leaves the previous
                    // interface type in place.
                    MessageBox.Show("Loading: No PBX Interface was assigned", ApplicationTitle + " Configuration Wizard - Input Error");
                }

                // RanInterface 0 means no PSA interface; any other value means multimedia.
                if ((int)_registryKey.GetValue("RanInterface", 0) == 0)
                {
                    HardwareIsPsaInterfaceNone = true;
                    HardwarePSAInterfaceIsMultimedia = false;
                }
                else
                {
                    HardwareIsPsaInterfaceNone = false;
                    HardwarePSAInterfaceIsMultimedia = true;
                }

            // Falls back to "Automatic" when VoiceSoundCard is absent.
            _hardwareVoiceSoundCard = ((string)_registryKey.GetValue("VoiceSoundCard", "Automatic")); 

                _registryKey.Close();

                // Build the CommsPortsDropDown with serial ports installed on this system.
                SetListOfCommunicationPorts();

                // Build the VoiceSoundCardDropDown with installed sound cards on this system.
                try
                {
                    // The serial-port list is rebuilt just before this, without its own error
                    // handling.
                    SetListOfSoundCards();
                }
                catch (Exception ee)
                {
                    MessageBox.Show("Setting the list of available sound cards: ERROR: \n" + ee.ToString(), ApplicationTitle + " Configuration Wizard - Input Error");
                }


                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the port, RanInterface and the Interface number for the current type, the reverse
        /// of LoadHardwareOptions. IfBox is written only for the two Interface 0 types, so other
        /// types leave any stored IfBox unchanged.
        /// </summary>
        public bool SaveHardwareOptions()
        {
            RegistryKey _registryKey;
            _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey + "\\Switchboard", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _registryKey.SetValue("PrimaryCommDev", HardwareCommunicationsPort);
                // 0 means no PSA interface and 1 multimedia, as LoadHardwareOptions reads it.
                _registryKey.SetValue("RanInterface", Convert.ToInt32(HardwarePSAInterfaceIsMultimedia));
                if (_hardwarePbxInterfaceType == HardwarePBXInterfaceTypes.M2250_interface)
                {
                    _registryKey.SetValue("Interface", 0);
                    // IfBox 0 marks the M2250 variant of Interface 0; the MIB variant below writes
                    // 1.
                    _registryKey.SetValue("IfBox", 0);
                }
                else if (_hardwarePbxInterfaceType == HardwarePBXInterfaceTypes.M225_MIB_interface)
                {
                    _registryKey.SetValue("Interface", 0);
                    _registryKey.SetValue("IfBox", 1);
                    if (HardwarePSAInterfaceIsMultimedia)
                    {
                    }
                }
                else if (_hardwarePbxInterfaceType == HardwarePBXInterfaceTypes.CIU_interface)
                {
                    _registryKey.SetValue("Interface", 2);
                    if (HardwarePSAInterfaceIsMultimedia)
                    {
                    }
                }
                else if (_hardwarePbxInterfaceType == HardwarePBXInterfaceTypes.Intuition_Gateway)
                {
                    _registryKey.SetValue("Interface", 3);
                }
                else if (_hardwarePbxInterfaceType == HardwarePBXInterfaceTypes.IP_Attendant)
                {
                    _registryKey.SetValue("Interface", 4);
                }
                else
                {
                    MessageBox.Show("Saving: No PBX Interface was assigned", ApplicationTitle + " Configuration Wizard - Input Error");
                }
                // The key is closed and true returned even when no interface number was written.
                _registryKey.Close();
                return true;
            }
            return false;
        }
        #endregion
        #region IG Client Load & Save Methods
        /// <summary>
        /// Fills the service-class choices in a fixed order, since the INI TOS key stores an index
        /// into this list: index 0 is "Default", 14 is "AF41" and 18 is "EF", 21 entries in all.
        /// The entries are DiffServ class names.
        /// </summary>
        private void SetListOfTypesOfService()
        {
            _igClientTypesOfService.Clear();
            _igClientTypesOfService.Add("Default");
            _igClientTypesOfService.Add("CS1");
            _igClientTypesOfService.Add("AF11");
            _igClientTypesOfService.Add("AF12");
            _igClientTypesOfService.Add("AF13");
            _igClientTypesOfService.Add("CS2");
            _igClientTypesOfService.Add("AF21");
            _igClientTypesOfService.Add("AF22");
            _igClientTypesOfService.Add("AF23");
            _igClientTypesOfService.Add("CS3");
            _igClientTypesOfService.Add("AF31");
            _igClientTypesOfService.Add("AF32");
            _igClientTypesOfService.Add("AF33");
            _igClientTypesOfService.Add("CS4");
            _igClientTypesOfService.Add("AF41");
            _igClientTypesOfService.Add("AF42");
            _igClientTypesOfService.Add("AF43");
            _igClientTypesOfService.Add("CS5");
            _igClientTypesOfService.Add("EF");
            _igClientTypesOfService.Add("CS6");
            _igClientTypesOfService.Add("CS7");
        }

        /// <summary>
        /// Fills the codec display names and the INI Mode values side by side: a blank pair, A-Law
        /// and µ-Law. The µ-Law entry's value is the default "U-Law". The array holds 6 strings in
        /// 2 columns, so the loop runs 6 / 2 = 3 times.
        /// </summary>
        private void SetListOfCodec()
        {
            // _igClientCodecCorrespondingValues correspond to _igClientCodecNames in the same order
            // See INI key: "Codec\\Mode"
            string[,] _igClients = {{"",""}, 
                                    { "G711: A-Law","A-Law"}, 
                                    {"G711: µ-Law",_igClientCodecDefault}};
            _igClientCodecNames.Clear();
            _igClientCodecCorrespondingValues.Clear();
            for (int i = 0; i < (_igClients.Length / _igClients.Rank); i++)
            {
                _igClientCodecNames.Add(_igClients[i, 0]);
                _igClientCodecCorrespondingValues.Add(_igClients[i, 1]);
            }
        }

        /// <summary>
        /// Builds the codec, service-class and DirectSound lists, sets every client field to its
        /// default, then overrides the fields from the GateWayClient, Codec and QoS sections when
        /// their keys are present. Finally reads the headset flag from the registry. Returns false
        /// only when that key cannot be obtained, after the INI values have already been applied.
        /// </summary>
        public bool LoadIGClientSettingsOptions()
        {
            ClassIniManagement _iniFile = new ClassIniManagement(_iniFileName, ApplicationDirectory);
            String _iniFilePath;
            String _keyValue;
            string _categoryName;
            string _keyName;
            List<string> _categoriesNamesList;
            List<string> _keysNamesList;
            
            _iniFilePath = _iniFile.GetIniFile_FullPath();
            _categoriesNamesList = _iniFile.GetCategories(_iniFilePath);

            // The lists are built first because the TOS default below indexes the service-class
            // list and the audio device is checked against the DirectSound list.
            SetListOfCodec();
            SetListOfTypesOfService();
            SetListOfSoundCardsShortNames();

            _igClientJitterBufferSize = Convert.ToInt32(_igClientJitterBufferSizeDefault);
            _igClientCodec = _igClientCodecDefault;
            // "0" converts to index 0, so the default service class is "Default".
            _igClientTypeOfService = _igClientTypesOfService[Convert.ToInt16(_igClientTypeOfServiceDefault)];
            _igClientVoiceAudioDevice = _igClientVoiceAudioDeviceDefault;

            foreach (string _name in _categoriesNamesList)
            {
                _categoryName = _name;
                _keysNamesList = _iniFile.GetKeys(_iniFilePath, _categoryName);
                // Keys are read only when listed under their category. A missing key, or an
                // absent category, leaves its fields at the defaults set above.
                if (_categoryName == _hardwareGatewayClientIniCategoryName)
                {
                    foreach (string key in _keysNamesList)
                    {
                        _keyName = key;
                        if (_keyName == _igClientJitterBufferSizeIniKey)
                        {
                            // JitterBufferSize text is converted with Convert.ToInt32; "120"
                            // becomes 120.
                            _keyValue =  _iniFile.GetIniFileString(_iniFilePath, _categoryName, _keyName, _igClientJitterBufferSizeDefault); 
                            _igClientJitterBufferSize = Convert.ToInt32(_keyValue);
                        }
                        else
                        {
                            if (_keyName == _igClientVoiceAudioDeviceIniKey)
                            {
                                _keyValue = _iniFile.GetIniFileString(_iniFilePath, _categoryName, _keyName, _igClientVoiceAudioDeviceDefault); 
                                _igClientVoiceAudioDevice = _keyValue;
                            }
                        }
                    }
                    // check that the audio device exists on the PC, if not set it to blank - it is most likely a rare case, but it is possible that a non-existing audio device is stored in the INI file
                    if ((_igClientVoiceAudioDevice == null) || (_igClientVoiceAudioDevice.Trim().Length == 0))
                    {
                        _igClientVoiceAudioDevice = "";
                    }
                    
                    // The device is checked against IgClientSoundCards, the DirectSound list set
                    // above, whose names the page offers. A name not found in it is cleared.
                    if (IgClientSoundCards.Contains( _igClientVoiceAudioDevice )  == false)
                    {
                        // Only names that exactly match a DirectSound description survive;
                        // anything else becomes empty, so the page shows no selection instead of
                        // an unknown device.
                        _igClientVoiceAudioDevice = "";
                    }
                }
                else
                {
                    if (_categoryName == _hardwareCodecIniCategoryName)
                    {
                        foreach (string key in _keysNamesList)
                        {
                            _keyName = key;
                            if (_keyName == _igClientCodecIniKey)
                            {
                                // The Mode text is kept as stored, e.g. "A-Law", and matches the
                                // entries of IgClientCodecCorrespondingValues.
                                _keyValue = _iniFile.GetIniFileString(_iniFilePath, _categoryName, _keyName, _igClientCodecDefault); 
                                _igClientCodec = _keyValue;
                            }
                        }
                    }
                    else if (_categoryName == _hardwareTypeOfServiceIniCategoryName)
                    {
                        foreach (string key in _keysNamesList)
                        {
                            _keyName = key;
                            if (_keyName == _igClientTypeOfServiceIniKey)
                            {
                                _keyValue = _iniFile.GetIniFileString(_iniFilePath, _categoryName, _keyName, _igClientTypeOfServiceDefault); 
                                // The stored index selects the name: TOS=18 gives "EF" and TOS=0
                                // gives "Default".
                                _igClientTypeOfService = _igClientTypesOfService[Convert.ToInt16(_keyValue)];
                            }
                        }
                    }
                }
            }

            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey + "\\Switchboard", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                int _temp;
                // Absent means enabled: the default is 1, which decodes to true.
                _temp = Convert.ToInt32(_registryKey.GetValue(_igClientIntegrateNortelAudioDeviceEnabledRegKey, Convert.ToInt32(true)));
                _igClientIsIntegrateNortelAudioDeviceEnabled = Convert.ToBoolean(_temp);
                _registryKey.Close();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Deletes the Codec and QoS sections and the two client keys, then writes the audio
        /// device, jitter buffer, codec and TOS index again. The registry flag is written even when
        /// the INI part fails, and the method returns false when either part fails.
        /// </summary>
        public bool SaveIGClientSettingsOptions()
        {
            bool _returnValue;
            _returnValue = false;
            try
            {
                ClassIniManagement _iniFile = new ClassIniManagement(_iniFileName, ApplicationDirectory);
                String _iniFilePath;
                int _typeOfServiceIndex;

                _iniFilePath = _iniFile.GetIniFile_FullPath();

                _iniFile.DeleteCategory(_iniFilePath, _hardwareCodecIniCategoryName);
                _iniFile.DeleteCategory(_iniFilePath, _hardwareTypeOfServiceIniCategoryName);
                _iniFile.DeleteKey(_iniFilePath, _hardwareGatewayClientIniCategoryName, _igClientJitterBufferSizeIniKey);
                _iniFile.DeleteKey(_iniFilePath, _hardwareGatewayClientIniCategoryName, _igClientVoiceAudioDeviceIniKey);
                
                _iniFile.WriteKey(_iniFilePath, _hardwareGatewayClientIniCategoryName, _igClientVoiceAudioDeviceIniKey, _igClientVoiceAudioDevice);
                _iniFile.WriteKey(_iniFilePath, _hardwareGatewayClientIniCategoryName, _igClientJitterBufferSizeIniKey, _igClientJitterBufferSize.ToString());

                _iniFile.WriteKey(_iniFilePath, _hardwareCodecIniCategoryName, _igClientCodecIniKey, _igClientCodec);

                // Converts the chosen name back to its list index by a linear search: "AF41" gives
                // 14. A name not in the list writes 0.
                _typeOfServiceIndex = 0;
                int i = -1;
                foreach (string typeName in _igClientTypesOfService)
                {
                    i++;
                    if (typeName == _igClientTypeOfService)
                    {
                        _typeOfServiceIndex = i;
                        break;
                    }
                }
                _iniFile.WriteKey(_iniFilePath, _hardwareTypeOfServiceIniCategoryName, _igClientTypeOfServiceIniKey, _typeOfServiceIndex.ToString());
                _returnValue = true;
            }
            catch
            {
                _returnValue = false;
            }

            // Runs after the INI try block whatever its outcome, so the headset flag is saved even
            // if the INI writes failed.
            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey + "\\Switchboard", RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _registryKey.SetValue(_igClientIntegrateNortelAudioDeviceEnabledRegKey, Convert.ToInt32(_igClientIsIntegrateNortelAudioDeviceEnabled));
                _registryKey.Close();
            }
            else
            {
                _returnValue = false;
            }
            return _returnValue;
        }
        #endregion
        #region IP Attendant Client Sttings Load & Save Methods
        /// <summary>
        /// Refreshes the DirectSound list, resets the audio device to empty and headset integration
        /// to false, then copies each value only when its name exists under the IP Attendant key.
        /// Any exception returns false.
        /// </summary>
        public bool LoadIPAttendantClientSettingsOptions()
        {
            try
            {
                RegistryKey _regKey = Registry.LocalMachine.CreateSubKey(@"Software\Teldevan\Operator Module\Switchboard\PBX Connections\IP Attendant", RegistryKeyPermissionCheck.ReadWriteSubTree);
                string[] _regValueNames = _regKey.GetValueNames();

                SetListOfSoundCardsShortNames();
                IPAttendantAudioDevice = "";
                IPAttendantHeadsetIntegration = false;

                for (int i = 0; i < _regValueNames.Length; i++)
                {
                    if (_regValueNames[i] == "Audio Device")
                    {
                        IPAttendantAudioDevice = (String)_regKey.GetValue("Audio Device");
                    }
                    if (_regValueNames[i] == "Nortel Headset Integration")
                    {
                        // Stored as an integer; 0 loads as false and any other number as true.
                        IPAttendantHeadsetIntegration = Convert.ToBoolean(Convert.ToInt32(_regKey.GetValue("Nortel Headset Integration")));
                    }
                }
                _regKey.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the audio device and the headset flag as 0 or 1 under the same key that
        /// LoadIPAttendantClientSettingsOptions reads; any exception returns false.
        /// </summary>
        public bool SaveIPAttendantClientSettingsOptions()
        {
            try
            {
                RegistryKey _regKey = Registry.LocalMachine.CreateSubKey(@"Software\Teldevan\Operator Module\Switchboard\PBX Connections\IP Attendant", RegistryKeyPermissionCheck.ReadWriteSubTree);
                _regKey.SetValue("Audio Device", IPAttendantAudioDevice);
                _regKey.SetValue("Nortel Headset Integration", Convert.ToInt32(IPAttendantHeadsetIntegration));
                _regKey.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region Topic Load & Save Methods
        /// <summary>
        /// Opens the root key, creating it if needed, and closes it without reading anything; the
        /// result only reports whether the key could be obtained.
        /// </summary>
        public bool LoadTopicOptions()
        {
            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _registryKey.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same key check as LoadTopicOptions; no value is written.
        /// </summary>
        public bool SaveTopicOptions()
        {
            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _registryKey.Close();
                return true;
            }
            return false;
        }
        #endregion
        #region Log Load & Save Methods
        /// <summary>
        /// Only checks that the root key can be opened or created; no log setting is read.
        /// </summary>
        public bool LoadLogOptions()
        {
            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _registryKey.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only checks that the root key can be obtained; nothing is saved.
        /// </summary>
        public bool SaveLogOptions()
        {
            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _registryKey.Close();
                return true;
            }
            return false;
        }
        #endregion
        #region PSA Load & Save Methods
        /// <summary>
        /// Opens and closes the root key; true means the key was available, and no PSA value is
        /// read.
        /// </summary>
        public bool LoadPSAOptions()
        {
            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _registryKey.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reports only whether the root key could be opened; no PSA value is written.
        /// </summary>
        public bool SavePSAOptions()
        {
            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _registryKey.Close();
                return true;
            }
            return false;
        }
        #endregion
        #region CIU Load & Save Methods
        /// <summary>
        /// Checks only that the root key is reachable; no CIU value is read.
        /// </summary>
        public bool LoadCIUOptions()
        {
            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _registryKey.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks only that the root key is reachable; no CIU value is written.
        /// </summary>
        public bool SaveCIUOptions()
        {
            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _registryKey.Close();
                return true;
            }
            return false;
        }
        #endregion
        #region CallRecording Load & Save Methods
        /// <summary>
        /// Opens and closes the root key; no call-recording value is read.
        /// </summary>
        public bool LoadCallRecordingOptions()
        {
            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _registryKey.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens and closes the root key; no call-recording value is written.
        /// </summary>
        public bool SaveCallRecordingOptions()
        {
            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _registryKey.Close();
                return true;
            }
            return false;
        }
        #endregion
        #region PriorityCallNotification Load & Save Methods
        /// <summary>
        /// Reports only whether the root key could be obtained; no priority-notification value is
        /// read.
        /// </summary>
        public bool LoadPriorityCallNotificationOptions()
        {
            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _registryKey.Close();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reports only whether the root key could be obtained; no priority-notification value is
        /// written.
        /// </summary>
        public bool SavePriorityCallNotificationOptions()
        {
            RegistryKey _registryKey = Registry.LocalMachine.CreateSubKey(_rootKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (_registryKey != null)
            {
                _registryKey.Close();
                return true;
            }
            return false;
        }
        #endregion
        #endregion
    }
}
