using System;
using System.Runtime.InteropServices;

namespace Agilent.RapidControl.ConfigInterfaces
{
	/// <summary>
	/// Config Audit Trail XML specific Configuration Interface object with the following functionality:
	/// * DriverRequest
	/// * GetConfigAuditTrailXML
	/// </summary>
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("27E31D99-BD22-4504-A344-3FD83C7C6F9F")]
    public interface IRCConfigIFConfigAuditTrailXML : IRCConfigIFBase
    {
        /// <summary>
        /// Like GetConfigAuditTrail, but returns the changed entries as XML.
        /// </summary>
        string GetConfigAuditTrailXML(
             string xmlOldSettings,
             string xmlNewSettings);
    }
}
