/*
 * Lets a caller preset injection info and then ask whether that preset is complete. It derives
 * from the control-interface base, not the unified-control base.
 */
using System;
using System.Runtime.InteropServices;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
    [ComVisible(true), Guid("1890D9A7-8024-4570-9581-8204A3817832"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlInjectionInfo : IRCControlIFBase
    {
        // Call directly after "this.State = RCDriverState.Connected;"
        void PresetInjectionInfo([In] IRCInjectionInfo injectInfo);
        bool IsPresetInjectionInfoComplete();
    }
}
