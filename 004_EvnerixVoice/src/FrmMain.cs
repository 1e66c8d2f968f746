/*
 * Main window that, once shown, runs a background loop. Each round reads the announcement rules
 * and machine names from JSON files under .\config and the current machine states from a Redis
 * hash. It refreshes one count label per running-status value. On an enabled weekday, inside
 * either of two hour windows, it speaks a templated sentence for each machine whose status is
 * enabled. Announce returns the rules it just read, so the loop waits their Time value before the
 * next round, and rules saved from the rules dialog take effect on the following round. Label
 * updates are marshalled to the UI thread because Announce runs on a pool thread.
 */
using Evnerix.Voice;
using Evnerix.Voice.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Speech.Synthesis;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Evnerix.Voice
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Signature of SetTextBoxMsg, so that method can re-invoke itself on the label's owning
        /// thread.
        /// </summary>
        private delegate void SetTextBoxMsgDel(Label txt, string num);

        /// <summary>
        /// Stays null until the form is first shown; cancelling it ends the announce loop at its
        /// next wait or check.
        /// </summary>
        CancellationTokenSource cts = null;

        /// <summary>
        /// 各运行状态的机床数量
        /// </summary>
        private readonly Dictionary<Comm.MachineRunningStatus, Label> statusLabels = new Dictionary<Comm.MachineRunningStatus, Label>();

        /// <summary>
        /// Built lazily on the first Announce from the Redis connection string in the Config
        /// environment variable, then reused by every later round.
        /// </summary>
        private CSRedisHelper redis;

        public FrmMain()
        {
            InitializeComponent();
            // Adds a description label and a count label for each enum value in declaration order;
            // each count label is kept in statusLabels under its status for Announce to update.
            foreach (Comm.MachineRunningStatus status in Enum.GetValues(typeof(Comm.MachineRunningStatus)))
            {
                var count = new Label { Name = status.ToString(), Text = "0", AutoSize = true };
                statusTable.Controls.Add(new Label { Text = EnumHelper.GetEnumDesc(status), AutoSize = true });
                statusTable.Controls.Add(count);
                statusLabels.Add(status, count);
            }
        }

        /// <summary>
        /// 显示后立即播报一轮，之后每Time分钟一轮，直到cts取消
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            cts = new CancellationTokenSource();
            CancellationToken token = cts.Token;
            Task.Run(() =>
            {
                while (!token.IsCancellationRequested)
                {
                    // Speech runs synchronously on this pool thread, so a round lasts as long as
                    // its speaking; an exception thrown by Announce ends the task.
                    TempData data = Announce();
                    // Waiting on the token's handle rather than sleeping lets cancellation wake
                    // the loop early; with Time = 5 the next round starts five minutes after this
                    // one ends, and Time = 0 starts it at once.
                    token.WaitHandle.WaitOne(TimeSpan.FromMinutes(data.Time));
                }
            }, token);
        }

        /// <summary>
        /// 一轮播报：读取规则、机床名称和机床状态，显示各状态的机床数量，在播报日的两个播报时段内按状态筛选朗读
        /// </summary>
        /// <returns>本轮的规则</returns>
        public TempData Announce()
        {
            TempData data = InitConfig.GetTempDataConfigEntity(@".\config\TempData.json");
            MachineMapping mapping = InitConfig.GetMapping(@".\config\Mapping.json");
            redis ??= new CSRedisHelper(InitConfig.GetBaseConfigEntity().RedisConn);
            List<CNCEquipmentState> states = redis.GetCNCEquipmentStates();

            foreach (var item in statusLabels)
            {
                // Compares the raw integer status with the enum value, so a stored 1 is counted
                // under Running; a status matching no member is counted under no label.
                SetTextBoxMsg(item.Value, states.Count(s => s.Status == (int)item.Key).ToString());
            }

            DateTime now = DateTime.Now;
            // Each window includes its start hour and excludes its end hour: with STime 8 and
            // ETime 12, 08:00 through 11:59 qualify. A window whose start is not below its end
            // matches no hour.
            bool inHours = (data.STime <= now.Hour && now.Hour < data.ETime) || (data.STime2 <= now.Hour && now.Hour < data.ETime2);
            if (IsAnnounceDay(data.Date, now.DayOfWeek) && inHours)
            {
                foreach (var state in states.Where(s => IsAnnounceStatus(data.MachineStatus, s.Status)))
                {
                    // The machine number is parsed to int and compared with Mid, so a non-numeric
                    // mn parses to 0; when no entry matches, the raw mn string is spoken instead.
                    string name = mapping.Machine.FirstOrDefault(m => m.Mid == state.mn.ToInt())?.Name ?? state.mn;
                    // Template slot {0} receives the machine name and {1} the status description;
                    // a status with no enum member gives an empty description.
                    string text = string.Format(data.Template, name, EnumHelper.ValueToDescription(state.Status, new Comm.MachineRunningStatus()));
                    // A Repeat of 0 or less speaks nothing for this machine.
                    for (int i = 0; i < data.Repeat; i++)
                    {
                        Voice.Readcontext(text, data.Speed);
                    }
                }
            }
            return data;
        }

        private static bool IsAnnounceDay(WeekDate date, DayOfWeek day)
        {
            // Every day not matched above is Sunday, so it reads the Sun flag.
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

        private static bool IsAnnounceStatus(MachineStatus machineStatus, int status)
        {
            // Only five statuses have a flag; ChangeDebugging, Waiting and any unknown number fall
            // to 0 and are never announced. A flag enables its status only when it equals exactly
            // 1.
            int flag = (Comm.MachineRunningStatus)status switch
            {
                Comm.MachineRunningStatus.Shutdown => machineStatus.Down,
                Comm.MachineRunningStatus.Running => machineStatus.Running,
                Comm.MachineRunningStatus.Debugging => machineStatus.Debug,
                Comm.MachineRunningStatus.Free => machineStatus.Free,
                Comm.MachineRunningStatus.Fault => machineStatus.Fault,
                _ => 0
            };
            return flag == 1;
        }

        private void SetTextBoxMsg(Label txt, string num)
        {
            if (txt.InvokeRequired)
            {
                // Invoke blocks the pool thread until the UI thread has set the text.
                txt.Invoke(new SetTextBoxMsgDel(SetTextBoxMsg), txt, num);
            }
            else
            {
                txt.Text = num;
            }
        }

        private void btnRules_Click(object sender, EventArgs e)
        {
            // The dialog is modal, and using disposes it once it closes.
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
            if (disposing)
            {
                components?.Dispose();
                // Cancellation here stops the background announce loop started in FrmMain_Shown.
                cts.Cancel();

                //Check or stops a time-consuming operation
                while (!cts.IsCancellationRequested) { Thread.Sleep(300); }
                
            }

            base.Dispose(disposing);
        }
    }
}
