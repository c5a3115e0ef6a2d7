/*
 * Declares the COM dual interface for autosampler control. It has two injection calls and a
 * download of pretreat settings as an XML string. All of it sits on top of the unified-control
 * base lifecycle.
 */
using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
	/// <summary>
	///		IRCUnifiedControlAutosampler
	///		(ver.0)
	/// 
	/// (Modified : 2003.11.12)
	/// </summary>
	[ComVisible(true), Guid("CE1671AF-CC29-43b2-AE20-E32B5936F78E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlAutosampler : IRCUnifiedControlIFBase
    {
        /// <summary>
        /// The injection parameters arrive as a COM interface pointer rather than as a marshalled
        /// structure.
        /// </summary>
        void PerformInjection(
            [In, MarshalAs(UnmanagedType.Interface)]
              Agilent.RapidControl.DataInterfaces.IRCInjectionInfo InjectInfo);
        void PerformPretreatInjection(
            [In, MarshalAs(UnmanagedType.Interface)]
              Agilent.RapidControl.DataInterfaces.IRCInjectionInfo injectInfo);
        void DownloadPretreatSettings([In]int deviceNum, [In] string xmlPretreat);
	}
}
