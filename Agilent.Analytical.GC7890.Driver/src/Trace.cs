namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Event ids that the driver's trace sources write with their messages.
    /// </summary>
    internal static class Trace
    {
        public enum Events
        {
            /// <summary>Calls and state changes traced by the method screen.</summary>
            TracedEvents,
        }
    }
}
