using System.ComponentModel;

namespace Evnerix.Voice
{
    /// <summary>
    /// Holds shared enums; the Description text is what EnumHelper.GetEnumDesc returns for each
    /// value.
    /// </summary>
    public class Comm
    {
        /// <summary>
        /// Numeric values match the Status integer in CNCEquipmentState; 6 is not defined, so a
        /// status of 6 has no name or description.
        /// </summary>
        public enum MachineRunningStatus
        {
            [Description("关机")]
            Shutdown = 0,
            [Description("运行")]
            Running = 1, // 运行

            /// <summary>
            /// 调试
            /// </summary>
            [Description("调试")]
            Debugging = 2, // 调试

            /// <summary>
            /// 空闲
            /// </summary>
            [Description("空闲")]
            Free = 3, // 空闲

            /// <summary>
            /// 故障
            /// </summary>
            [Description("故障")]
            Fault = 4, // 故障

            /// <summary>
            /// 换线调试
            /// </summary>
            [Description("换线调试")]
            ChangeDebugging = 5, // 换线调试

            /// <summary>
            /// 等待
            /// </summary>
            [Description("等待")]
            Waiting = 7 // 等待
        }
    }
}
