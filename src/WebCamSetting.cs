namespace CopyVideo
{
    /// <summary>
    /// WebCamRecorder's settings dialog: SanFenPingSetting with its own section and no deck.
    /// </summary>
    public class WebCamSetting : SanFenPingSetting
    {
        protected override string DefaultSection { get { return "WebCamSettings"; } }

        protected override string ModeName { get { return "摄像头录制"; } }

        protected override bool NeedsDeck { get { return false; } }

        protected override IRecorder CreateRecorder(string pptFilePath)
        {
            return new WebCamRecorder();
        }
    }
}
