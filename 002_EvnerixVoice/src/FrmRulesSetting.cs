using Evnerix.Voice.Helper;
using System.Windows.Forms;

namespace Evnerix.Voice
{
    public partial class FrmRulesSetting : Form
    {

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
