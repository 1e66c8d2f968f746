using Evnerix.Voice;
using System.Windows.Forms;

// Application从这里启动
// To customize application configuration such as set high DPI settings or default font,
// see https://aka.ms/applicationconfiguration.
ApplicationConfiguration.Initialize();
// Blocks until the main form closes.
Application.Run(new FrmMain());
