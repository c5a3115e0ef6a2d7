using System;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// First-in first-out buffer of a fixed depth. When it is full, adding an item drops the
    /// oldest one and sets the overflow status, which ResetOverflowStatus reports once.
    /// The buffer does not lock; its users lock around each call.
    /// </summary>
    public class CircularBuffer<T>
    {
        private readonly T[] m_items;
        private int m_head;
        private int m_count;
        private bool m_overflow;

        public CircularBuffer(int depth)
        {
            m_items = new T[depth];
        }

        /// <summary>Adds an item at the end; a full buffer drops its oldest item.</summary>
        public void AddItem(T item)
        {
            if (m_count == m_items.Length)
            {
                m_head = (m_head + 1) % m_items.Length;
                m_count--;
                m_overflow = true;
            }
            m_items[(m_head + m_count) % m_items.Length] = item;
            m_count++;
        }

        /// <summary>Removes and returns the oldest item; default(T) when the buffer is empty.</summary>
        public T GetNextItem()
        {
            if (m_count == 0)
                return default(T);
            T item = m_items[m_head];
            m_items[m_head] = default(T);
            m_head = (m_head + 1) % m_items.Length;
            m_count--;
            return item;
        }

        /// <summary>Returns the oldest item without removing it; default(T) when the buffer is empty.</summary>
        public T PeekNextItem()
        {
            return (m_count == 0) ? default(T) : m_items[m_head];
        }

        /// <summary>Number of items held.</summary>
        public int Size()
        {
            return m_count;
        }

        /// <summary>Returns whether items were dropped since the last call, and clears that status.</summary>
        public bool ResetOverflowStatus()
        {
            bool overflow = m_overflow;
            m_overflow = false;
            return overflow;
        }

        /// <summary>Drops all items and the overflow status.</summary>
        public void ClearAll()
        {
            Array.Clear(m_items, 0, m_items.Length);
            m_head = 0;
            m_count = 0;
            m_overflow = false;
        }
    }
}
