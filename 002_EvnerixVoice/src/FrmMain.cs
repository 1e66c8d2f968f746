/*
 * Shows how many machines are in each running state and reads each machine's state aloud on a
 * schedule. The constructor builds one description and count label pair per status value; once the
 * form is shown, a background thread calls Announce in a loop. Each round re-reads the rules from
 * TempData.json and all states from Redis, so rules saved in the rules dialog apply from the next
 * round. Label updates go through SetTextBoxMsg because they run off the UI thread.
 */
using Microsoft.Extensions.Logging;
using Evnerix.Voice.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Speech.Synthesis;
using System.Threading;
using System.Windows.Forms;
using static Evnerix.Voice.Voice;

namespace Evnerix.Voice
{
    public partial class FrmMain : Form
    {
        delegate void SetTextBoxMsgDel(Label txt, string num);

        /// <summary>
        /// 各运行状态的设备数量
        /// </summary>
        private readonly Dictionary<Comm.MachineRunningStatus, Label> statusLabels = new Dictionary<Comm.MachineRunningStatus, Label>();

        public FrmMain()
        {
            InitializeComponent();
            // Values are added in declaration order, description first and count second, so each
            // status gets its own pair of cells; there is no value 6, so a machine with status 6
            // is counted in no label.
            foreach (Comm.MachineRunningStatus status in Enum.GetValues(typeof(Comm.MachineRunningStatus)))
            {
                var count = new Label { Name = status.ToString(), Text = "0", AutoSize = true };
                statusTable.Controls.Add(new Label { Text = EnumHelper.GetEnumDesc(status), AutoSize = true });
                statusTable.Controls.Add(count);
                statusLabels.Add(status, count);
            }
        }

        /// <summary>
        /// 显示后立即播报一轮，之后每 Time 分钟一轮
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            new Thread(() =>
            {
                while (true)
                {
                    TempData data = Announce();
                    // The wait uses the interval from the round just finished and starts only
                    // after all speaking ends; a Time of 0 starts the next round at once.
                    Thread.Sleep(TimeSpan.FromMinutes(data.Time));
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 一轮播报：读取规则和设备状态，显示各状态的设备数量，在播报日的播报时段内朗读每台设备的状态
        /// </summary>
        /// <returns>本轮的规则</returns>
        public TempData Announce()
        {
            TempData data = InitConfig.GetTempDataConfigEntity(@".\config\TempData.json");
            List<CNCEquipmentState> states;
            // A new Redis client is created and disposed each round.
            using (var redis = new CSRedisHelper(InitConfig.GetBaseConfigEntity().RedisConn))
            {
                states = redis.GetCNCEquipmentStates();
            }

            foreach (var item in statusLabels)
            {
                SetTextBoxMsg(item.Value, states.Count(s => s.Status == (int)item.Key).ToString());
            }

            DateTime now = DateTime.Now;
            // STime is inclusive and ETime exclusive: with 8 and 18, rounds between 08:00 and
            // 17:59 speak; if STime is not below ETime, nothing is spoken.
            if (IsAnnounceDay(data.Date, now.DayOfWeek) && data.STime <= now.Hour && now.Hour < data.ETime)
            {
                foreach (var state in states)
                {
                    // The template's {0} receives the machine number and {1} the status text;
                    // Readcontext blocks, so machines are read one after another.
                    Readcontext(string.Format(data.Template, state.mn, EnumHelper.ValueToDescription(state.Status, new Comm.MachineRunningStatus())), data.Speed);
                }
            }
            return data;
        }

        private static bool IsAnnounceDay(WeekDate date, DayOfWeek day)
        {
            int flag = day switch
            {
                DayOfWeek.Monday => date.Mon,
                DayOfWeek.Tuesday => date.Tues,
                DayOfWeek.Wednesday => date.Wed,
                DayOfWeek.Thursday => date.Thur,
                DayOfWeek.Friday => date.Fri,
                DayOfWeek.Saturday => date.Sat,
                _ => date.Sun
            };
            return flag == 1;
        }

        private void SetTextBoxMsg(Label txt, string num)
        {
            if (txt.InvokeRequired)
            {
                txt.Invoke(new SetTextBoxMsgDel(SetTextBoxMsg), txt, num);
            }
            else
            {
                txt.Text = num;
            }
        }

        private void btnRules_Click(object sender, EventArgs e)
        {
            using var frm = new FrmRulesSetting();
            frm.ShowDialog(this);
        }

        private void btnTesting_Click(object sender, EventArgs e)
        {
            using var frm = new FrmTesting();
            frm.ShowDialog(this);
        }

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
