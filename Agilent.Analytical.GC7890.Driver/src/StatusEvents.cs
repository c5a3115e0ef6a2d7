using System.Collections.Generic;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// The event list of the last instrument status. The instrument repeats its recent events in
    /// every status, oldest first; SetEvents picks out the ones not seen in the previous list.
    /// </summary>
    public class StatusEvents
    {
        private EventUnion[] m_events;

        public StatusEvents(EventUnion[] events)
        {
            m_events = events ?? new EventUnion[0];
        }

        /// <summary>
        /// Keeps the new list and returns its events that the previous list did not hold, in list
        /// order. An event is known by its time stamp, event and item kind. Null counts as empty.
        /// </summary>
        public EventUnion[] SetEvents(EventUnion[] events)
        {
            EventUnion[] previous = m_events;
            m_events = events ?? new EventUnion[0];
            List<EventUnion> unseen = new List<EventUnion>();
            foreach (EventUnion evt in m_events)
            {
                if (evt == null)
                    continue;
                bool seen = false;
                foreach (EventUnion old in previous)
                {
                    if (old != null && old.TimeStamp == evt.TimeStamp && old.Event == evt.Event && old.ItemElementName == evt.ItemElementName)
                    {
                        seen = true;
                        break;
                    }
                }
                if (!seen)
                    unseen.Add(evt);
            }
            return unseen.ToArray();
        }

        /// <summary>The events, newest first.</summary>
        public IEnumerable<EventUnion> ReverseOrder
        {
            get
            {
                for (int i = m_events.Length - 1; i >= 0; i--)
                    yield return m_events[i];
            }
        }
    }
}
