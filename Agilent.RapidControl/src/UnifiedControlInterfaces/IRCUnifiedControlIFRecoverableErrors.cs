/*
 * A COM dual interface that hands one device an array of recoverable-error behaviors. Unlike most
 * interfaces here, it inherits no base interface, so implementers get no lifecycle members from
 * it.
 */
using System;
using System.Runtime.InteropServices;
using Agilent.RapidControl.Types;

namespace Agilent.RapidControl.UnifiedControlInterfaces
{
    /// <summary>
    /// IRCUnifiedControlIFRecoverableErrors
    /// </summary>
    [ComVisible(true), Guid("A0569919-A52E-459D-860E-DC8B72A8CC20"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRCUnifiedControlIFRecoverableErrors
    {
        /// <summary>
        /// The behavior array crosses COM as a SAFEARRAY.
        /// </summary>
        void SetRecoverableErrorsBehavior([In] int deviceNum,
                                          [In] [MarshalAs(UnmanagedType.SafeArray)] IRCRecoverableErrorBehavior[] behavior);
    }
}
