/*
 * Adds one parameterless call to start post-run acquisition. It sits on top of the unified-control
 * base members such as StartRun and AbortRun.
 */
using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
	/// <summary>
	///		IRCUnifiedControlPostRunSupport
	///		(ver.0)
	/// 
	/// (Modified : 2003.11.12)
	/// </summary>
	[ComVisible(true), Guid("BA59D5E0-6D52-446d-B96E-738E7D15B110"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlPostRunSupport : IRCUnifiedControlIFBase
	{
        void StartPostRunACQ();
	}
}
