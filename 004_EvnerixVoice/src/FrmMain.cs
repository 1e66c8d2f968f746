using Evnerix.Voice;
using System.Net.Http;
using System.Speech.Synthesis;
using System.Threading;
using System.Windows.Forms;

namespace Evnerix.Voice
{
    public partial class FrmMain : Form
    {
        private delegate void SetTextBoxMsgDel(Label txt, string num);

        CancellationTokenSource cts = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                cts.Cancel();

                //Check or stops a time-consuming operation
                while (!cts.IsCancellationRequested) { Thread.Sleep(300); }
                
            }

            base.Dispose(disposing);
        }
    }
}
