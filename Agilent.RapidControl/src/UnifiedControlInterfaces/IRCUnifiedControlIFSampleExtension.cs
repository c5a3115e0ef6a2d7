/*
 * Passes sample extension key-value pairs to a device. It derives only from IRCIFBase, so
 * implementers do not have to supply the unified-control lifecycle members.
 */
using System;
using System.Runtime.InteropServices;
using Agilent.RapidControl.KeyValueInterfaces;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
    /// <summary>
    /// IRCUnifiedControlIFSampleExtension.
    /// </summary>
    [ComVisible(true), Guid("13280BCC-DAF2-4c3e-822E-572B61AE2157"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlIFSampleExtension : IRCIFBase
	{
        /// <summary>
        /// Each key-value element is marshalled as a VARIANT inside the SAFEARRAY (VT_VARIANT).
        /// </summary>
        void SetSampleExtensionValues([In] int deviceNum, 
        	[In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_VARIANT)] IRCKeyValue[] sampleExtensionValues);
	}
}
