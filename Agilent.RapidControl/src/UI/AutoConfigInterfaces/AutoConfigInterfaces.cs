namespace Agilent.RapidControl.UI.AutoConfigInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.DataInterfaces;

	/// <summary>
	/// Control in which the user enters what auto-configuration needs
	/// </summary>
	[Guid("64C1E594-FF33-4D53-B7B7-734833F841C2")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCUIAutoConfig
	{
		bool ValidateAutoConfigInfo();
		void GetAutoConfigInfo(out string xmlAutoConfigInfo);
		void GetConnectionInfo(out IRCConnectionInfo connectionInfo);
		void ShowHelp();
	}
}
