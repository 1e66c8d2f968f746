using Newtonsoft.Json;
using Evnerix.Voice.Helper;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Evnerix.Voice
{
    public partial class FrmRulesSetting : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                statuscts.Cancel();
            }

            base.Dispose(disposing);
        }
    }
}
