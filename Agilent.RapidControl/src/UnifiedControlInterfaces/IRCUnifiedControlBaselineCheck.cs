/*
 * A COM-visible dual interface that adds one parameterless method to the unified-control base.
 */
using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
    [ComVisible(true)]
    [Guid("9E796FE4-B151-4251-990A-FF4AAC972526")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUnifiedControlBaselineCheck : IRCUnifiedControlIFBase
	{
        void ThisIsABaselineCheck();
	}
}
