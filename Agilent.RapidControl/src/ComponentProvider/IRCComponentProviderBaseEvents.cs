using System.Runtime.InteropServices;
using Agilent.RapidControl.Types;

/// <summary>
/// Rapid Control Component Provider namespace
/// </summary>
namespace Agilent.RapidControl.ComponentProvider
{
    /// <summary>
    /// ComponentProvider Interface Base with callback events
    /// </summary>
    [ComVisible(false)]
    public interface IRCComponentProviderBaseEvents : IRCIFBase
    {
        /// <summary>
        /// This property or the associated events should be implemented by all Rapid Control components. 
        /// </summary>
        event UnifiedDriverRequestEventHandler DriverRequest;

        /// <summary>
        /// This property or the associated events should be implemented by all Rapid Control components. 
        /// </summary>
        event UnifiedLogEntryEventHandler LogEntry;

    }
}
