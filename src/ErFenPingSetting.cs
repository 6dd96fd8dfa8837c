namespace CopyVideo
{
    /// <summary>
    /// ErFenPingRecorder's settings dialog: SanFenPingSetting with its own section, where the
    /// camera is optional.
    /// </summary>
    public class ErFenPingSetting : SanFenPingSetting
    {
        protected override string DefaultSection { get { return "ErFenPingSettings"; } }

        protected override string ModeName { get { return "双屏录制"; } }

        protected override bool CameraOptional { get { return true; } }

        protected override IRecorder CreateRecorder(string pptFilePath)
        {
            return new ErFenPingRecorder(pptFilePath);
        }
    }
}
