using System;
using System.Runtime.InteropServices;
using Agilent.RapidControl.AnalyticalResults;

/// <summary>
/// Rapid Control Analytical Results namespace
/// </summary>
namespace Agilent.RapidControl.AnalyticalResults
{
    /// <summary>
    /// Rapid Control Control Analytical Results IF
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("1485A52B-CA81-437a-8ABA-D70EA1EA0918")]
    public interface IRCControlAnalyticalResults
    {
        /// <summary>
        /// Gets aquired Analytical Result data
        /// </summary>
        /// <param name="resultNumber">Result ID for determined requirement</param>
        /// <param name="resultData">Result collection which contains IRCAnalyticalResultData</param>
        /// <param name="resultDataInfo">IRCAnalyticalResultDataInfo interface</param>
        void GetAnalyticalResultData(
            int resultNumber,
            out IRCAnalyticalResultData [] resultData,
            out IRCAnalyticalResultDataInfo resultDataInfo
            );
    }    
}
