using System;
using System.Runtime.InteropServices;

/// <summary>
/// Rapid Control Communication Interfaces namespace
/// </summary>
namespace Agilent.RapidControl.CommnicationInterfaces
{

    /// <summary>
    /// Delegate for direct device communication events sent by Rapid Control 
    /// </summary>
    /// <param name="eventData">
    /// data as string which is sent from Rapid Control to UI
    /// </param>
    [Guid("713E3CA6-AFCF-4efd-BDD8-E49C43EE434F")]
    [ComVisible(true)]
    public delegate void DirectDeviceCommunicationEventHandler(
         string eventData);

    /// <summary>
    /// RapidControl Direct Device Communication Interface
    /// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("4BB44B64-CBDE-4e68-935A-6871CC20D63E")]
    public interface IRCDirectDeviceCommunication
    {
        /// <summary>
        /// The method for sending data from UI to RC
        /// </summary>
        /// <param name="settings">
        /// The data as string which will be sent from UI to RC
        /// </param>
        /// <returns>
        /// The information to the direct device communication process, it is an unreserved 
        /// string which can be customized by device.
        /// The string format is Tag-Value pair, each pair is separated by ",", each tag and value
        /// is separated by ":".
        /// 4 keywords are reserved for return information, which are,
        /// "ErrorCode":None-zero value if an error occurred. Look into Error handling for more information.
        /// "ErrorMessage":message describes the error.
        /// "ResultFile":For device commands which output are files, return value is the location of downloaded device file.
        /// "TotalPages":if the instrument data needs to be retrieved a few times due to file transferring limitation,
        /// "TotalPages" informs GUI the total number of data downloads needed to complete the data retrieval. Pages start from 1.
        /// Only "ResultFile" is given in the return string if no "TotalPages" is available. e.g. device file command;
        /// "TotalPages" with value greater than 1, if the number of pages is larger than 1, the current downloaded page number
        /// is indicated in the request through this IF; "ResultFile" contains the downloaded file name of the current page;
        /// "TotalPages" equals to 0 means GUI no longer needs to call this direct device communication EXE as indicated by device;
        /// "TotalPages" equals to 1, GUI continues the data retrieval process.
        /// </returns>
        string Execute(
             string settings);

        /// <summary>
        /// This event is used to get the data from RC to UI. UI needs to take actions when receive the event
        /// </summary>
        event DirectDeviceCommunicationEventHandler Callback;
    }
}
