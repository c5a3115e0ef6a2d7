/*
 * Groups four per-device state events (ready, error, connection and run) in an interface marked
 * ComVisible(false). This keeps the interface out of the COM type library, so only managed code
 * can subscribe to these events.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Agilent.RapidControl.Types;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
    [ComVisible(false)]
    public interface IRCUnifiedControlBasicRunStatesEvents : IRCIFBase
    {
        event UnifiedReadyStateEventHandler SetDeviceReadyState;
        event UnifiedErrorStateEventHandler SetDeviceErrorState;
        event UnifiedConnectionStateEventHandler SetDeviceConnectionState;
        event UnifiedRunStateEventHandler SetDeviceRunState;
    }
}
