namespace Agilent.Analytical.GC7890.Driver.Properties
{
    /// <summary>
    /// Invariant (English) texts of the driver that are not localized.
    /// </summary>
    internal static class Resources
    {
        /// <summary>English text of a pending run pause until a pause reason is stored.</summary>
        internal static string GCControllerPauseMessageEn
        {
            get { return "The sequence is paused before the next run."; }
        }
    }
}
