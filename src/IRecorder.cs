using System.Windows.Forms;

namespace CopyVideo
{
    /// <summary>
    /// A recorder window that a setting dialog opens, drives with its hot keys and closes.
    /// </summary>
    public interface IRecorder
    {
        void HotKeyStart();
        void HotKeyStop();
        void HotKeyPause();
        void HotKeyResume();
        DialogResult ShowDialog();
        void Close();
    }
}
