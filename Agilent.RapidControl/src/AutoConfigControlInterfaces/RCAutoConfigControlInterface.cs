using System;
using System.Runtime.InteropServices;

/// <summary>
/// RapidControl AutoConfig Control Interface namespace
/// </summary>
namespace Agilent.RapidControl.AutoConfigControlInterfaces
{
    /// <summary>
    /// AutoConfig Control Interface Base Eventhandler for ComVisible work arround
    /// </summary>
    [ComVisible(false)]
    public interface IRCAutoConfigControlIFBaseEvents : IRCIFBase
    {
        /// <summary>
        /// This event sits on an interface that is not COM-visible, and the COM-visible
        /// IRCAutoConfigControlIF inherits it.
        /// </summary>
        event Types.DriverRequestEventHandler driverRequest;
    }
        /// <summary> 
        /// AutoConfig Control Interface object with the following functionality:
        /// * Provides GetDeviceInformation method
        /// * Provides SetAutoConfigInfo method
        /// * Provides drivrRequest event
        /// </summary>
        [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
        [Guid("F9C5EF3F-07CE-4137-8971-98095EE52738")]
        public interface IRCAutoConfigControlIF : IRCAutoConfigControlIFBaseEvents
        {
            /// <summary>
            /// The auto-config info is passed as an XML string, so its layout is agreed between the
            /// driver and the caller, not enforced here.
            /// </summary>
            void SetAutoConfigInfo(
                 string xmlAutoConfigInfo);
            /// <summary>
            /// The two arrays are returned as SafeArrays so COM clients can read them; they are
            /// paired by index, one settings entry per device ID.
            /// </summary>
            void GetDeviceInformation(
                [MarshalAs(UnmanagedType.SafeArray)] out string [] deviceID,
                [MarshalAs(UnmanagedType.SafeArray)] out string [] autoConfigSettings);
        }
    /// <summary> 
    /// Post AutoConfig Interface Object with the following functionality:
    /// * Provides a method to determine if a post auto-configuration error resolution is need.
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("6004473D-D86A-416b-8425-E48B9E601AAC")]
    public interface IRCPostAutoConfigIF : IRCIFBase
    {
        /// <summary>
        /// It receives the same index-paired SafeArrays that GetDeviceInformation returns, and
        /// returns true when the auto-configuration still needs to be resolved afterwards.
        /// </summary>
        bool IsAutoConfigResolutionNeeded(
                 [MarshalAs(UnmanagedType.SafeArray)] string [] deviceID,
                 [MarshalAs(UnmanagedType.SafeArray)] string [] autoConfigSettings);
    }
        /// <summary>
        /// Silent AutoConfig Interface object with the following functionality:
        /// * Provides all from IRCAutoConfigControlIF
        /// * Provides SetConnectionInfo method
        /// </summary>
        [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
        [Guid("1A479201-F77C-4e9c-BF1E-24F1476C5A96")]
        public interface IRCSilentAutoConfig  : IRCAutoConfigControlIF
        {
            /// <summary>
            /// Silent auto-configuration gets its connection from this call, so it must be set
            /// before any work that uses the connection.
            /// </summary>
            void SetConnectionInfo(
                 DataInterfaces.IRCConnectionInfo connectionInfo);
        }
}
