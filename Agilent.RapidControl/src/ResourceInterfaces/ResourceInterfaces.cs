namespace Agilent.RapidControl.ResourceInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.KeyValueIdentificationInterfaces;
	using Agilent.RapidControl.KeyValueInterfaces;

	/// <summary>
	/// Result of a resource request
	/// </summary>
	[Guid("F4D6DF9D-B4E4-4E75-AA0C-109105FFCD53")]
	[ComVisible(true)]
	public enum EResourceResult
	{
		eOK = 0,
		eUnavailable = 1,
		eUnknownID = 2,
	}

	/// <summary>
	/// Provides the resources of a driver
	/// </summary>
	[Guid("C6C8C6DB-E491-4F6F-A673-874064CF4FED")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCResourcesProvider
	{
		void GetResourceInterface(string identifier, out IRCResources resources);
	}

	/// <summary>
	/// Resources of a driver
	/// </summary>
	[Guid("8FCC1B76-F085-46FB-9A5F-621E445C9558")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCResources
	{
		IRCResourceResult ExecuteResourceAction(string resourceID, IRCKeyValueCollection inParameters, out IRCKeyValueCollection outParameters);
		IRCResourceResult CheckResource(string ID);
		bool CheckResources(string[] IDs, out IRCResourceResult[] results);
		IRCResourceResult GetResourceProperty(string ID, out IRCKeyValue value);
		bool GetResourceProperties(string[] IDs, out IRCKeyValue[] values, out IRCResourceResult[] results);
		IRCResourceResult SetResourceProperty(IRCKeyValue value);

		/// <summary>
		/// With rollbackOnUnavailableProperties, no value is set when one of them is unavailable
		/// </summary>
		bool SetResourceProperties(IRCKeyValue[] values, bool rollbackOnUnavailableProperties, out IRCResourceResult[] results);
	}

	/// <summary>
	/// Descriptions of the resources of a driver
	/// </summary>
	[Guid("B2F7EEDC-017B-4D3B-B595-14C2F8617BCC")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCResourceDescriptions
	{
		IRCKeyIdentification GetResourceDescription(string id);
		IRCKeyIdentification[] GetResourceDescriptions(string strCategory);
		IRCKeyIdentification[] GetResourceDescriptions(string[] ids);
	}

	/// <summary>
	/// Result of a resource request
	/// </summary>
	[Guid("4AB3968A-9EFE-4DBC-BEB6-ADEC09E0539A")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCResourceResult
	{
		EResourceResult ResourceResult { get; }
	}
}
