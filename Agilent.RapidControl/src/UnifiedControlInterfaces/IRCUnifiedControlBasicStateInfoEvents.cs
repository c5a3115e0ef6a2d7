/*
 * Declares a state-change delegate that carries a device number and the new state collection. It
 * also declares a COM-visible dual interface that exposes one event of that delegate type.
 */
using System;
using System.Runtime.InteropServices;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
    /// <summary>
    ///		IRCUnifiedControlBasicStateInfoEvents
    /// </summary>
    [ComVisible(false)]
    public delegate void UnifiedStateInfoChangedEventHandler(int nDeviceNum,
        IRCBasicStateInfos newStateInfos);

    [ComVisible(true)]
    [Guid("7F29D1A1-7B93-401a-A535-0870F4FCB125")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlBasicStateInfoEvents : IRCIFBase
    {
        /// <summary>
        /// The interface is COM-visible, but the delegate type behind this event is marked
        /// ComVisible(false).
        /// </summary>
        event UnifiedStateInfoChangedEventHandler StateInfoChanged;
    }
}
