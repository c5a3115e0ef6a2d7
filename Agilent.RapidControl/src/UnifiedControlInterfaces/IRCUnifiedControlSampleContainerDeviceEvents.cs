/*
 * Holds the single SampleContainerDeviceChanged event, which
 * IRCUnifiedControlSampleContainerDevice inherits. Unlike the run-state events, this interface is
 * COM-visible.
 */
using Agilent.RapidControl.Types;
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
  [ComVisible(true), Guid("CD73CEEF-07A5-481E-A85C-404A7748FEDE"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
  public interface IRCUnifiedControlSampleContainerDeviceEvents : IRCIFBase
  {
    event UnifiedSampleContainerDeviceChangedHandler SampleContainerDeviceChanged;
  }
}
