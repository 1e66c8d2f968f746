/*
 * Sets rendering defaults and checks this machine's license for the configured project; FrmMain
 * runs only if that check passes.
 */
using Evnerix.Voice;
using System.Windows.Forms;

// Application从这里启动
Application.EnableVisualStyles();
Application.SetCompatibleTextRenderingDefault(false);
// 授权校验：未授权则提示并退出
var config = InitConfig.GetBaseConfigEntity();
if (!LinsenceHelper.SystemValidate(config.ProjectId))
{
    MessageBox.Show("本机未获授权，程序将退出。", config.CompanyDesc);
    // Returning from top-level code ends the program before any form is shown.
    return;
}
Application.Run(new FrmMain());
