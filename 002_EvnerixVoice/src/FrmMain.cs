using Microsoft.Extensions.Logging;
using Evnerix.Voice.Helper;
using System.Net.NetworkInformation;
using System.Speech.Synthesis;
using System.Windows.Forms;
using static Evnerix.Voice.Voice;

namespace Evnerix.Voice
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Used to marshal label updates onto the UI thread.
        /// </summary>
        delegate void SetTextBoxMsgDel(Label txt, string num);

        /// <summary>
        /// Releases designer-created components before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
