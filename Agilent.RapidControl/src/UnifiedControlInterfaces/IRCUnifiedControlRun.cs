using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
    /// <summary>
    ///		IRCUnifiedControlRun
    ///		(ver.0)
    ///	(Modified : 2003.11.12)
    /// </summary>
    [ComVisible(true), Guid("E353315C-C8A3-4f2e-A3CF-EB3FEE8717C8"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlRun : IRCUnifiedControlIFBase, IRCUnifiedControlBasicRunStatesEvents
    {
        // Specifics for Wakeup (don't auto-trigger)
        void InitializeDeviceForRun([In, MarshalAs(UnmanagedType.Interface)]IRCInitializeDeviceFlags flags);
        /// <summary>
        /// Polled after InitializeDeviceForRun until it returns true.
        /// </summary>
        bool IsDeviceInitializedForRun();
        // Download the Settings (via control dll or data dll typically)
        void DownloadSettings([In] int deviceNum, [In] string xmlMethod, 
            [In, MarshalAs(UnmanagedType.Interface)] IRCDownloadInfo downloadInfo);
        /// <summary>
        /// Returns an enum rather than a bool, so the device can report more than ready or not
        /// ready.
        /// </summary>
        EDeviceReadyForInjection IsDeviceReadyForInjection();
        // Is also utilized to trigger an auto-run if the instrument is being controlled by SOC.
        void SystemIsReadyForRun();
        /// <summary>
        /// These run-phase notifications run in order: triggered, acquisition complete, then
        /// IsDeviceRunComplete is polled.
        /// </summary>
        void RunHasBeenTriggered();
        void AcquisitionIsComplete();
        /// <summary>
        /// The caller polls this until it returns true.
        /// </summary>
        bool IsDeviceRunComplete();
    }
}
