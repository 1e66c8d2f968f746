/*
 * Holds the announcement rules that are read from TempData.json each round and written by the
 * rules form.
 */
namespace Evnerix.Voice
{
    public class TempData
    {
        //声音模板
        public string Template { get; set; }

        //语速
        public int Speed { get; set; }

        /// <summary>
        /// Each day field set to 1 enables announcing on that day; any other value disables it.
        /// </summary>
        public WeekDate Date { get; set; }

        //报时时间
        public int Time { get; set; }

        //开始报时时间
        public int STime { get; set; }

        //结束时间
        public int ETime { get; set; }
    }

    public class WeekDate
    {
        public int Mon { get; set; }

        public int Tues { get; set; }

        public int Wed { get; set; }

        public int Thur { get; set; }

        public int Fri { get; set; }

        public int Sat { get; set; }

        public int Sun { get; set; }
    }
}
