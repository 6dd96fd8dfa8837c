// Replacement for the FFMpegSharp library: builds ffmpeg command lines from an FFMpegArg and runs
// ffmpeg from ffmpegRoot. The screen is captured with x11grab from this display; cameras and
// audio devices are the stand-in devices of StandIn.Devices. Paths that the program builds with
// backslashes are handed to ffmpeg with this system's separator.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using LoggingExtensions.Logging;

namespace FFMpegSharp
{
    public delegate void ConversionHandler(string message);

    public enum WaterMarkLocation
    {
        RightTop,
        RightBottom,
        LeftTop,
        LeftBottom,
        Center
    }

    public class RecordRectangle
    {
        public RecordRectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public int X { get; private set; }
        public int Y { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
    }

    public class FFMpegArg
    {
        public string OutputFilePath { get; set; }
        public string OutPutVideoFormat { get; set; }
        public string VideoQuality { get; set; }
        public RecordRectangle RecordRect { get; set; }
        public int ScreenWidth { get; set; }
        public int ScreenHeight { get; set; }
        public bool IsFullScreen { get; set; }
        public bool RecordAudio { get; set; }
        public string AudioDevice { get; set; }
        public bool RecordWebCam { get; set; }
        public string WebCamDevice { get; set; }
        public bool RecordWaterMark { get; set; }
        public string WaterMarkFilePath { get; set; }
        public WaterMarkLocation WaterMarkLoc { get; set; }
    }

    public class FFMpeg
    {
        private readonly string _executable;
        private readonly ILog _log;
        private readonly Queue<string> _lastLines = new Queue<string>();
        private Process _process;
        private bool _ending;

        public FFMpeg(string ffmpegRoot, ILog log)
        {
            _executable = Path.Combine(ffmpegRoot, "ffmpeg");
            _log = log;
        }

        /// <summary>
        /// Raised, off the UI thread, with ffmpeg's last output lines when ffmpeg fails or stops
        /// without being asked to.
        /// </summary>
        public event ConversionHandler OnProgress;

        public string GetFFMpegCommander(FFMpegArg arg)
        {
            RecordRectangle rect = arg.RecordRect;
            StringBuilder command = new StringBuilder("-y");
            command.AppendFormat(" -f x11grab -framerate 15 -video_size {0}x{1} -i {2}+{3},{4}", rect.Width, rect.Height,
                Environment.GetEnvironmentVariable("DISPLAY"), rect.X, rect.Y);
            // Encoders want even sizes, so an odd width or height loses its last pixel.
            string filter = "[0:v]crop=trunc(iw/2)*2:trunc(ih/2)*2[v0]";
            int inputs = 1;
            if (arg.RecordWebCam)
            {
                command.Append(" ").Append(Input(arg.WebCamDevice, "v4l2"));
                filter += string.Format(";[v{0}][{1}:v]overlay=W-w-10:10[v{1}]", inputs - 1, inputs);
                inputs++;
            }
            if (arg.RecordWaterMark)
            {
                command.AppendFormat(" -i \"{0}\"", SystemPath(arg.WaterMarkFilePath));
                filter += string.Format(";[v{0}][{1}:v]overlay={2}[v{1}]", inputs - 1, inputs, Position(arg.WaterMarkLoc));
                inputs++;
            }
            if (arg.RecordAudio)
            {
                command.Append(" ").Append(Input(arg.AudioDevice, "alsa"));
            }
            command.AppendFormat(" -filter_complex \"{0}\" -map \"[v{1}]\"", filter, inputs - 1);
            if (arg.RecordAudio)
            {
                command.AppendFormat(" -map {0}:a", inputs);
            }
            command.Append(" ").Append(Codecs(arg.OutPutVideoFormat, arg.VideoQuality));
            command.AppendFormat(" \"{0}\"", SystemPath(arg.OutputFilePath));
            return command.ToString();
        }

