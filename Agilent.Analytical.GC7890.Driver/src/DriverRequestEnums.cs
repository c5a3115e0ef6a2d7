using Agilent.RapidControl.Types;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Actions that a refused start request asks of the host, as RCControlException actions.
    /// </summary>
    public enum MethodUploadControlActions
    {
        /// <summary>The sample is not run; the sequence goes on.</summary>
        NoRun = (int)RCControlException.RCActions.LogAndAbortCurrentRunOnly,
    }

    /// <summary>
    /// Label types of GetCPFLabel; a response of type Invalid ends the list.
    /// </summary>
    public enum CPFRequestType
    {
        Invalid = 0,
    }
}
