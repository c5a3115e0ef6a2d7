/*
 * Exchanges sample container data with a device. It uploads the device and individual containers
 * as strings, sets one container at a location address and downloads container definitions in
 * bulk. Change notices come from the inherited events interface.
 */
using Agilent.RapidControl.Types;
using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
  [ComVisible(true), Guid("6E0B8255-9484-4366-A0C3-927BC0BC36A4"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
  public interface IRCUnifiedControlSampleContainerDevice :
    IRCUnifiedControlIFBase,
    IRCUnifiedControlSampleContainerDeviceEvents
  {
    /// <summary>
    /// The result is returned to COM as a BSTR.
    /// </summary>
    [return: MarshalAs(UnmanagedType.BStr)]
    string UploadSampleContainerDevice([In] int deviceNum);

    void SetSampleContainer([In] int deviceNum, [In, MarshalAs(UnmanagedType.BStr)] string containerLocationAddress, [In] IRCSampleContainerDesciption container);

    [return: MarshalAs(UnmanagedType.BStr)]
    string UploadSampleContainer([In] int deviceNum, [In, MarshalAs(UnmanagedType.BStr)] string containerId);

    /// <summary>
    /// The definitions array is marshalled as a SAFEARRAY of BSTRs.
    /// </summary>
    void DownloadSampleContainers([In] int deviceNum, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
                                  string[] definitions);
  }
}
