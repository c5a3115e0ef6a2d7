using System;
using System.Diagnostics;
using System.Globalization;

namespace Agilent.Analytical.GC7890
{
    /// <summary>
    /// Traces the entry to a scope when made and its exit when disposed (use it in a using block).
    /// </summary>
    public sealed class ScopeTracer : IDisposable
    {
        private readonly TraceSource m_trace;
        private readonly string m_scope;

        public ScopeTracer(TraceSource trace, string format, params object[] args)
        {
            m_trace = trace;
            m_scope = (args == null || args.Length == 0) ? format : string.Format(CultureInfo.InvariantCulture, format, args);
            if (m_trace != null)
                m_trace.TraceEvent(TraceEventType.Verbose, 0, "Enter " + m_scope);
        }

        public void Dispose()
        {
            if (m_trace != null)
                m_trace.TraceEvent(TraceEventType.Verbose, 0, "Exit " + m_scope);
        }
    }
}
