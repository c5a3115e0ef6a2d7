/*
 * Lists the outcomes of an EMF update: success or one of three failure reasons.
 */
namespace Agilent.Analytical.JaldeZa
{
	public enum eEMFUpdateResult
	{
		Success,
		InvalidSerialNumber,
		GCMismatch,
		LocationMismatch
	}
}
