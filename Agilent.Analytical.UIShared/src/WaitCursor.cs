using System;
using System.Windows.Forms;

namespace Agilent.Analytical.UIShared
{
    /// <summary>shows the wait cursor until disposed: using (new WaitCursor()) { ... }</summary>
    public class WaitCursor : IDisposable
    {
        readonly Cursor m_previous = Cursor.Current;

        public WaitCursor() { Cursor.Current = Cursors.WaitCursor; }

        public void Dispose() { Cursor.Current = m_previous; }
    }
}
