/*
 * Shapes of the JSON config files. TempData holds the announcement rules, WeekDate and
 * MachineStatus hold 1/0 flags where only 1 means enabled, and MachineMapping lists machine
 * numbers with their spoken names.
 */
using System.Collections.Generic;

namespace Evnerix.Voice
{
    public class TempData
    {
        /// <summary>
        /// Composite format string: {0} gets the machine name and {1} the status description.
        /// </summary>
        public string Template { get; set; }
        /// <summary>
        /// Passed to SpeechSynthesizer.Rate, which accepts -10 to 10.
        /// </summary>
        public int Speed { get; set; }
        public MachineStatus MachineStatus { get; set; }
        public WeekDate Date { get; set; }
        /// <summary>
        /// Minutes between announcement rounds, counted from the end of the previous round.
        /// </summary>
        public int Time { get; set; }
        /// <summary>
        /// Hours 0–23; STime/ETime and STime2/ETime2 form two windows, each including its start
        /// hour and excluding its end hour.
        /// </summary>
        public int STime { get; set; }
        public int ETime { get; set; }
        public int STime2 { get; set; }
        public int ETime2 { get; set; }
        /// <summary>
        /// Number of times each matching machine's sentence is spoken per round.
        /// </summary>
        public int Repeat { get; set; }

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

    public class MachineStatus
    {
        public int Down { get; set; }
        public int Running { get; set; }
        public int Debug { get; set; }
        public int Free { get; set; }
        public int Fault { get; set; }
    }

    public class MachineMapping
    {
        public List<Machine> Machine { get; set; }
    }

    public class Machine
    {
        /// <summary>
        /// Compared with a state's mn after it is parsed as int.
        /// </summary>
        public int Mid { get; set; }
        public string Name { get; set; }
    }
}
