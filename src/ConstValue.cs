/*
 * Declares two string constants, a text label and a device name.
 */
namespace CopyVideo
{
    class ConstValue
    {
        public const string ConstRecordSystemSound = "录制系统声音";
        public const string VirtulAudioDeviceName = "virtual-audio-capturer";
    }
}
