using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>Kinds of sleep/wake schedule the configuration screen offers.</summary>
    public enum PowerScheduleType
    {
        Unknown = -1,
        /// <summary>No schedule: the GC never sleeps.</summary>
        AlwaysOn,
        /// <summary>Same wake and sleep time every day.</summary>
        Daily,
        /// <summary>One time pair on weekdays, another on the weekend.</summary>
        Workweek,
        /// <summary>Same times on weekdays; no wake or sleep on the weekend.</summary>
        Weekly,
        /// <summary>Any times per day.</summary>
        Custom,
    }

    /// <summary>One day of the schedule: whether and when the GC wakes and sleeps.</summary>
    public class PowerOptionDay
    {
        public PowerOptionDay(DayOfWeek day, bool wakesToday, TimeSpan wakeTime, bool sleepsToday, TimeSpan sleepTime)
        {
            Day = day;
            WakesToday = wakesToday;
            WakeTime = wakeTime;
            SleepsToday = sleepsToday;
            SleepTime = sleepTime;
        }

        public DayOfWeek Day { get; private set; }
        public bool WakesToday { get; set; }
        public TimeSpan WakeTime { get; set; }
        public bool SleepsToday { get; set; }
        public TimeSpan SleepTime { get; set; }

        /// <summary>The day's name in the user's language.</summary>
        public string LocalizedName
        {
            get { return CultureInfo.CurrentUICulture.DateTimeFormat.GetDayName(Day); }
        }

        /// <summary>The entry of the given day, or null when the schedule has none.</summary>
        public static PowerOptionDay FindDayInSchedule(IEnumerable<PowerOptionDay> schedule, DayOfWeek day)
        {
            if (schedule == null)
                return null;
            foreach (PowerOptionDay d in schedule)
                if (d != null && d.Day == day)
                    return d;
            return null;
        }

        internal bool SameTimes(PowerOptionDay other)
        {
            return other != null && WakesToday == other.WakesToday && SleepsToday == other.SleepsToday
                && (!WakesToday || WakeTime == other.WakeTime) && (!SleepsToday || SleepTime == other.SleepTime);
        }
    }

    /// <summary>
    /// Converts between the instrument's schedule entries (one per wake or sleep event) and the
    /// screen's week of PowerOptionDay, and names the kind of a schedule.
    /// </summary>
    public static class InstrumentSchedule
    {
        /// <summary>What the GC does on waking; kept in the schedule's START_CONDITIONING entry.</summary>
        public class WakeOptions
        {
            public bool RunConditioning { get; set; }
            public bool WakeToActive { get; set; }
        }

        /// <summary>
        /// The week (Sunday first) the entries describe; empty when no entry wakes or sleeps.
        /// Entries that are not wake or sleep events are put into nonUIEntries (when given).
        /// </summary>
        public static IEnumerable<PowerOptionDay> WSDLScheduleToUISchedule(InstrumentScheduleEntryType[] entries, List<InstrumentScheduleEntryType> nonUIEntries)
        {
            if (nonUIEntries != null)
                nonUIEntries.Clear();
            PowerOptionDay[] week = new PowerOptionDay[7];
            for (int i = 0; i < 7; i++)
                week[i] = new PowerOptionDay((DayOfWeek)i, false, TimeSpan.Zero, false, TimeSpan.Zero);
            bool any = false;
            foreach (InstrumentScheduleEntryType entry in entries ?? new InstrumentScheduleEntryType[0])
            {
                if (entry == null)
                    continue;
                PowerOptionDay day = week[(int)entry.Day % 7];
                TimeSpan time = TimeSpan.FromSeconds(entry.Time);
                if (entry.Action == InstrumentScheduleOperationType.WakeUp)
                {
                    day.WakesToday = true;
                    day.WakeTime = time;
                    any = true;
                }
                else if (entry.Action == InstrumentScheduleOperationType.Sleep)
                {
                    day.SleepsToday = true;
                    day.SleepTime = time;
                    any = true;
                }
                else if (nonUIEntries != null)
                {
                    nonUIEntries.Add(entry);
                }
            }
            return any ? week : new PowerOptionDay[0];
        }

        /// <summary>
        /// The entries for a week: a wake and a sleep entry per day that has them, then the
        /// entries without a screen of their own; the wake options go into the START_CONDITIONING
        /// entry (one is added when the options are set and none exists).
        /// </summary>
        public static InstrumentScheduleEntryType[] UIScheduleToWSDLSchedule(IEnumerable<PowerOptionDay> schedule, WakeOptions options, List<InstrumentScheduleEntryType> nonUIEntries)
        {
            List<InstrumentScheduleEntryType> result = new List<InstrumentScheduleEntryType>();
            if (options == null)
                options = new WakeOptions();
            foreach (PowerOptionDay day in schedule ?? new PowerOptionDay[0])
            {
                if (day == null)
                    continue;
                if (day.WakesToday)
                    result.Add(new InstrumentScheduleEntryType() { Action = InstrumentScheduleOperationType.WakeUp, Day = day.Day, Time = (int)day.WakeTime.TotalSeconds, WakeToActive = options.WakeToActive, RunConditioningMethod = options.RunConditioning });
                if (day.SleepsToday)
                    result.Add(new InstrumentScheduleEntryType() { Action = InstrumentScheduleOperationType.Sleep, Day = day.Day, Time = (int)day.SleepTime.TotalSeconds });
            }
            bool haveConditioning = false;
            foreach (InstrumentScheduleEntryType entry in nonUIEntries ?? new List<InstrumentScheduleEntryType>())
            {
                if (entry.Action == InstrumentScheduleOperationType.START_CONDITIONING)
                {
                    entry.WakeToActive = options.WakeToActive;
                    entry.RunConditioningMethod = options.RunConditioning;
                    haveConditioning = true;
                }
                result.Add(entry);
            }
            if (!haveConditioning && (options.WakeToActive || options.RunConditioning))
                result.Add(new InstrumentScheduleEntryType() { Action = InstrumentScheduleOperationType.START_CONDITIONING, WakeToActive = options.WakeToActive, RunConditioningMethod = options.RunConditioning });
            return result.ToArray();
        }

        /// <summary>The kind of a week: no days is always on; seven days are daily, workweek or weekly when their times allow it, else custom.</summary>
        public static PowerScheduleType DetermineType(PowerOptionDay[] schedule)
        {
            if (schedule == null || schedule.Length == 0)
                return PowerScheduleType.AlwaysOn;
            if (schedule.Length != 7)
                return PowerScheduleType.Custom;
            PowerOptionDay monday = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Monday);
            PowerOptionDay saturday = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Saturday);
            PowerOptionDay sunday = PowerOptionDay.FindDayInSchedule(schedule, DayOfWeek.Sunday);
            if (monday == null || saturday == null || sunday == null || !monday.WakesToday || !monday.SleepsToday)
                return PowerScheduleType.Custom;
            DayOfWeek[] weekdays = { DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday };
            if (!weekdays.All(d => monday.SameTimes(PowerOptionDay.FindDayInSchedule(schedule, d))))
                return PowerScheduleType.Custom;
            if (!saturday.SameTimes(sunday))
                return PowerScheduleType.Custom;
            if (saturday.SameTimes(monday))
                return PowerScheduleType.Daily;
            if (!saturday.WakesToday && !saturday.SleepsToday)
                return PowerScheduleType.Weekly;
            if (saturday.WakesToday && saturday.SleepsToday)
                return PowerScheduleType.Workweek;
            return PowerScheduleType.Custom;
        }

        /// <summary>Readable name of a schedule kind.</summary>
        public static string FormatScheduleType(PowerScheduleType type)
        {
            return GCLists.ListText.Of(type);
        }
    }
}
