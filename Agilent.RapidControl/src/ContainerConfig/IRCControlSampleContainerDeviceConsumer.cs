namespace Agilent.RapidControl.ContainerConfig
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Defines the interface that <c>Autosamplers</c> and other <c>Sample-Handling Modules</c> may
	/// implement that are consumers of a shared sample container device.
	/// </summary>
	[Guid("B355B3C0-069E-4866-87C9-D111A07F29F3")]  
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCSampleContainerDeviceConsumer
	{
		/// <summary>
		/// This method is called before the module should attempt to obtain and/or set its sample container device.
		/// </summary>
		void BeginConfiguration();

		/// <summary>
		/// When called, the module should assume all sample container definitions at indexes > containerDefinitions.Length 
		/// are empty slots; pending eventually being populated.
		/// </summary>
		/// <param name="containerDefinitions">An XML string description for each sample container.</param>
		void SetSampleContainers(string[] containerDefinitions);

		/// <summary>
		/// Called to notify the module that a sample container device is available.
		/// </summary>
		/// <param name="containerDevice">The XML description of the sample container device that is available.</param>
		void SetSampleContainerDevice(string containerDevice);

		/// <summary>
		/// This method is called after SetSampleContainers and SetSampleContainerDevice, if applicable, are called.
		/// At this time the module should verify the layout of the containers meet any criteria it has, and that
		/// any containers it requires to function are available.
		/// </summary>
		void EndConfiguration();
	}
}
