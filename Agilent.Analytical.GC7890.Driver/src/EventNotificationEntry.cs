/*
 * Holds one pending notification: the controller that raised it, an untyped event payload, and the
 * moment the entry was made. All three values are fixed at construction and exposed read-only.
 */
using System;

namespace Agilent.Analytical.GC7890.Driver
{
    class EventNotificationEntry
    {
        private GCController m_ctrlSender;
        private object m_eventToNotify;
        private DateTime m_timeEntered;

        public GCController StateOwner
        {
            get { return m_ctrlSender; }

        }
        public object EventToNotify
        {
            get { return m_eventToNotify; }
        }
        public DateTime TimeEntered
        {
            get { return m_timeEntered; }
        }
        public EventNotificationEntry(GCController ctrlSender, object objNotification)
        {
            m_ctrlSender = ctrlSender;
            m_eventToNotify = objNotification;
            // Stamped with local time, not UTC, when the entry is constructed.
            m_timeEntered = DateTime.Now;
        }
    }
}
