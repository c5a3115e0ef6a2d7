/*
 * Converts one injection's vial text into the location fields of a 7890 start-request sample
 * source, and mirrors it into a sample specification with barcode settings. The vial text can mean
 * a blank run, a "Tn" turret position, a negative turret number, a tray number, or a turret number
 * offset by 100 for the front inlet or 200 for the back inlet. Which reading applies depends on
 * the turret and tray limits, whether a tray is fitted and compatible, and which inlet (nLocation)
 * is asked for. Bad or out-of-range input throws, and the sample specification is cleared first on
 * every failure after the null checks.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Serialization;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.AnalyticalResults;

namespace Agilent.Analytical.GC7890.Driver
{
	public partial class GCController : Agilent.RapidControl.ResourceInterfaces.IRCResourcesProvider, Agilent.RapidControl.ResourceInterfaces.IRCResources, Agilent.RapidControl.ControlInterfaces.IRCControlRun, Agilent.RapidControl.ControlInterfaces.IRCControlBasicRunStatesEvents, Agilent.RapidControl.ControlInterfaces.IRCControlChromTraces, Agilent.RapidControl.ControlInterfaces.IRCControlDeviceControl, Agilent.RapidControl.ControlInterfaces.IRCControlDeviceStatus, Agilent.RapidControl.ControlInterfaces.IRCControlGetConfig, Agilent.RapidControl.ControlInterfaces.IRCControlHardwareItem, Agilent.RapidControl.ControlInterfaces.IRCControlMonitorTrace, Agilent.RapidControl.ControlInterfaces.IRCControlMethodUpload, Agilent.RapidControl.ControlInterfaces.IRCControlReadSampleIdentifier, Agilent.RapidControl.ControlInterfaces.IRCControlPreSequencePhase, Agilent.RapidControl.ControlInterfaces.IRCControlPostSequencePhase, Agilent.RapidControl.ControlInterfaces.IRCControlExtendRun, IDisposable, IEzspTrackedChangeEventHandler, IEzspControllerCallback, Agilent.RapidControl.DriverStorageInterfaces.IRCDriverDataEventsIF, Agilent.RapidControl.ControlInterfaces.IRCControlAutosampler, Agilent.RapidControl.SequenceInterfaces.IRCControlFullSequenceResources, Agilent.RapidControl.AutoConfigControlInterfaces.IRCSilentAutoConfig, Agilent.RapidControl.AutoConfigControlInterfaces.IRCAutoConfigControlIF, Agilent.RapidControl.AutoConfigControlInterfaces.IRCAutoConfigControlIFBaseEvents, Agilent.RapidControl.AnalyticalResults.IRCControlAnalyticalResults, Agilent.RapidControl.ControlInterfaces.IRCControlInjectionInfo, Agilent.RapidControl.ControlInterfaces.IRCControlBasicStates, Agilent.RapidControl.ControlInterfaces.IRCControlBasicStateInfoEvents, Agilent.RapidControl.ControlInterfaces.IRCControlPretreatUpload, Agilent.RapidControl.ControlInterfaces.IRCControlIFBase, Agilent.RapidControl.ControlInterfaces.IRCControlIFBaseEvents, Agilent.RapidControl.IRCIFBase, Agilent.RapidControl.ControlInterfaces.IRCControlDeviceActivityState, Agilent.RapidControl.ControlInterfaces.IRCControlIFRecoverableErrors, Agilent.RapidControl.ControlInterfaces.IRCControlIFExtendedLogInformation
	{
		#region Injection support

		// Writes its result into srss and ssThisSample rather than returning a value, so the
		// caller must pass both already created. nLocation is 0 for the front inlet and 1 for the
		// back inlet in the offset-number checks.
		private void FillInjectionInformationForLargerTray(int nLocation, IRCInjectionType injType, SampleSpecification ssThisSample, Agilent.Analytical.WS7890.Client.StartRequestSampleSource srss, bool bCompatibleWithTray, int nTurretMaxSamples, int nTrayMaxSamples, bool bTrayPresent, IRCInjectorType injector)
		{
			using (new ScopeTracer(tracer, "FillInjectionInformationForLargerTray()"))
			{
				// Each null argument is reported as a programming error and then raised as
				// ArgumentNullException before any output is written.
				if (injType == null) { ReportProgrammingError("FillInjectionInformationForLargerTray called with null injType"); throw new ArgumentNullException("injType"); }
				if (ssThisSample == null) { ReportProgrammingError("FillInjectionInformationForLargerTray called with null ssThisSample"); throw new ArgumentNullException("ssThisSample"); }
				if (srss == null) { ReportProgrammingError("FillInjectionInformationForLargerTray called with null srss"); throw new ArgumentNullException("srss"); }
				//
				if (string.IsNullOrEmpty(injType.InjectionVial))
				{
					// A null or empty vial means a blank run: the turret location is set to 0 only
					// as a placeholder, the vial is cleared, and barcode checking is turned off.
					tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "FillInjectionInformationForLargerTray: Blank run specified for this source.");
					srss.ItemElementName = Agilent.Analytical.WS7890.Client.ItemChoiceType2.TurretLocation;
					srss.Item = 0; // blank run - throw away value
					ssThisSample.Vial = string.Empty;
					ssThisSample.UseBarcode = false;
					return;
				}
				//
				if (injType.SampleID == null)
				{
					// Without a sample ID no barcode is compared, so the mismatch action is
					// irrelevant.
					ssThisSample.UseBarcode = false;
					ssThisSample.ExpectedBarcode = null; // don't care
					ssThisSample.InjectOnMismatch = false;
				}
				else
				{
					// Only the exact text "Inject" makes a barcode mismatch still inject; null or
					// any other text, including "Skip", means the sample is skipped.
					ssThisSample.UseBarcode = true;
					ssThisSample.ExpectedBarcode = injType.SampleID;
					if (injType.OnSampleIDMismatch != null && injType.OnSampleIDMismatch == "Inject")
						ssThisSample.InjectOnMismatch = true;
                    else
						ssThisSample.InjectOnMismatch = false; // "Skip"
				}
				//
				Regex re = new Regex(@"^T(\d+)$");
				// Matches only "T" followed by digits, such as "T5"; "t5" or "T 5" fall through to
				// the plain-integer parse below.
				Match m = re.Match(injType.InjectionVial);
				int vialParsed;
				if (m.Success)
				{
					// TryParse can still fail here when the digits overflow Int32, for example
					// "T99999999999".
					bool success = Int32.TryParse(m.Groups[1].Value, out vialParsed);
					if (!success)
					{
						// Barcode fields were already set above, so each failure path clears the
						// specification before throwing.
						ssThisSample.Clear();
						string msg = string.Format("FillInjectionInformationForLargerTray: in Tn vial number, failed to parse {0} as an integer.", m.Groups[1].Value);
						ReportProgrammingError(msg);
						throw new ArgumentException(msg);
					}
					// Turret numbers run from 1 to nTurretMaxSamples; with nTurretMaxSamples 16,
					// "T0" and "T17" both abort the sequence.
					if (vialParsed == 0 || vialParsed > nTurretMaxSamples)
					{
						ssThisSample.Clear();
						tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "FillInjectionInformationForLargerTray: {0} turret vial specification is out of range", new object[] { injType.InjectionVial });
						string msg = string.Format(Agilent.Analytical.GC7890.Driver.i18N.NoRunTurretLocNbrOutOfRange, injType.InjectionVial);
						throw new RCControlException(RCControlException.RCActions.LogAndAbortSequence, msg);
					}
					srss.ItemElementName = Agilent.Analytical.WS7890.Client.ItemChoiceType2.TurretLocation;
					srss.Item = vialParsed;
					ssThisSample.Vial = injType.InjectionVial;
					return;
				}
				//
				bool bSuccess = Int32.TryParse(injType.InjectionVial, out vialParsed);
				// Text that is neither "Tn" nor an integer, such as "A1", throws ArgumentException
				// rather than the sequence-aborting RCControlException.
				if (!bSuccess)
				{
					ssThisSample.Clear();
					tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "FillInjectionInformationForLargerTray: Vial \"{0}\" cannot be parsed as an integer", new object[] { injType.InjectionVial });
					throw new ArgumentException(string.Format("In FillInjectionInformationForLargerTray, the vial number for nLocation {0} in this injection is \"{1}\", which is not an integer", nLocation, injType.InjectionVial));
				}
				//
				// The following code lets the user provide 1-nTrayMaxSamples, -1 to -nTurretMaxSamples for compatibility with the classic 7890 driver.
				if (vialParsed < 0 && vialParsed >= -nTurretMaxSamples)
				{
					// For example -3 becomes turret location 3 and vial text "T3"; a number below
					// -nTurretMaxSamples reaches the final error branch. This branch does not look
					// at the tray flags.
					tracer.TraceEvent(System.Diagnostics.TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "A turret location is indicated because the vial number is negative ({0})", new object[] { vialParsed });
					srss.ItemElementName = Agilent.Analytical.WS7890.Client.ItemChoiceType2.TurretLocation;
					srss.Item = -vialParsed;
					ssThisSample.Vial = string.Format("T{0}", -vialParsed);
				}
                else if (vialParsed >= 1 && vialParsed <= nTrayMaxSamples && bCompatibleWithTray == true && bTrayPresent)
				{
					// Tray numbers are accepted only when the tray is both compatible and present;
					// otherwise a value such as 5 fails in the final branch. This test runs before
					// the 101 and 201 ranges, so it takes a number first whenever nTrayMaxSamples
					// reaches that high.
					srss.ItemElementName = Agilent.Analytical.WS7890.Client.ItemChoiceType2.TrayLocation;
					srss.Item = vialParsed;
					ssThisSample.Vial = string.Format("{0}", vialParsed);
				}
				else if (vialParsed >= 101 && vialParsed <= 100 + nTurretMaxSamples &&
					(!bCompatibleWithTray || !bTrayPresent))
				{
					// Turret samples for the front inlet are numbered from 101, so map them to a turret number
					if (nLocation != 0)  // this number is for the front inlet only
					{
						// With nLocation other than 0, a number in the 101 range is rejected even
						// though it is otherwise in range.
						ssThisSample.Clear();
						tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "FillInjectionInformationForLargerTray: Vial {0} is valid only for {1}", vialParsed, "GC_Front");
						throw new ArgumentException(string.Format("In FillInjectionInformationForLargerTray, vial number {0} is valid only for {1} source", vialParsed, "GC_Front"));
					}
					srss.ItemElementName = Agilent.Analytical.WS7890.Client.ItemChoiceType2.TurretLocation;
                    // For example 103 maps to turret location 3, stored as vial "T3".
                    srss.Item = vialParsed - 100;
					ssThisSample.Vial = string.Format("T{0}", vialParsed - 100);
				}
				else if (vialParsed >= 201 && vialParsed <= 200 + nTurretMaxSamples)
				{
					// Same as above, numbered from 201
					if (nLocation != 1)  // this number is for the back inlet only
					{
						// Unlike the 101 range, the 201 range is checked without the tray flags,
						// so 205 is accepted for the back inlet even when a tray is present.
						ssThisSample.Clear();
						tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "FillInjectionInformationForLargerTray: Vial {0} is valid only for {1}", vialParsed, "GC_Back");
						throw new ArgumentException(string.Format("In FillInjectionInformationForLargerTray, vial number {0} is valid only for {1} source", vialParsed, "GC_Back"));
					}
					srss.ItemElementName = Agilent.Analytical.WS7890.Client.ItemChoiceType2.TurretLocation;
					// For example 205 maps to turret location 5 and vial "T5".
					srss.Item = vialParsed - 200;
					ssThisSample.Vial = string.Format("T{0}", vialParsed - 200);
				}
				else
				{
					ssThisSample.Clear();
					// minNbr and maxNbr only shape the error message, showing the user the valid
					// range; 1 to 150 is used when there is no usable tray and the injector ID is
					// neither "GC_Front" nor "GC_Back".
					int minNbr = 1;
					int maxNbr = 150;
                    if (bCompatibleWithTray && bTrayPresent == true)
                       maxNbr = nTrayMaxSamples;
					else if (injector.InjectorTypeID == "GC_Front")
					{
						// Without a usable tray, the front inlet's valid range is shown as 101 to
						// 100 plus the turret size.
						minNbr = 101;
						maxNbr = 100 + nTurretMaxSamples;
					}
					else if (injector.InjectorTypeID == "GC_Back")
					{
						minNbr = 201;
						maxNbr = 200 + nTurretMaxSamples;
					}
					// The log entry records the raw number and inlet index, while the thrown
					// message gives the number and the valid range and aborts the sequence.
					tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "FillInjectionInformationForLargerTray: Vial number {0} for nLocation {1} is invalid", new object[] { vialParsed, nLocation });
					string msg = string.Format(Agilent.Analytical.GC7890.Driver.i18N.NoRunNbrOutOfRange, vialParsed, minNbr, maxNbr);
					throw new RCControlException(RCControlException.RCActions.LogAndAbortSequence, msg);
				}
			}
		}

		#endregion

	}
}
