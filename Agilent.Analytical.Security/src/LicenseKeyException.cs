/*
 * Exception types for license key failures; the base class copies the message and inner exception
 * from the exception it is given.
 */
namespace  Agilent.Analytical.Security
{
	using System;

	public class LicenseKeyException : Exception
	{
        public LicenseKeyException(Exception e) : base(e.Message, e.InnerException)
        {
        }

	}

	public class InvalidLicenseKeyException: LicenseKeyException
	{
        public InvalidLicenseKeyException(Exception e) : base(e)
        {
        }
	}
}
