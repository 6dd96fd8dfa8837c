// Stand-in capture devices: the one list of video and audio devices that DirectX.Capture,
// DShowNET, Wave and FFMpegSharp all report, and what each one gives to ffmpeg.
namespace StandIn
{
    public static class Devices
    {
        public const string Screen = "screen-capture-recorder";
        public const string Camera = "Stand-in Camera";
        public const string Microphone = "Stand-in Microphone";
        public const string SystemSound = "virtual-audio-capturer";

        public static readonly string[] Video = { Screen, Camera };
        public static readonly string[] Audio = { SystemSound, Microphone };

        /// <summary>
        /// The ffmpeg input options for a camera or audio device, or null for a name that is not
        /// a device here. The screen is captured by the caller, which knows the area.
        /// </summary>
        public static string FFmpegInput(string name)
        {
            switch (name)
            {
                case Camera:
                    return "-f lavfi -i testsrc=size=320x240:rate=15";
                case Microphone:
                    return "-f lavfi -i sine=frequency=440:sample_rate=44100";
                case SystemSound:
                    return "-f lavfi -i anullsrc=channel_layout=stereo:sample_rate=44100";
                default:
                    return null;
            }
        }
    }
}
