/*
 * Rules dialog that loads the announcement settings from .\config\TempData.json into its controls
 * and, on save, writes the control values back as indented JSON before closing. The checked-list
 * positions map to fixed fields. chkStatus items 0–4 map to Down, Running, Debug, Free and Fault.
 * chkDate items 0–6 map to Monday through Sunday. Load and save use the same order, so reordering
 * a list's items means changing both places.
 */
using Newtonsoft.Json;
using Evnerix.Voice.Helper;
using System;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

namespace Evnerix.Voice
{
    public partial class FrmRulesSetting : Form
    {
        private const string TempDataPath = @".\config\TempData.json";

        private readonly CancellationTokenSource statuscts = new CancellationTokenSource();

        public FrmRulesSetting()
        {
            InitializeComponent();
            TempData data = InitConfig.GetTempDataConfigEntity(TempDataPath);
            txtTemplate.Text = data.Template;
            // NumericUpDown.Value throws when given a number outside the control's Minimum–Maximum
            // range, so every number in the file must fit its control.
            numSpeed.Value = data.Speed;
            int[] statuses = { data.MachineStatus.Down, data.MachineStatus.Running, data.MachineStatus.Debug, data.MachineStatus.Free, data.MachineStatus.Fault };
            for (int i = 0; i < statuses.Length; i++)
            {
                // Only a stored 1 shows as checked; any other number shows unchecked and is saved
                // back as 0.
                chkStatus.SetItemChecked(i, statuses[i] == 1);
            }
            int[] days = { data.Date.Mon, data.Date.Tues, data.Date.Wed, data.Date.Thur, data.Date.Fri, data.Date.Sat, data.Date.Sun };
            for (int i = 0; i < days.Length; i++)
            {
                chkDate.SetItemChecked(i, days[i] == 1);
            }
            numTime.Value = data.Time;
            numSTime.Value = data.STime;
            numETime.Value = data.ETime;
            numSTime2.Value = data.STime2;
            numETime2.Value = data.ETime2;
            numRepeat.Value = data.Repeat;
        }

        /// <summary>
        /// 保存规则到TempData.json，下一轮播报使用
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Local functions turn each item's checked state into the 1/0 flags that the announce
            // loop tests with == 1.
            int Status(int i) => chkStatus.GetItemChecked(i) ? 1 : 0;
            int Day(int i) => chkDate.GetItemChecked(i) ? 1 : 0;
            TempData data = new TempData
            {
                Template = txtTemplate.Text,
                Speed = (int)numSpeed.Value,
                MachineStatus = new MachineStatus { Down = Status(0), Running = Status(1), Debug = Status(2), Free = Status(3), Fault = Status(4) },
                Date = new WeekDate { Mon = Day(0), Tues = Day(1), Wed = Day(2), Thur = Day(3), Fri = Day(4), Sat = Day(5), Sun = Day(6) },
                Time = (int)numTime.Value,
                STime = (int)numSTime.Value,
                ETime = (int)numETime.Value,
                STime2 = (int)numSTime2.Value,
                ETime2 = (int)numETime2.Value,
                Repeat = (int)numRepeat.Value
            };
            // WriteJsonData truncates the file, so the whole rule set is replaced; the main
            // window's loop rereads it at its next round.
            FileHelper<string>.WriteJsonData(TempDataPath, JsonConvert.SerializeObject(data, Formatting.Indented));
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                statuscts.Cancel();
            }

            base.Dispose(disposing);
        }
    }
}
