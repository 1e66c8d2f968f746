/*
 * Dialog that, when constructed, shows the text of .\config\lincense.txt in lblResult. The file is
 * read with its line breaks removed, and a missing file makes the constructor throw.
 */
using Evnerix.Voice;
using Evnerix.Voice.Helper;
using System.Management;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

namespace Evnerix.Voice
{
    public partial class FrmTesting : Form
    {
        private readonly CancellationTokenSource cts = new CancellationTokenSource();

        public FrmTesting()
        {
            InitializeComponent();
            lblResult.Text = GetMachineInfo();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                cts.Cancel();

                //Check or stops a time-consuming operation
                while (!cts.IsCancellationRequested) { Thread.Sleep(300); }
            }
            base.Dispose(disposing);
        }

        public static string GetMachineInfo()
        {
            // The relative path resolves against the process's current directory.
            string _reportinfo = InitConfig.GetLinsence(@".\config\lincense.txt");
            return _reportinfo;
        }
    }
}