        public string GetConCatConmand(string listFile, string outputFile)
        {
            // The list names its segments with this program's backslash paths.
            string list = File.ReadAllText(listFile).Replace(@"\\", "/").Replace(@"\", "/");
            File.WriteAllText(listFile, list);
            return string.Format("-y -f concat -safe 0 -i \"{0}\" -c copy \"{1}\"", SystemPath(listFile), SystemPath(outputFile));
        }

        /// <summary>
        /// Starts ffmpeg and returns at once.
        /// </summary>
        public void RunProcess(string command)
        {
            _ending = false;
            _process = Start(command, (s, e) =>
            {
                if (!_ending)
                {
                    Fail();
                }
            });
        }

        /// <summary>
        /// Asks the running ffmpeg to finish its file and waits until it has exited.
        /// </summary>
        public void EndProcess()
        {
            if (_process == null)
            {
                return;
            }
            _ending = true;
            if (!_process.HasExited)
            {
                _process.StandardInput.Write("q");
                _process.StandardInput.Flush();
            }
            _process.WaitForExit();
            _log.Info("ffmpeg ended with code {0}", _process.ExitCode);
            _process = null;
        }

        /// <summary>
        /// Runs ffmpeg to the end.
        /// </summary>
        public void RunProcessWait(string command)
        {
            Process process = Start(command, null);
            process.WaitForExit();
            if (process.ExitCode != 0)
            {
                Fail();
            }
        }

        private Process Start(string command, EventHandler exited)
        {
            _log.Info("{0} {1}", _executable, command);
            lock (_lastLines)
            {
                _lastLines.Clear();
            }
            Process process = new Process();
            process.StartInfo = new ProcessStartInfo(_executable, "-hide_banner -nostats " + command)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardInput = true,
                RedirectStandardError = true
            };
            process.ErrorDataReceived += (s, e) =>
            {
                if (e.Data == null)
                {
                    return;
                }
                lock (_lastLines)
                {
                    _lastLines.Enqueue(e.Data);
                    if (_lastLines.Count > 5)
                    {
                        _lastLines.Dequeue();
                    }
                }
            };
            if (exited != null)
            {
                process.EnableRaisingEvents = true;
                process.Exited += exited;
            }
            process.Start();
            process.BeginErrorReadLine();
            return process;
        }

        private void Fail()
        {
            string message;
            lock (_lastLines)
            {
                message = string.Join(Environment.NewLine, _lastLines.ToArray());
            }
            _log.Error("ffmpeg failed: {0}", message);
            if (OnProgress != null)
            {
                OnProgress(message);
            }
        }

        private static string Input(string device, string systemFormat)
        {
            return StandIn.Devices.FFmpegInput(device) ?? string.Format("-f {0} -i \"{1}\"", systemFormat, device);
        }

        private static string Position(WaterMarkLocation location)
        {
            switch (location)
            {
                case WaterMarkLocation.RightTop:
                    return "W-w-10:10";
                case WaterMarkLocation.LeftTop:
                    return "10:10";
                case WaterMarkLocation.LeftBottom:
                    return "10:H-h-10";
                case WaterMarkLocation.Center:
                    return "(W-w)/2:(H-h)/2";
                default:
                    return "W-w-10:H-h-10";
            }
        }

        private static string Codecs(string format, string quality)
        {
            // 超清, 高清 and 标清 are high, medium and standard quality.
            int level = quality == "标清" ? 2 : quality == "高清" ? 1 : 0;
            switch (format)
            {
                case "AVI":
                    return string.Format("-c:v mpeg4 -q:v {0} -c:a libmp3lame -f avi", new[] { 2, 5, 10 }[level]);
                case "FLV":
                    return string.Format("-c:v libx264 -preset veryfast -tune zerolatency -crf {0} -pix_fmt yuv420p -c:a aac -ar 44100 -f flv", new[] { 18, 23, 28 }[level]);
                default:
                    return string.Format("-c:v libx264 -preset veryfast -tune zerolatency -crf {0} -pix_fmt yuv420p -c:a aac -f mp4", new[] { 18, 23, 28 }[level]);
            }
        }

        private static string SystemPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
