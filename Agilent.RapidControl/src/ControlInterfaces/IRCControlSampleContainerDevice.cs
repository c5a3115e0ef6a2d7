namespace Agilent.RapidControl.ControlInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.Types;

	/// <summary>
	/// Device holding sample containers
	/// </summary>
	[Guid("C939ABA2-1315-413C-81E4-204C1848672F")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCControlSampleContainerDevice : IRCControlIFBase, IRCControlSampleContainerDeviceEvents
	{
		/// <summary>
		/// Returns the description of the sample container device
		/// </summary>
		string UploadSampleContainerDevice();

		/// <summary>
		/// Sets the sample container at the given location
		/// </summary>
		void SetSampleContainer(string containerLocationAddress, IRCSampleContainerDesciption container);

		/// <summary>
		/// Returns the description of a sample container
		/// </summary>
		string UploadSampleContainer(string containerId);

		/// <summary>
		/// Downloads the sample container definitions
		/// </summary>
		void DownloadSampleContainers(string[] definitions);
	}
}
