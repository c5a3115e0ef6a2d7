using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
	/// <summary>
	/// UnifiedControlInterfacesDelegates
	/// </summary>
	[ComVisible(true), Guid("61CC4458-E460-4012-B59F-9EEE8008DA87")]
    public delegate void UnifiedDirectDeviceCommunicationEventHandler(int deviceNum, string eventData);
}
