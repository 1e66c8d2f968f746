/*
 * Sets WinForms rendering defaults, then runs Form1 until it closes.
 */
using Evnerix.VoiceTpm;
using System.Windows.Forms;

Application.EnableVisualStyles();
Application.SetCompatibleTextRenderingDefault(false);
Application.Run(new Form1());
