/*
 * Returns post-run UV spectra for one device and trace, together with a trace descriptor. It
 * builds on the control-interface base, not the unified-control base.
 */
using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
    /// <summary>
    /// IRCUnifiedControlPostUVSpectrumTraces
    /// </summary>
    [ComVisible(true), Guid("99E86E64-7C2B-45ee-BE25-68148CDEB5CC"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlPostUVSpectrumTraces : Agilent.RapidControl.ControlInterfaces.IRCControlIFBase
    {
        /// <summary>
        /// The spectra cross COM as a SAFEARRAY of IUnknown pointers (VT_UNKNOWN), with each
        /// element an interface pointer.
        /// </summary>
        void GetUVSpectrumPostRunTraceData(
            [In]  int     deviceNum, 
            [In]  int     traceNumber, 
            [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)] out Agilent.RapidControl.DataInterfaces.IRCUVSpectra[] UVSpectraArray,
            [MarshalAs(UnmanagedType.Interface)]out Agilent.RapidControl.DataInterfaces.IRCUVSpectrumTraceDataInfo traceDataInfo);
    }
}	
