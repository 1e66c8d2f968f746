namespace Evnerix.Voice
{
    /// <summary>
    /// Values are the integers found in CNCEquipmentState.Status. The Description texts label the
    /// counters and are spoken in announcements. Value 6 is undefined. ChangeDebugging and Waiting
    /// have no MachineStatus flag, so they are counted but never announced.
    /// </summary>
    public class Comm
    {
        /// <summary>
        /// 机床运行状态
        /// </summary>
        public enum MachineRunningStatus
        {
            /// <summary>
            /// 关机
            /// </summary>
            [System.ComponentModel.Description("关机")]
            Shutdown = 0,

            /// <summary>
            /// 运行
            /// </summary>
            [System.ComponentModel.Description("运行")]
            Running = 1,

            /// <summary>
            /// 调试
            /// </summary>
            [System.ComponentModel.Description("调试")]
            Debugging = 2,

            /// <summary>
            /// 空闲
            /// </summary>
            [System.ComponentModel.Description("空闲")]
            Free = 3,

            /// <summary>
            /// 故障
            /// </summary>
            [System.ComponentModel.Description("故障")]
            Fault = 4,

            /// <summary>
            /// 换线调试
            /// </summary>
            [System.ComponentModel.Description("换线调试")]
            ChangeDebugging = 5,

            /// <summary>
            /// 等待
            /// </summary>
            [System.ComponentModel.Description("等待")]
            Waiting = 7
        }
    }
}
