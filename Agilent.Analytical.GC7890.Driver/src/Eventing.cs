namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Levels of GCController.s_eventing (configuration setting "DoEventing", default 1).
    /// </summary>
    internal static class Eventing
    {
        /// <summary>No instrument events are hosted or passed on.</summary>
        public const int disabled = 0;

        /// <summary>Instrument events are passed on, except the heating progress notifications.</summary>
        public const int notifyPastProgress = 1;

        /// <summary>All instrument events are passed on, and unlisted ones are logged as checkpoints.</summary>
        public const int notifyAll = 2;
    }
}
