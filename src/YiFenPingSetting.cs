namespace CopyVideo
{
    /// <summary>
    /// The one-pane lecture's settings dialog, as ErFenPingSetting with its own section.
    /// </summary>
    public class YiFenPingSetting : ErFenPingSetting
    {
        protected override string DefaultSection { get { return "YiFenPingSettings"; } }

        protected override string ModeName { get { return "单屏讲义"; } }

        protected override IRecorder CreateRecorder(string pptFilePath)
        {
            return new YiFenPingRecorder(pptFilePath);
        }
    }
}
