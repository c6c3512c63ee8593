// Stand-in for Microsoft.DirectX.DirectSound (a device API no package registry serves): the
// device list only, read from this machine's sound cards.
using System;
using System.Collections.Generic;

namespace Microsoft.DirectX.DirectSound
{
    public class DeviceInformation
    {
        public Guid DriverGuid;
        public string Description;
    }

    public class DevicesCollection
    {
        private List<DeviceInformation> _devices = new List<DeviceInformation>();

        public DevicesCollection()
        {
            List<string> names = Stubs.SoundCards.Names();
            for (int i = 0; i < names.Count; i++)
            {
                DeviceInformation device = new DeviceInformation();
                // Any non-empty GUID marks a real driver; the card's number keeps it unique.
                device.DriverGuid = new Guid(i + 1, 0, 0, new byte[8]);
                device.Description = names[i];
                _devices.Add(device);
            }
        }

        public int Count
        {
            get { return _devices.Count; }
        }

        public DeviceInformation this[int index]
        {
            get { return _devices[index]; }
        }
    }
}
