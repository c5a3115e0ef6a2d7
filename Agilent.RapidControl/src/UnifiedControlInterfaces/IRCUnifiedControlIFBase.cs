using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
	/// <summary>
	/// IRCUnifiedControlIFBase
	/// </summary>
	[ComVisible(true), Guid("7D7BEFAE-E723-4b6c-B2C8-F0C6827DA58F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlIFBase : IRCUnifiedControlIFBaseEvents
    {
        /// <summary>
        /// Connection info is passed as a COM interface, per device number.
        /// </summary>
        void SetConnectionInfo([In] int deviceNum, [In,  MarshalAs(UnmanagedType.Interface)]
                               IRCConnectionInfo connectionInfo);

        /// <summary>
        /// Both config calls take XML settings; per the note below, DownloadConfigSettings exists
        /// for manual configuration by the user.
        /// </summary>
        void SetConfigSettings([In] int deviceNum, [In] string xmlConfigSettings);
        //To support Manual configuration configuration by user
        void InitializeDevice();    // Called directly after "this.State = RCDriverState.Connected;"
        /// <summary>
        /// Same signature as SetConfigSettings; it is a separate entry point for manual
        /// configuration.
        /// </summary>
        void DownloadConfigSettings([In] int deviceNum, [In] string xmlConfigSettings);
        /// <summary>
        /// Per the note, this is called before the driver state becomes Disconnected;
        /// InitializeDevice is called after it becomes Connected.
        /// </summary>
        void TerminateDevice();     // Called prior to "this.State = RCDriverState.Disconnected;"
        /// <summary>
        /// StartRun triggers acquisition on the instrument; AbortRun only informs the control DLL
        /// that the run was aborted.
        /// </summary>
        void StartRun();                //Trigger the instrument's ACQ On
        void AbortRun();            //Used to inform the control dll that the run has be aborted.
        //Just to prevent the drivers from referencing the CDS and from using the "SetTempDirectory" call
        void SetInstrumentInfo([In] string tempPath, [In] String instID);
    }

    /// <summary>
    /// Not COM-visible, so these events reach only .NET subscribers.
    /// </summary>
    [ComVisible(false)]
    public interface IRCUnifiedControlIFBaseEvents : IRCIFBase
    {
        event UnifiedLogErrorEventHandler LogError;
        event UnifiedDeviceNotificationEventHandler DeviceNotification;
        event UnifiedDriverRequestEventHandler DriverRequest;
    }
}
