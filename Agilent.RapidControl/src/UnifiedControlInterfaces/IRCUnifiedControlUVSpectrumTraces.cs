using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
    /// <summary>
    /// IRCUnifiedControlUVSpectrumTraces
    /// </summary>
    [ComVisible(true), Guid("C8D14675-FF4D-4041-BE6D-29E4C71B0428"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlUVSpectrumTraces : IRCUnifiedControlAuxTraces
    {
        /// <summary>
        /// Derives from the aux traces interface, so a UV driver also provides aux trace calls; the
        /// spectra return as interface pointers.
        /// </summary>
        void GetUVSpectrumRunTraceData(
            [In]  int     deviceNum, 
            [In]  int     traceNumber, 
            [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UNKNOWN)] out Agilent.RapidControl.DataInterfaces.IRCUVSpectra[] UVSpectraArray,
            [MarshalAs(UnmanagedType.Interface)]out Agilent.RapidControl.DataInterfaces.IRCUVSpectrumTraceDataInfo traceDataInfo);

        // Required (i.e, API change) for inclusion in Operational Qualification (OQ) testing

        // Providing this method changes the timebase of the signal.  It should only
        // be used by detectors that:
        //  1) Collect data on a starting time interval, and then require
        //     post-analysis to assign the precise time.  Specifically
        //     Relative-interval detectors.
        void GetUVSpectrumRunTraceDataStartOffset([In]  int deviceNum, [In]  int traceNumber, out double offSetTime );

    }
}
