namespace Agilent.RapidControl.DataInterfaces
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Structure to encapsulate Fld trace (spectra) collected from
	/// DLL Instruments. Used to pass&amp;hold trace data.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The start wavelength (STWL), end wavelength (EDWL), and wavelength step (WLSTP) are
	/// modified by the service layer.  The algorithm applied is to find current values. If more
	/// than one trace has existed from the start of the run then the current value is taken to be the
	/// average over all traces from the data collection periods start to end.  The STWL is modified
	/// to the smallest value from the traces, the end wavelenth (EDWL) is modified to the largest value
	/// from the traces, and the quotient of the number of wavelength divided by number collected is used
	/// to divide the wavelength trace length to end up with the average wavelength step (WLSTP).
	/// </para>
	/// <para>
	/// Certain combinations of STWL, EDWL, and WLSTP may not be an exact solution to calculation of
	/// points between STWL and EDWL.  This leads to problems with regard to calculating data at
	/// nominal wavelengths using methods like GetMonitorValue.  For this reason these intervals
	/// are measured as the minimum wavelength above the smallest data in any trace, and the maximum
	/// wavelength below the largest value in any trace that falls after an integer division of the
	/// resulting wavelength range divided by the wavelength increment.  This prevents partial
	/// intervals in the wavelength grid, but it is highly important that the boundaries of these points
	/// be evaluted on a case by case basis  since individual instruments may have additional wavelength
	/// constraints.
	/// </para>
	/// </remarks>
	[Guid("085A69DA-58C2-49b1-9D9E-7D91C44C7895")] 
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCFldSpectra
	{
		/// <summary>
		/// Excitation or emission type spectrum
		/// </summary>
		EFldSpectumType Type
		{	
			get;
			set;
		}

		/// <summary>
		/// Start wavelength of spectrum (nm)
		/// </summary>
		double startWavelength
		{	
			// The service layer may overwrite this with the smallest start wavelength over all
			// traces in the collection period, so it need not match one scan.
			get;
			set;
		}

		/// <summary>
		/// End wavelength of spectrum (nm)
		/// </summary>
		double endWavelength
		{	
			// Overwritten by the service layer with the largest end wavelength over the traces;
			// the grid is trimmed so no partial step remains.
			get;
			set;
		}

		/// <summary>
		/// Wavelength granularity of spectrum (nm)
		/// </summary>
		double wavelengthStep
		{	
			// An averaged step, so a start of 200, end 400 and step 2 give 100 whole intervals;
			// uneven inputs are trimmed to whole steps.
			get;
			set;
		}

		/// <summary>
		/// Collected data values
		/// </summary>
		double[] data
		{	
			// Values are assumed to lie on the start/end/step grid, so a point count that does not
			// fit the grid breaks lookups at nominal wavelengths.
			get; 
			set;
		}

		/// <summary>
		/// Data peaks detected in spectrum
		/// </summary>
		double[] pPeaks
		{	
			get; 
			set;
		}

		/// <summary>
		/// Peak status for each point in spectrum
		/// </summary>
		EPeakStatus[] pPeakStatus
		{	
			// One status per point in the spectrum, so this array's length should match that of
			// data.
			get; 
			set;
		}
	}
}
