// Stand-in for the driver of the licence dongle, a USB device. No dongle can be attached on this
// machine, so the search always reports that none is present.
namespace Dongle
{
    public static class DongleDevice
    {
        public const int NotFound = 1;

        /// <summary>
        /// Returns 0 when a licence dongle is present, otherwise an error code.
        /// </summary>
        public static int Find()
        {
            return NotFound;
        }
    }
}
