/*
 * Shows, when the form opens, the text returned by GetMachineInfo, which fills a concurrent queue,
 * drains it on a separate long-running task and reports the last id taken out.
 */
using ELRENOR.Core.Utils.Common;
using Evnerix.Voice.Helper;
using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Evnerix.Voice
{
    public partial class FrmTesting : Form
    {
        public FrmTesting()
        {
            InitializeComponent();
            lblResult.Text = GetMachineInfo();
        }

        public static string GetMachineInfo()
        {
            string result = string.Empty;
            try
            {
                var lastTaskId = 1;
                var count = 100;
                // 线程队列
                ConcurrentQueue<int> taskIdsQueue = new ConcurrentQueue<int>();
                // Which ids are enqueued is decided by Times from the referenced library.
                count.Times(i => taskIdsQueue.Enqueue(i));

                Task longRunningTask = Task.Factory.StartNew(() =>
                {
                    while (taskIdsQueue.TryDequeue(out int taskId))
                    {
                        // The queue is first-in first-out with a single reader, so the final value
                        // is the last id enqueued; if nothing was enqueued, it stays 1.
                        lastTaskId = taskId;
                    }
                }, TaskCreationOptions.LongRunning);
                // Wait makes lastTaskId stable before it is read; any exception leaves the result as
                // an empty string.
                longRunningTask.Wait();
                result = lastTaskId.ToStr();
            }
            catch(Exception e)
            {
            }
            return result;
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
