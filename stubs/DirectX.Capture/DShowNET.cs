// Stand-in for DShowNET, the DirectShow device enumeration that comes with DirectX.Capture:
// it lists the stand-in devices of StandIn.Devices.
using System;
using System.Collections;

namespace DShowNET
{
    public static class FilterCategory
    {
        public static readonly Guid AudioInputDevice = new Guid("33d9a762-90c8-11d0-bd43-00a0c911ce86");
    }
}

namespace DShowNET.Device
{
    public class DsDevice
    {
        public DsDevice(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public static class DsDev
    {
        public static bool GetDevicesOfCat(Guid category, out ArrayList devices)
        {
            devices = new ArrayList();
            foreach (string name in category == FilterCategory.AudioInputDevice ? StandIn.Devices.Audio : new string[0])
            {
                devices.Add(new DsDevice(name));
            }
            return devices.Count > 0;
        }
    }
}
