using System.Windows.Forms;

namespace Agilent.Analytical.GC7890.Driver
{
	/// <summary>
	/// Wait Better config IF.
	/// Controls the behaviour of the WaitBetter code and the checkboxes in the Spectrum UI. 
    /// Derived from the ConfigIF and disables the UI options for WaitBetter
	/// </summary>
	public class WBConfigIF : Agilent.Analytical.GC7890.Driver.RCConfigIF
	{
		/// <summary>
		/// Adds no state. The sequence mode answer is the only member overridden here.
		/// </summary>
		public WBConfigIF()
		{
		}
		/// Define the supported online modes.
		public override void GetSequenceProcessingMode(out Agilent.RapidControl.ConfigInterfaces.ESequenceProcessModes eSupportedModes,
			out Agilent.RapidControl.ConfigInterfaces.ESequenceProcessModes eDefaultMode, 
			out bool bSupportNormalMode)
		{
			// This is the mechanism to allow the Normal mode check box.
			eSupportedModes = Agilent.RapidControl.ConfigInterfaces.ESequenceProcessModes.eNormalSequence;
			// Normal is both the only supported mode and the default, so there is nothing else to
			// select.
			eDefaultMode =Agilent.RapidControl.ConfigInterfaces.ESequenceProcessModes.eNormalSequence;
			bSupportNormalMode = false;
		}
	}
}
