namespace Agilent.RapidControl.DriverStorageInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// Driver data object that a driver hands to the host with a request; the host fills in
	/// DriverData, and the driver sets it before a store.
	/// </summary>
	[ComVisible(false)]
	public class DriverDataHelper : IRCDriverData
	{
		public string DriverData { get; set; }
	}

	/// <summary>
	/// Access mode and scope of a driver data request
	/// </summary>
	[ComVisible(false)]
	public class DriverDataOptionsHelper : IRCDriverDataOptions
	{
		public DriverDataOptionsHelper(EDriverDataMode mode, EDriverDataScope scope)
		{
			Mode = mode;
			Scope = scope;
		}

		public EDriverDataMode Mode { get; private set; }

		public EDriverDataScope Scope { get; private set; }
	}
}
