// Stand-in for System.Management (WMI), whose searcher Mono does not implement. It answers the
// one query the switchboard plug-in makes, "Select ProductName from Win32_SoundDevice", with one
// object per sound card of this machine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObject
    {
        private Dictionary<string, object> _properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(string productName)
        {
            _properties["ProductName"] = productName;
        }

        public object GetPropertyValue(string propertyName)
        {
            object value;
            if (!_properties.TryGetValue(propertyName, out value))
                throw new ManagementException("Not found");
            return value;
        }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public int Count
        {
            get { return _objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }
    }

    public class ManagementObjectSearcher
    {
        private string _query;

        public ManagementObjectSearcher(string queryString)
        {
            _query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            // This stub only checks how the query ends and returns one object per local sound
            // card, carrying ProductName alone. System.Management instead runs the WQL query
            // through WMI.
            if (!_query.Trim().EndsWith("from Win32_SoundDevice", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Invalid class");
            List<ManagementObject> objects = new List<ManagementObject>();
            foreach (string name in Stubs.SoundCards.Names())
                objects.Add(new ManagementObject(name));
            return new ManagementObjectCollection(objects);
        }
    }
}
