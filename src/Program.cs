/*
 * Starts the program: sets up file logging, turns on visual styles and runs the main form's
 * message loop. It also holds one keyboard filter which, while SetKeybordFilt has it switched on,
 * drops Escape and the Windows keys before any window of this thread sees them.
 */
using System;
using System.Windows.Forms;
using LoggingExtensions.Logging;

namespace CopyVideo
{
    static class Program
    {
        /// <summary>
        /// Swallows the keys that would end or leave the slide show embedded in a lecture recorder.
        /// </summary>
        class KeyboardFilter : IMessageFilter
        {
            const int WM_KEYDOWN = 0x0100;
            const int WM_KEYUP = 0x0101;
            const int WM_SYSKEYDOWN = 0x0104;

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != WM_KEYDOWN && m.Msg != WM_KEYUP && m.Msg != WM_SYSKEYDOWN)
                {
                    return false;
                }
                // Key messages carry the virtual key code in WParam, and the mask keeps only the
                // key code, so Escape is caught alone or with modifiers.
                Keys key = (Keys)m.WParam.ToInt32() & Keys.KeyCode;
                return key == Keys.Escape || key == Keys.LWin || key == Keys.RWin;
            }
        }

        static readonly KeyboardFilter _keyboardFilter = new KeyboardFilter();
        static bool _keyboardFiltering;

        [STAThread]
        static void Main()
        {
            Log.InitializeWith<FileLog>();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Turns the filter of the slide show's keys on or off.
        /// </summary>
        public static void SetKeybordFilt(bool filter)
        {
            // The flag mirrors whether the filter is registered, so a repeated call does nothing
            // and the filter is never added twice.
            if (filter == _keyboardFiltering)
            {
                return;
            }
            if (filter)
            {
                Application.AddMessageFilter(_keyboardFilter);
            }
            else
            {
                Application.RemoveMessageFilter(_keyboardFilter);
            }
            _keyboardFiltering = filter;
        }
    }
}
