// Replacement for the CustomUILib control library: a button that never draws a focus rectangle
// (Mono's Windows Forms underneath).
using System.Windows.Forms;

namespace CustomUILib
{
    public class NoCuesButton : Button
    {
        protected override bool ShowFocusCues
        {
            get { return false; }
        }
    }
}
