using Evnerix.Voice;
using System.Windows.Forms;

// Application从这里启动
// To customize application configuration such as set high DPI settings or default font,
// see https://aka.ms/applicationconfiguration.
ApplicationConfiguration.Initialize();
// 授权校验：未授权则提示并退出
var config = InitConfig.GetBaseConfigEntity();
if (!LinsenceHelper.SystemValidate(config.ProjectId))
{
    MessageBox.Show("本机未获授权，程序将退出。", config.CompanyDesc);
    return;
}
// Blocks until the main form closes.
Application.Run(new FrmMain());
