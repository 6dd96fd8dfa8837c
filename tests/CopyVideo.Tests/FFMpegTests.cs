/*
 * Checks the ffmpeg command line that FFMpeg builds from an FFMpegArg, and by running it, that
 * each output format gives a playable file. The first test only reads the command text and turns
 * on audio, camera and watermark one after another. The second test records for about a second and
 * a half and then checks the file's container, codec and duration. Arg gives both tests the same
 * 321 by 240 area at (10, 20).
 */
using System;
using System.IO;
using System.Threading;
using FFMpegSharp;
using LoggingExtensions.Logging;
using Xunit;

namespace CopyVideo.Tests
{
    public class FFMpegTests
    {
        private static FFMpegArg Arg(string output)
        {
            // The width of 321 is odd, and the first test expects the crop filter trunc(iw/2)*2 in
            // the command, which makes it 160 * 2 = 320.
            return new FFMpegArg
            {
                OutputFilePath = output,
                OutPutVideoFormat = "MP4",
                VideoQuality = "超清",
                RecordRect = new RecordRectangle(10, 20, 321, 240)
            };
        }

        [Fact]
        public void TheCommandCapturesTheAreaWithTheChosenDevicesAndWatermark()
        {
            FFMpeg encoder = new FFMpeg("/usr/bin", new NullLog());
            FFMpegArg arg = Arg(@"C:\videos\lesson.MP4");
            string plain = encoder.GetFFMpegCommander(arg);
            // The grab takes the area's size as -video_size and its corner as the +10,20 offset on
            // the display named by DISPLAY.
            Assert.Contains("-f x11grab -framerate 15 -video_size 321x240 -i " + Environment.GetEnvironmentVariable("DISPLAY") + "+10,20", plain);
            Assert.Contains("crop=trunc(iw/2)*2:trunc(ih/2)*2", plain);
            // The backslashes of the Windows-style path are expected as forward slashes inside the
            // quoted output name.
            Assert.Contains("\"C:/videos/lesson.MP4\"", plain);
            Assert.DoesNotContain("-map 1:a", plain);

            arg.RecordAudio = true;
            arg.AudioDevice = "virtual-audio-capturer";
            // This device name is expected to become lavfi's silent anullsrc source instead of a
            // capture input.
            Assert.Contains("-f lavfi -i anullsrc", encoder.GetFFMpegCommander(arg));
            arg.AudioDevice = StandIn.Devices.Microphone;
            arg.RecordWebCam = true;
            arg.WebCamDevice = StandIn.Devices.Camera;
            arg.RecordWaterMark = true;
            arg.WaterMarkFilePath = "mark";
            arg.WaterMarkLoc = WaterMarkLocation.LeftTop;
            // Inputs are numbered in order, 0 the screen, 1 the camera, 2 the watermark and 3 the
            // microphone. So the camera goes top right 10 pixels in (W-w-10:10), the LeftTop
            // watermark at 10:10, and the last label [v2] is mapped with input 3's audio.
            string all = encoder.GetFFMpegCommander(arg);
            Assert.Contains("-f lavfi -i testsrc", all);
            Assert.Contains("[v0][1:v]overlay=W-w-10:10[v1];[v1][2:v]overlay=10:10[v2]", all);
            Assert.Contains("-f lavfi -i sine", all);
            Assert.Contains("-map \"[v2]\" -map 3:a", all);
        }

        [Theory]
        [InlineData("MP4", "mov,mp4", "h264")]
        [InlineData("AVI", "avi", "mpeg4")]
        [InlineData("FLV", "flv", "h264")]
        public void EachFormatGivesAPlayableFile(string format, string container, string codec)
        {
            string output = Path.Combine(Ui.NewFolder(), "lesson." + format);
            FFMpeg encoder = new FFMpeg("/usr/bin", new NullLog());
            string failure = null;
            // Any message raised through OnProgress counts as a failure.
            encoder.OnProgress += message => failure = message;
            FFMpegArg arg = Arg(output);
            arg.OutPutVideoFormat = format;
            arg.VideoQuality = "标清";
            arg.RecordAudio = true;
            arg.AudioDevice = StandIn.Devices.Microphone;
            encoder.RunProcess(encoder.GetFFMpegCommander(arg));
            Thread.Sleep(1500);
            encoder.EndProcess();
            Assert.Null(failure);
            // Contains is used because ffprobe names the MP4 container with a list that begins
            // "mov,mp4".
            Assert.Contains("format_name=" + container, Ui.Probe(output, "format=format_name"));
            Assert.Contains("codec_name=" + codec, Ui.Probe(output, "stream=codec_name"));
            // Recording ran for 1.5 seconds, so the range allows for start and stop delays.
            Assert.InRange(Ui.Duration(output), 0.8, 3);
        }
    }
}
