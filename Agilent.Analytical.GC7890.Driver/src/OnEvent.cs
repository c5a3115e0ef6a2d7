/*
 * Renders an event notification as two lines of text: instrument ID, message text and UTC time on
 * the first, the six parameters on the second.
 */
using System;

namespace Agilent.Analytical.GC7890.Driver
{
    partial class OnEvent
    {
        public override string ToString()
        {
            GCLists.EventLogMessages msgIdNum = (GCLists.EventLogMessages)(EventSimpleNotification.Event);
            // EventTime counts whole seconds since 1970-01-01 UTC, and each second is 10,000,000
            // ticks; for example 60 becomes 600,000,000 ticks, formatted as
            // 1970-01-01T00:01:00.0000000Z.
            DateTime eventTime = baseTimeUtc.AddTicks(TICKSperSECOND * EventSimpleNotification.EventTime);
            // Argument {0} is the newline, so the parameters start on a second line after two
            // spaces.
            return
                string.
                    Format("[{1}] {2} @ {3} {0}" +
                           "  <{4}>, <{5}>, {6}, {7}, {8}, {9}",
                           System.Environment.NewLine, EventSimpleNotification.InstrumentID,
                           GCLists.EventLogMessageIds.Display(msgIdNum), eventTime.ToString("o"),
                           EventSimpleNotification.sParm1, EventSimpleNotification.sParm2,
                           EventSimpleNotification.Parm1, EventSimpleNotification.Parm2,
                           EventSimpleNotification.dParm1, EventSimpleNotification.dParm2);
        }
    }
}
