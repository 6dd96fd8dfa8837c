// Replacement for the SmartHotKey library. Operating-system-wide hot keys don't exist here, so
// the keys are caught in this program's windows by a message filter. A combination such as
// "Control+F1" can be held by one HotKey at a time.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartHotKey
{
    public class HotKeyEventArgs : EventArgs
    {
        public HotKeyEventArgs(string hotKey)
        {
            HotKey = hotKey;
        }

        public string HotKey { get; private set; }
    }

    public class HotKey : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;
        private static readonly HashSet<string> Taken = new HashSet<string>();
        private readonly List<string> _keys = new List<string>();

        public delegate void HotKeyEventHandler(object sender, HotKeyEventArgs e);

        public event HotKeyEventHandler HotKeyPressed;

        public bool AddHotKey(string hotKey)
        {
            if (!Taken.Add(hotKey))
            {
                return false;
            }
            if (_keys.Count == 0)
            {
                Application.AddMessageFilter(this);
            }
            _keys.Add(hotKey);
            return true;
        }

        public void RemoveAllKeys()
        {
            foreach (string key in _keys)
            {
                Taken.Remove(key);
            }
            if (_keys.Count > 0)
            {
                Application.RemoveMessageFilter(this);
            }
            _keys.Clear();
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
            {
                return false;
            }
            string pressed = Control.ModifierKeys.ToString().Replace(", ", "+") + "+" + ((Keys)m.WParam.ToInt32() & Keys.KeyCode);
            if (!_keys.Contains(pressed))
            {
                return false;
            }
            if (HotKeyPressed != null)
            {
                HotKeyPressed(this, new HotKeyEventArgs(pressed));
            }
            return true;
        }
    }
}
