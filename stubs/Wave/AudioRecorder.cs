// Stand-in for the Wave audio recorder library: monitors the level of a wave-in device, numbered
// as Windows does among the audio input devices of StandIn.Devices that are not system sound
// (a DirectShow device alone). The stand-in microphone gives a 440 Hz tone whose loudness swells
// and fades, so the level meter moves.
using System;
using System.Windows.Forms;

namespace Wave
{
    public class MaxSampleEventArgs : EventArgs
    {
        public MaxSampleEventArgs(float maxSample, float minSample)
        {
            MaxSample = maxSample;
            MinSample = minSample;
        }

        public float MaxSample { get; private set; }
        public float MinSample { get; private set; }
    }

    public class SampleAggregator
    {
        private float _max;
        private float _min;

        public event EventHandler<MaxSampleEventArgs> MaximumCalculated;

        public void Add(float sample)
        {
            _max = Math.Max(_max, sample);
            _min = Math.Min(_min, sample);
        }

        public void Calculate()
        {
            if (MaximumCalculated != null)
            {
                MaximumCalculated(this, new MaxSampleEventArgs(_max, _min));
            }
            _max = 0;
            _min = 0;
        }
    }

    public class AudioRecorder
    {
        private const int SampleRate = 44100;
        private static readonly string[] WaveInDevices = Array.FindAll(StandIn.Devices.Audio, name => name != StandIn.Devices.SystemSound);
        private readonly Timer _timer = new Timer();
        private string _device;
        private long _position;

        public AudioRecorder(int deviceNumber)
        {
            _device = WaveInDevices[deviceNumber];
            SampleAggregator = new SampleAggregator();
            MicrophoneLevel = 100;
            _timer.Interval = 100;
            _timer.Tick += (s, e) => ReadBuffer(SampleRate / 10);
        }

        public SampleAggregator SampleAggregator { get; private set; }

        public float MicrophoneLevel { get; set; }

        public void BeginMonitoring(int recordingDevice)
        {
            _device = WaveInDevices[recordingDevice];
            _timer.Start();
        }

        public void Cleanup()
        {
            _timer.Stop();
        }

        private void ReadBuffer(int count)
        {
            for (int i = 0; i < count; i++, _position++)
            {
                double t = (double)_position / SampleRate;
                double loudness = 0.5 + 0.4 * Math.Sin(2 * Math.PI * 0.5 * t);
                SampleAggregator.Add((float)(loudness * MicrophoneLevel / 100 * Math.Sin(2 * Math.PI * 440 * t)));
            }
            SampleAggregator.Calculate();
        }
    }
}
