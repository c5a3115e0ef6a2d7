namespace Agilent.RapidControl.DataInterfaces
{
	/// <summary>
	/// Result of a driver request
	/// </summary>
	public enum EDriverRequestReturnValue
	{
		/// <summary>
		/// Zero means success; the other values distinguish unsupported from temporarily
		/// unavailable.
		/// </summary>
		eSuccess = 0,
		eNotSupported = 1,
		eCurrentlyNotAvailable = 2,
	}
}
