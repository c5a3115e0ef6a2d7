using System;
using System.Runtime.Serialization;

namespace Agilent.Analytical.GC7890.Driver
{
	/// <summary>
	/// Encaptulate specific runtime data-type validation problem for configuration
	/// Not necessarily an error.
	/// </summary>
	public class HardwareItemNotFoundException : System.ArgumentException
	{
		/// <summary>
		/// Derives from ArgumentException, so handlers for ArgumentException also catch this type.
		/// </summary>
		public HardwareItemNotFoundException()
		{
		}
		public HardwareItemNotFoundException(String message): base(message)
		{
		}
		public HardwareItemNotFoundException(String message, Exception innerException): base(message, innerException)
		{
		}
		/// <summary>
		/// parameter is the name of the parameter involved, as in ArgumentException.
		/// </summary>
		public HardwareItemNotFoundException(String message, String parameter) : base(message, parameter)
		{
		}

		public HardwareItemNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public HardwareItemNotFoundException(string message, string parameter, Exception innerException) : base(message, parameter, innerException)
		{
		}
		
	}// End Class

}// End Namespace
