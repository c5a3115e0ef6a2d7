using System;
using System.Runtime.InteropServices;

/// <summary>
/// Rapid Control Analytical Results namespace
/// </summary>
namespace Agilent.RapidControl.AnalyticalResults
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("FD52E02C-6E00-4342-99B3-C3158807E536")]
    public interface IRCAnalyticalResultDataInfo
    {
        /// <summary>
        /// When EndOfData is true, the caller has received the last block of data for this result
        /// and can stop asking for more.
        /// </summary>
        bool EndOfData { get; }
    }

    /// <summary>
    /// Analytical Result Information 
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("47B7F51F-0196-4bbb-B3B1-853455A80DAB")]
    public interface IRCAnalyticalResultInfo
    {
        /// <summary>
        /// Within a module, resultNumber indexes results from 0 to
        /// GetTotalNumberOfAnalyticalResults() - 1, while ID names the result.
        /// </summary>
        string ID { get; }
        string Name { get; }
        string Description { get; }
    }
    /// <summary>
    /// Analytical Result Overall Run Result Information 
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("5DE830A9-53ED-4fb7-A82D-8228B9DD7CF0")]
    public interface IRCAnalyticalResultRunInfo
    {
        string ID { get; }
        /// <summary>
        /// Acquire is true when the result must be collected during this run.
        /// </summary>
        bool Acquire { get; }
        string Name { get; }
        string Description { get; }
    }
    /// <summary>
    /// Diagnostic Data Result Data 
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("8A5500A5-BE8F-45b9-B385-4AAEE12BD2B5")]
    public interface IRCAnalyticalRunDiagnosticResultData : IRCAnalyticalResultData
    {
        /// <summary>
        /// Diagnostic values are returned as key/value pairs, not as fixed fields, so a module can
        /// add entries without changing this interface.
        /// </summary>
        KeyValueInterfaces.IRCKeyValue[] Values { get; }
    }
    /// <summary>
    /// Analytical Results Configuration
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("EBC325E3-75CD-46a9-B8BE-29110205AD53")]
    public interface IRCConfigIFAnalyticalResult
    {
        /// <summary>
        /// In the default configuration the module does not define Analytical Results. With the
        /// next method the module can inform the UI how many analytical results are available.
        /// </summary>
        /// <returns>
        /// Number of analytical results
        /// </returns>
        int GetTotalNumberOfAnalyticalResults();

        /// <summary>
        /// The next method allows the module to define the type of analytical results. The UI will
        /// create instances of the AnalyticalResults automatically.
        /// </summary>
        /// <param name="resultNumber">
        /// Number of analytical result. Value in range: 0  &lt;= resultNumber' &lt; GetTotalNumberOfAnalyticalResults().
        /// </param>
        /// <param name="resultConfig">
        /// IRCAnalyticalResultInfo containing module result information details
        /// </param>
        void GetAnalyticalResultInfo(
             int resultNumber,
            out IRCAnalyticalResultInfo resultConfig
            );
    }
    /// <summary>
    /// Rapid Control Process IF for analytical results
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("68727F34-8DDA-4cda-9127-31A262297043")]
    public interface IRCProcessIFAnalyticalResults
    {
        /// <summary>
        /// The next method allows the module to define the type of analytical results.
        /// </summary>
        /// <param name="resultNumber">
        /// Number of analytical result. Value in range: 0  &lt;= resultNumber' &lt; GetTotalNumberOfAnalyticalResults().
        /// </param>
        /// <param name="resultRunInfo">
        ///  values must be set if acquisition is required
        /// </param>
        void GetAnalyticalResultsRunInfo(
             int resultNumber,
            out IRCAnalyticalResultRunInfo resultRunInfo
            );
    }
    /// <summary>
    /// Rapid Control Control Analytical Results IF
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("011848C0-27D1-4066-841B-0E4A9112F9BA")]
    public interface IRCUnifiedControlAnalyticalResults
    {
        /// <summary>
        /// Gets aquired Analytical Result data
        /// </summary>
        /// <param name="deviceNum">Device ID</param>
        /// <param name="resultNumber">Result ID for determined requirement</param>
        /// <param name="resultData">Result collection which contains IRCAnalyticalResultData</param>
        /// <param name="resultDataInfo">IRCAnalyticalResultDataInfo interface</param>
        void GetAnalyticalResultData(
            int deviceNum,
            int resultNumber,
            out IRCAnalyticalResultData[] resultData,
            out IRCAnalyticalResultDataInfo resultDataInfo
            );
    }   
}
