// Stand-in for DShowNET, the DirectShow device enumeration that comes with DirectX.Capture:
// it lists the stand-in devices of StandIn.Devices.
using System;
using System.Collections;

namespace DShowNET
{
    public static class FilterCategory
    {
        public static readonly Guid AudioInputDevice = new Guid("33d9a762-90c8-11d0-bd43-00a0c911ce86");
        public static readonly Guid VideoInputDevice = new Guid("860bb310-5d01-11d0-bd3b-00a0c911ce86");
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
            string[] names = category == FilterCategory.AudioInputDevice ? StandIn.Devices.Audio
                : category == FilterCategory.VideoInputDevice ? StandIn.Devices.Video : new string[0];
            foreach (string name in names)
            {
                devices.Add(new DsDevice(name));
            }
            return devices.Count > 0;
        }
    }
}
