using Dongle;

namespace CopyVideo.Common
{
    public static class LockDog
    {
        /// <summary>
        /// Asks the licence dongle. 0 means a licensed dongle is present; any other value is the
        /// dongle driver's error code.
        /// </summary>
        public static int CheckLockDog()
        {
            return DongleDevice.Find();
        }
    }
}
