/*
 * Resolves dotted hardware-item ids, already split into parts, into reads and writes against the
 * GC's live status, fixed configuration, method and remote service. Each accessor switches on one
 * or two of the parts: part 1 picks the item, and some forms use part 2 or 3 as an index,
 * component or unit. Unknown ids go to ThrowNotFound. Remote calls go through a GCAccessor built
 * around an m_gc delegate, which reports success through an out flag. The file also extends a
 * running oven program, adjusts methods for older WSDL versions, and hosts the WCF endpoint that
 * the GC calls back with events.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using SamplePrepService = Agilent.Analytical.AutomationEngine.SamplePrep;

namespace Agilent.Analytical.GC7890.Driver
{
	public partial class GCController : IRCResourcesProvider, IRCControlRun, IRCControlBasicRunStatesEvents, IRCControlChromTraces, IRCControlDeviceControl, IRCControlDeviceStatus, IRCControlGetConfig,
								IRCControlHardwareItem, IRCControlMonitorTrace, IRCControlMethodUpload, IRCControlReadSampleIdentifier, IRCControlPreSequencePhase, IRCControlPostSequencePhase,
								IRCControlExtendRun, SamplePrepService.IEzspTrackedChangeEventHandler, SamplePrepService.IEzspControllerCallback, IRCDriverDataEventsIF, IRCControlAutosampler,
									IRCControlFullSequenceResources,
								IRCSilentAutoConfig, IRCAutoConfigControlIF, IRCAutoConfigControlIFBaseEvents, 
								IRCControlAnalyticalResults, IRCControlInjectionInfo, IRCControlBasicStates,
								IRCControlBasicStateInfoEvents, IRCControlPretreatUpload,
								IDisposable
	{
		#region HW Items
		/// <summary>
		/// Reads a GC-level string item chosen by idParts[1], which is matched case-sensitively in
		/// lower case. Some cases return data, and others (stop, blankrun) trigger an action and
		/// leave value empty. Every path that reaches the end returns true.
		/// </summary>
		private bool GCHWItem(string[] idParts, out string value)
		{
			value = string.Empty;

			if (idParts.Length < 2) ThrowNotFound(idParts);
			switch (idParts[1])
			{
				case "fw":
					value = m_configLive.Fixed.FWRevision.GCApplication;
					break;
				case "sn":
					value = m_connectSettings.SerialNumber;
					break;
				case "mn":
					value = m_idInstrument.ModelID;
					break;

				case "context":
					value = Agilent.Analytical.GC7890.Utility.PutToXml(m_method);
					break;

				case "preprun":
					value = PrepRunHWItem();
					break;

				case "stop":
					AbortRun();
					break;

				case "display":
					value = ReadGCDisplay();
					break;

				case "blankrun":
					StartBlankGCRun();
					break;

				case "columncomp1":
					value = StartColumnCompRun(StartRequestSampleSourceBlankRun.ColumnComp1);
					break;

				case "columncomp2":
					value = StartColumnCompRun(StartRequestSampleSourceBlankRun.ColumnComp2);
					break;

				case "ccinfo":
					value = GetColumnCompInfoXml();
					break;

				case "mpv":
					// The position comes from idParts[2] and falls back to 0 when the text does
					// not parse.
					int position = Agilent.Analytical.GC7890.Utility.TryParseDefault(idParts[2], 0);
					value = SetMPVPosition(position);
					break;

				case "metadata":
					value = GetGCMetadataXml();
					break;

				case "cplabelsxml":
					value = GetCPLabelsXml();
					break;

				case "cplabels":
					value = RetrieveCPLabels();
					break;

				case "mfglabel":
					// The label number comes from idParts[2] and falls back to 1 when it does not
					// parse.
					int whichLabel = Agilent.Analytical.GC7890.Utility.TryParseDefault(idParts[2], 1);
					value = GetMfgLabel(whichLabel);
					break;

				case "genericop":
					// If we get here then there was GenericOp. followed by something that didn't go anywhere else
					//  Note: This is where normal Generic Op requests are expected to be serviced!!
					string request = string.Empty;
					// Rebuilds the request from parts 2 onward, joined with dots. For example, the
					// parts x, genericop, a, b, c give the request "a.b.c". Parts 0 and 1 are
					// skipped.
					for (int i = 1; i < idParts.Length; ++i)
					{
						if (1 < i)
						{
							request += idParts[i];
							if (i < idParts.Length - 1) request += ".";
						}
					}
					value = InvokeGenericOp(request);
					break;

				case "runlog":
					value = GetGCRunLog();
					break;

				case "msd":
					value = string.Empty;
					// The result has the form "Address,Type,SerialNumber". It stays empty on
					// models other than 7890B, or when GetMSDConfiguration returns null.
					if (Agilent.Analytical.GC7890.Utility.Is7890B(m_method))
					{
						MSDConfiguration msdSetup = GetMSDConfiguration();
						if (msdSetup != null)
							value = msdSetup.Address + "," + msdSetup.Type + "," + msdSetup.SerialNumber;
					}
					break;

				case "syscomminfo":
					value = string.Empty;
					if (Agilent.Analytical.GC7890.Utility.Is7890B(m_method))
					{
						// cache 1 and exactly 1 set of accesses
						MSDConfiguration msdSetup = GetMSDConfiguration();
						// Both configurations are fetched once up front, so the NIC fields and the
						// DCOMM flag below come from the same remote snapshot.
						HeadspaceConfiguration hsSetup = GetHeadspaceConfiguration();

						string gcNic = string.Empty;
						string msdNic = string.Empty;
						string hsNic = string.Empty;

						bool dcommEnabled = false;

						// get GC Nic
						if (string.IsNullOrEmpty(m_method.configuration.ConnectionSettings.ConnectionSpecification))
						{
							gcNic = string.Empty;
						}
                        else
						{
							string gcConnSig = m_method.configuration.ConnectionSettings.ConnectionSpecification;
							// The GC NIC is the text before the first colon of the connection
							// specification. A specification without a colon is used whole.
							string[] sigParts = gcConnSig.Split(':');
							gcNic = sigParts[0];
						}

						// get MSD Nic and status
						if (msdSetup != null)
						{
							msdNic = msdSetup.Address;
							// DCOMM is reported ON if the MSD or the chosen headspace has it
							// enabled, because the flags are OR-ed together.
							dcommEnabled |= msdSetup.DCOMMEnabled;
						}

						// get Headspace Nic and status
						if (hsSetup != null)
						{
							// get appropriate headspace configuration object
							if (hsSetup.Front != null && (hsSetup.Front.Type != HeadspaceType.None))
							{
								hsNic = hsSetup.Front.Address;
								dcommEnabled |= hsSetup.Front.DCOMMEnabled;
							}
							else if (hsSetup.Back != null && (hsSetup.Back.Type != HeadspaceType.None))
							{
								hsNic = hsSetup.Back.Address;
								dcommEnabled |= hsSetup.Back.DCOMMEnabled;
							}
						}

						// Produces "ON|OFF,gcNic,msdNic,hsNic", the same four-field layout that
						// the string SetGCHWItem overload parses for syscomminfo. A missing device
						// leaves its field empty.
						value =
							(dcommEnabled ? "ON" : "OFF") + "," +
							gcNic + "," +
							msdNic + "," +
							hsNic;
					}
					break;

				case "mode":
					// Falls back to Unknown until a status with an instrument mode has been
					// received.
					if (m_status != null && m_status.InstrumentMode != null)
					{
						value = m_status.InstrumentMode.InstrumentMode.ToString();
					}
					else
					{
						value = InstrumentModeType.Unknown.ToString();
					}
					break;

				case "owner":
					value = m_owner;
					break;

				default:
					ThrowNotFound(idParts);
					break;
			}
			return true;
		}

		/// <summary>
		/// Fetches the MSD settings from the GC, passing the WSDL version date. It returns null on
		/// models other than 7890B, when the call yields nothing, when the address is empty, or
		/// when the address and serial number equal the exact pair tested below. Callers treat null
		/// as "no MSD configured".
		/// </summary>
		private MSDConfiguration GetMSDConfiguration()
		{
			if (!Agilent.Analytical.GC7890.Utility.Is7890B(m_method)) return null;

			GCAccessor<object, MSDConfiguration> msdSwap = new GCAccessor<object, MSDConfiguration>(m_gc.GetMSD, m_gc, OnAccessorException);
			bool ok;
			MSDConfiguration retval = msdSwap.AccessGC(m_wviWsdl.VersionDate, "GetMSD", out ok);
			if (retval == null || string.IsNullOrEmpty(retval.Address) || 
				(string.Equals(retval.Address, "192.168.1.10") && string.Equals(retval.SerialNumber, "US00000000")))
			{
				return null;
			}
			return retval;
		}

		/// <summary>
		/// Summarises tripped EMF entries as 0 for none, 1 for at least one warning, and 2 for any
		/// failure. A failure sets 2 no matter where it appears in the list. A warning only raises
		/// 0 to 1, so it never lowers an earlier 2. The result is 0 when there is no status or the
		/// model check fails.
		/// </summary>
		private int getTrippedEMFStatus()
		{
			int emfStatus = 0;
			if ((m_status == null) || (m_status.TrippedEMFs == null))
			{
				return emfStatus;
			}

			if (!Agilent.Analytical.GC7890.Utility.IsGCModelNumber(Agilent.Analytical.GC7890.Utility.GC78SeriesModelNumber.GCModelMSD)) return emfStatus;

			foreach (TrippedEMF temf in m_status.TrippedEMFs)
			{
				switch (temf.ThresholdType)
				{
				case _ThresholdType.FailureThreshold:
							emfStatus = 2;
							break;
				case _ThresholdType.WarningThreshold:
							if (emfStatus < 1) emfStatus = 1;
							break;
				}
			}

			return emfStatus;
		}

		/// <summary>
		/// Pushes an MSD configuration to the GC on 7890B only. The success flag from the accessor
		/// is not passed back to the caller.
		/// </summary>
		private void SetMSDConfiguration(MSDConfiguration msd)
		{
			if (!Agilent.Analytical.GC7890.Utility.Is7890B(m_method)) return;

			GCAccessor<MSDConfiguration, object> msdSwap = new GCAccessor<MSDConfiguration, object>(m_gc.SetMSD, m_gc, OnAccessorException);
			bool ok;
			msdSwap.AccessGC(msd, "SetMSD", out ok);
		}

		/// <summary>
		/// Numeric setter: the id must have exactly two parts. hostready treats any non-zero value
		/// as true. extendrun passes the value as minutes to ExtendCurrentRun and returns its
		/// result.
		/// </summary>
		private bool SetGCHWItem(string[] idParts, double value)
		{
			if (idParts.Length != 2) ThrowNotFound(idParts);
			switch (idParts[1])
			{
				case "hostready":
					return HostReadyHWItem(value != 0);

				case "extendrun":
					return ExtendCurrentRun(value);
				default:
					ThrowNotFound(idParts);
					break;
			}
			return true;
		}
		/// <summary>
		/// Integer setter for two-part ids. sleep, msdvent and msdshutdown accept only 0 or 1, and
		/// any other value goes to ThrowNotFound. For the MSD items, 1 maps to true and 0 to false.
		/// </summary>
		private bool SetGCHWItem(string[] idParts, int value)
		{
			if (idParts.Length != 2) ThrowNotFound(idParts);
			switch (idParts[1])
			{
				case "hostready":
					return HostReadyHWItem(value != 0);
				case "sleep":
					switch (value)
					{
						case 0:
							WakeUp(true);
							break;
						case 1:
							Sleep();
							break;
						default:
							ThrowNotFound(idParts);
							break;
					}
					break;

				case "msdvent":
					switch (value)
					{
						case 0:
						case 1:
							MSDVent(value == 1);
							break;
						default:
							ThrowNotFound(idParts);
							break;
					}
					break;

				case "msdshutdown":
					switch (value)
					{
						case 0:
						case 1:
							MSDShutdown(value == 1);
							break;
						default:
							ThrowNotFound(idParts);
							break;
					}
					break;


				default:
					ThrowNotFound(idParts);
					break;
			}
			return true;
		}

		/// <summary>
		/// The guards run in order: the MSS status must exist, the station must report itself
		/// present, the id must have four parts, and the last part must be "actual".
		/// </summary>
		private bool MSSHWItem(string[] idParts, out double value)
		{
			// valid string forms are: mss.<name>.t.actual
			//  where name may be: tube, xferline, valvebox, 
			//  or 
			//  mss.sampling.f.actual

			value = double.MinValue;

			if (m_status.MSS == null) ThrowNotFound(idParts);
			if (m_status.MSS != null && !m_status.MSS.MiniSampleStationPresent) ThrowNotFound(idParts);
			if (idParts.Length != 4) ThrowNotFound(idParts);

			if (idParts[3] != "actual") ThrowNotFound(idParts);
			if (idParts[2] == "t")
			{
				switch (idParts[1])
				{

					case "tube":
						value = m_status.MSS.TubeTemp;
						break;

					case "xferline":
						value = m_status.MSS.XferLineTemp;
						break;

					case "valvebox":
						value = m_status.MSS.ValveBoxTemp;
						break;

					default:
						ThrowNotFound(idParts);
						break;
				}
			}
			else if (idParts[2] == "f" && idParts[1] == "sampling")
			{
				value = m_status.MSS.SamplingFlow;
			}

			return true;
		}
		/// <summary>
		/// Reads identity strings from the fixed MSS configuration rather than live status, so it
		/// works whenever that configuration block exists.
		/// </summary>
		private bool MSSHWItem(string[] idParts, out string value)
		{
			value = string.Empty;

			if (idParts.Length < 2) ThrowNotFound(idParts);
			if (m_configLive.Fixed.MSS == null) ThrowNotFound(idParts);

			switch (idParts[1])
			{
				case "fw":
					value = m_configLive.Fixed.MSS.FirmwareRev;
					break;

				case "mn":
					value = m_configLive.Fixed.MSS.Model;
					break;
				case "mfgid":
					value =m_configLive.Fixed.MSS.ManufacturingID;
					break;
				default:
					ThrowNotFound(idParts);
					break;
			}
			return true;
		}

		/// <summary>
		/// A multidimensional array enumerates in row-major order, so Cast&lt;string&gt; flattens
		/// the log row by row and puts each cell on its own line. A null log yields an empty
		/// string.
		/// </summary>
		private string GetGCRunLog()
		{
			string[,] values = GetRunLog();
			if (values == null)
				return string.Empty;

			return string.Join(Environment.NewLine, values.Cast<string>().ToArray());
		}

		/// <summary>
		/// Lengthens the current run by adding minutes to the final hold of the oven program and
		/// sending the edited method to the GC. Negative requests, and any call when the run state
		/// is not Running, return false without contacting the GC.
		/// </summary>
		private bool ExtendCurrentRun(double extendMinutes)
		{
			if (extendMinutes < 0)
				return false;

			if (m_stateDriverContained.RunState != RunState.Running)
				return false;

			// The request is added to the total already applied, because each call resends the
			// unextended ramp plus the whole accumulated extension. For example, if 2 minutes were
			// applied earlier and 3 are requested now, 5 minutes are added to the original hold.
			extendMinutes += m_totalRunExtendMinutes;

			// Get old settings
			RampControl oldOvenSetpoints = m_method.method.GC.Oven.Setpoints.Temperature;
			// The cap is measured against the stored, unextended ramp, so the extended total can
			// never push the program past MaxRunTime. If the ramp totals 40 minutes, the extension
			// is limited to MaxRunTime minus 40.
			double methodCompleteTime = Agilent.Analytical.GC7890.Utility.TotalRampTime(oldOvenSetpoints);
						
			// Ensure we don't go over the maximum allowed
			extendMinutes = Math.Min(extendMinutes, Agilent.Analytical.GC7890.Utility.MaxRunTime - methodCompleteTime);

			// Clone old settings
			string cloneText = Agilent.Analytical.GC7890.Utility.PutToXml(oldOvenSetpoints);
			// An XML round trip produces an independent copy. Editing the copy leaves the original
			// setpoints intact, so they can be put back after the upload.
			RampControl ovenSetpoints = Agilent.Analytical.GC7890.Utility.GetFromXml<RampControl>(cloneText);
			
			// Extend Run Time
			m_method.method.GC.Oven.Setpoints.Temperature = ovenSetpoints;

			// With no ramp steps, the extension goes on the initial hold. Otherwise it goes on the
			// last step's hold, which stretches the end of the program.
			if (Agilent.Analytical.GC7890.Utility.IsNullOrEmpty(ovenSetpoints.Ramp))
				ovenSetpoints.InitialHoldTime += extendMinutes;
			else
				ovenSetpoints.Ramp[ovenSetpoints.Ramp.Length - 1].HoldTime += extendMinutes;

			CleanMethodForWSDL(m_method.method, m_wviWsdl);

			// Update Run Method
			GCAccessor<Method, object> setMethodAccessor = new GCAccessor<Method, object>(m_gc.SetMethod, m_gc, OnAccessorException);
			bool isSucceeded;
			setMethodAccessor.AccessGC(m_method.method, "SetMethod", out isSucceeded);

			// Restore Old Settings
			m_method.method.GC.Oven.Setpoints.Temperature = oldOvenSetpoints;

			if (isSucceeded)
			{
				string message = string.Format(Driver.i18N.ExtendMessage, m_totalRunExtendMinutes, extendMinutes);

				MakeEventLogEntry(null, EventLogEntryType.Information, message);

				// Log to Instrument Log
				Fire_LogError(ExtendedLogEventArg.LogCategory.Information, ExtendedLogEventArg.Action.None, message);

				// The total is updated only after a successful upload, so a failed call leaves the
				// previous extension as the base.
				m_totalRunExtendMinutes = extendMinutes;
			}
			else
			{
				ReportProgrammingError(Driver.i18N.ExtendError);
			}

			return isSucceeded;
		}

		/// <summary>
		/// Wraps a bare version date in a WsdlVersionInfo marked as initialised and delegates to
		/// the overload below.
		/// </summary>
		internal static void CleanMethodForWSDL(Method method, string wsdlVersion)
		{
			WsdlVersionInfo builder = new WsdlVersionInfo();
			builder.IsVersionInitialized = true;
			builder.VersionDate = wsdlVersion;
			CleanMethodForWSDL(method, builder);
		}

		/// <summary>
		/// For WSDL versions without the INLET_SLEEP feature, changes every inlet whose operation
		/// mode is "together" to "on", in place on the given method. Null parts of the method tree
		/// are skipped, and nothing changes when the feature is supported.
		/// </summary>
		internal static void CleanMethodForWSDL(Method method, WsdlVersionInfo WsdlVersion)
		{
			// In WSDLVersion 2013-04-12 we added INLET_SLEEP feature.  Prior to this both we supported
			// an inlet sleep feature, but we did not have this feature id.  We also supported an inlet
			// mode with value of "6", but we did not plan on supporting this.  Instead we supported setting
			// inlet sleep via GenericOp (AST.inletmode.set.6).
			if (!IsWSDLFeatureSupported("INLET_SLEEP", "2013-04-12", WsdlVersion))
			{
				if (method == null) return;
				if (method.GC == null) return;
				if (method.GC.Inlet == null) return;

				foreach (InletMethod inlet in method.GC.Inlet)
				{
					if (inlet == null) continue;
					if (inlet.Setpoints == null) continue;
					if (inlet.Setpoints.Operation == null) continue;

					if(inlet.Setpoints.Operation.Mode == InletMethodSetpointsOperationMode.together)
						inlet.Setpoints.Operation.Mode = InletMethodSetpointsOperationMode.on;
				}
			}
		}

		/// <summary>
		/// String setter. It needs at least two parts. display returns the result of the write, and
		/// the other handled cases return true.
		/// </summary>
		private bool SetGCHWItem(string[] idParts, string value)
		{
			if (idParts.Length < 2) ThrowNotFound(idParts);

			switch (idParts[1])
			{
				case "barcode":
					// Held under m_objLock because other members of the controller read the
					// barcode under the same lock.
					lock (m_objLock)
					{
						m_fauxBarcode = value;
					}
					break;

				case "display":
					return WriteGCDisplay(value);

				case "cplabels":
					// The supplied value is not used here; this case only triggers
					// PersistCPLabels.
					PersistCPLabels();
					break;

				case "mfglabel":
					// The label number comes from idParts[2] and defaults to 1 when it does not
					// parse.
					int whichLabel = Agilent.Analytical.GC7890.Utility.TryParseDefault(idParts[2], 1);
					SetMfgLabel(whichLabel, value);
					break;

				case "msd":
					// Expects "Address,Type[,SerialNumber]". Fewer than two fields changes
					// nothing. Enum.Parse throws if the type text does not name an MSDType member.
					string[] msdparts = value.Split(',');
					MSDConfiguration newMSD = new MSDConfiguration();
					if (msdparts.Length > 1)
					{
						newMSD.Address = msdparts[0];
						newMSD.Type = (MSDType)Enum.Parse(typeof(MSDType), msdparts[1]);
						if (msdparts.Length > 2) newMSD.SerialNumber = msdparts[2];
						SetMSDConfiguration(newMSD);
					}
					break;

				case "syscomminfo":
					if (Agilent.Analytical.GC7890.Utility.Is7890B(m_method))
					{
						// 4 parts and exactly 4 parts
						string[] parts = value.Split(',');
						// Only the four-field form produced by the syscomminfo getter is accepted.
						// Any other count returns true without changing anything.
						if (parts.Length != 4) return true;

						// Only "on", in any letter case, enables DCOMM. Any other text disables it
						// on the devices that are updated.
						bool dcommEnabled = parts[0].Equals("on", StringComparison.InvariantCultureIgnoreCase);
						string msdNic = parts[2];
						string hsNic = parts[3];

						// MSD first
						MSDConfiguration msdSetup = GetMSDConfiguration();
						// The MSD is updated only when one is configured and a non-empty NIC was
						// supplied. The current settings are fetched first, so the other fields
						// are written back unchanged.
						if (msdSetup != null && !string.IsNullOrEmpty(msdNic))
						{
							msdSetup.Address = msdNic;
							msdSetup.DCOMMEnabled = dcommEnabled;
							msdSetup.DCOMMEnabledSpecified = true;
							SetMSDConfiguration(msdSetup);
						}

						// Headspace second
						HeadspaceConfiguration hsSetup = GetHeadspaceConfiguration();
						if (hsSetup != null && !string.IsNullOrEmpty(hsNic))
						{
							// The same front-before-back choice as the getter, so a round trip
							// writes back to the unit it was read from.
							if (hsSetup.Front != null && (hsSetup.Front.Type != HeadspaceType.None))
							{
								hsSetup.Front.Address = hsNic;
								hsSetup.Front.DCOMMEnabled = dcommEnabled;
							}
							else if (hsSetup.Back != null && (hsSetup.Back.Type != HeadspaceType.None))
							{
								hsSetup.Back.Address = hsNic;
								hsSetup.Back.DCOMMEnabled = dcommEnabled;
							}
							SetHeadspaceConfiguration(hsSetup);
						}
					}
					break;

				default:
					ThrowNotFound(idParts);
					break;
			}
			return true;
		}


		/// <summary>
		/// Double form of the ALS query. A component that is absent reports capacity 0, and an
		/// unknown component name under capacity yields double.MinValue instead of going to
		/// ThrowNotFound.
		/// </summary>
		private bool ALSHWItem(string[] idParts, out double value)
		{
			// valid forms are:  als.[fr|bk|tray].capacity, als.[fr|bk|bcr|tray].present, or als.trayparked
			value = 0;
			if (idParts.Length != 3)
			{
				if (idParts.Length == 2 && ("trayparked" == idParts[1]))
				{
					//  We return -1 if value is false but still specified, 0 if the tag was supressed in the Status (which it is if the instrument driver can't parge it)
					//  or 1 if we do have the value.
					if (!m_status.ALS.TrayParkedSpecified) value = 0; else if (!m_status.ALS.TrayParked) value = -1; else value = 1;
				}
				else
					ThrowNotFound(idParts);
			}
			else
			{
				switch (idParts[2])
				{
					case "present":
						bool iPresent;
						switch (idParts[1])
						{
							case "fr": iPresent = m_status.ALS.FrontInjectorPresent; break;
							case "bk": iPresent = m_status.ALS.BackInjectorPresent; break;
							case "bcr": iPresent = m_status.ALS.BCRPresent; break;
							case "tray": iPresent = m_status.ALS.TrayPresent; break;
							// An unrecognised component under present reports whether either
							// injector is present.
							default: iPresent = m_status.ALS.FrontInjectorPresent || m_status.ALS.BackInjectorPresent; break;
						}
						value = iPresent ? 1 : 0;
						break;

					case "capacity":
						value = 0;
						switch (idParts[1])
						{
							case "fr": if (m_status.ALS.FrontInjectorPresent) value = m_configLive.Fixed.ALS.FrontInjector.TurretMaxSamples; break;
							case "bk": if (m_status.ALS.BackInjectorPresent) value = m_configLive.Fixed.ALS.BackInjector.TurretMaxSamples; break;
							case "tray": if (m_status.ALS.TrayPresent) value = m_configLive.Fixed.ALS.Tray.Positions; break;
							default: value = double.MinValue; break;//notfound
						}
						break;

					default:
						ThrowNotFound(idParts);
						break;
				}
			}
			return true;
		}
		/// <summary>
		/// Integer twin of the double overload with the same rules. The not-found sentinel here is
		/// int.MinValue.
		/// </summary>
		private bool ALSHWItem(string[] idParts, out int value)
		{
			// valid forms are: als.[fr|bk|tray].capacity, als.[fr|bk|bcr|tray].present, or als.trayparked
			value = int.MinValue;
			if (idParts.Length != 3)
			{
				if (idParts.Length == 2 && ("trayparked" == idParts[1]))
				{
					//  We return -1 if value is false but still specified, 0 if the tag was supressed in the Status (which it is if the instrument driver can't parge it)
					//  or 1 if we do have the value.
					if (!m_status.ALS.TrayParkedSpecified) value = 0; else if (!m_status.ALS.TrayParked) value = -1; else value = 1;
				}
				else
					ThrowNotFound(idParts);
			}
			else
			{
				switch (idParts[2])
				{
					case "present":
						bool iPresent;
						switch (idParts[1])
						{
							case "fr": iPresent = m_status.ALS.FrontInjectorPresent; break;
							case "bk": iPresent = m_status.ALS.BackInjectorPresent; break;
							case "bcr": iPresent = m_status.ALS.BCRPresent; break;
							case "tray": iPresent = m_status.ALS.TrayPresent; break;
							default: iPresent = m_status.ALS.FrontInjectorPresent || m_status.ALS.BackInjectorPresent; break;
						}
						value = iPresent ? 1 : 0;
						break;

					case "capacity":
						value = 0;
						switch (idParts[1])
						{
							case "fr": if (m_status.ALS.FrontInjectorPresent) value = m_configLive.Fixed.ALS.FrontInjector.TurretMaxSamples; break;
							case "bk": if (m_status.ALS.BackInjectorPresent) value = m_configLive.Fixed.ALS.BackInjector.TurretMaxSamples; break;
							case "tray": if (m_status.ALS.TrayPresent) value = m_configLive.Fixed.ALS.Tray.Positions; break;
							default: value = int.MinValue; break;//notfound
						}
						break;

					default:
						ThrowNotFound(idParts);
						break;
				}
			}
			return true;
		}
		/// <summary>
		/// Needs exactly three parts. Model text stays empty when the component is absent. The
		/// controller is checked through the fixed configuration, while the injectors and tray are
		/// checked through live status.
		/// </summary>
		private bool ALSHWItem(string[] idParts, out string value)
		{
			value = string.Empty;
			if (idParts.Length != 3) ThrowNotFound(idParts);

			switch (idParts[2])
			{
				case "model":
					switch (idParts[1])
					{
						case "fr":
							if (m_status.ALS.FrontInjectorPresent) value = m_configLive.Fixed.ALS.FrontInjector.Model;
							break;

						case "bk":
							if (m_status.ALS.BackInjectorPresent) value = m_configLive.Fixed.ALS.BackInjector.Model;
							break;

						case "tray":
							if (m_status.ALS.TrayPresent) value = m_configLive.Fixed.ALS.Tray.Model;
							break;

						case "ctl":
							if (m_configLive.Fixed.ALS.Controller.Present) value = m_configLive.Fixed.ALS.Controller.Model;
							break;

						default:
							ThrowNotFound(idParts);
							break;
					}
					break;
				case "returnall":
					// Without a tray, a localised explanatory message is returned as the value
					// instead of running the return-all operation.
					if (m_status.ALS.TrayPresent)
					{
						value = DoAlsReturnAll();
					}
					else
					{
						value = string.Format(Driver.i18N.Pretreat_NoTray, "'Als.ReturnAll'");
					}
					break;
				default:
					ThrowNotFound(idParts);
					break;
			}
			return true;
		}
		#endregion

		#region Event Hosting Stuff
		#region IRCDriverDataEventsIF events
		/// <summary>
		/// Event: Requests driver to send data to the instrument driver.
		/// </summary>
		/// <remarks>
		/// This event can only happen during a run with an uploaded auxiliary method.
		/// This must be non-blocking.
		/// </remarks>
		public event RequestDriverDataEventHandler RequestDriverData
		{
			add
			{
				// Changes to the handler list are serialised on m_objLock, which is also the lock
				// the event hosting code below uses.
				lock (m_objLock)
				{
					m_requestDriverData += value;
				}
			}
			remove
			{
				lock (m_objLock)
				{
					m_requestDriverData -= value;
				}
			}
		}
		#endregion
		/// <summary>
		/// Starts a local WCF service and asks the GC to call it with events. Nothing happens when
		/// s_eventing is 0. Any existing host is stopped first, so repeated calls never leave two
		/// hosts open.
		/// </summary>
		private void StartEventHosting()
		{
			if (s_eventing == 0) return;
			bool eventingOK = false;
			try
			{
				StopEventHosting();
				// The address is the local IP used to reach the remote GC, so the GC can call back
				// on it. A free port is picked for each start.
				UriBuilder builder = new UriBuilder(NetworkUtilities.GetLocalIPAddress(m_endptRemoteGC).ToString());
				builder.Port = NetworkUtilities.GetAvailablePort();
				builder.Path = "Agilent/Analytical/GC7890/Driver";

				string serviceHostEndpointUri = string.Empty;
				lock (m_objLock)
				{
					// WCF creates GCEventHost instances from the type, so a static field is how
					// those instances reach this controller. It is set before Open so incoming
					// calls can find it.
					GCEventHost.controller = this;
					m_serviceHost = new ServiceHost(typeof(GCEventHost), new Uri[] { builder.Uri });
					BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.None);
					binding.ProxyAddress = null;
					binding.CloseTimeout = binding.OpenTimeout = binding.SendTimeout = new TimeSpan(0, 1, 0);
					binding.ReceiveTimeout = new TimeSpan(0, 10, 0);	// hack up the time out a little bit - we know that these events don't happen often
					binding.Name = "EventBasicHttpBinding_7890";
					ServiceEndpoint endpoint = m_serviceHost.AddServiceEndpoint(typeof(IGCEvent), binding, "GCController/GCEventHost");
					m_serviceHost.Open();
					serviceHostEndpointUri = endpoint.Address.ToString();
				}

				// Failures in this call go to the non-fatal exception handler. Success is judged
				// only by the out flag.
				GCAccessor<string, int> subscribeToEvent = new GCAccessor<string, int>(m_gc.SubscribeToEvents, m_gc, OnNonFatalAccessorException);
				subscribeToEvent.AccessGC(serviceHostEndpointUri, "SubscribeToEvents", out eventingOK);

				// Any exception, including this one, is swallowed by the empty catch. The finally
				// block then tears the host down, so the controller ends up either fully
				// subscribed or with no host.
				if (!eventingOK)
					throw new InvalidOperationException("Failed to Subscribe to GC Event Stream");
			}
			catch (Exception)
			{
			}
			finally
			{
				if (!eventingOK)
					StopEventHosting();
			}
		}

		/// <summary>
		/// Closes the host only if it is open, then clears both the host and the static
		/// back-reference so later callbacks find no controller.
		/// </summary>
		private void StopEventHosting()
		{
			lock (m_objLock)
			{
				if (m_serviceHost != null)
				{
					if (m_serviceHost.State == CommunicationState.Opened) m_serviceHost.Close();
					m_serviceHost = null;
					GCEventHost.controller = null;		// Note lock is to protect against stopping a service host after AEP has died - which occasionally happens
				}
			}
		}
		#endregion

	}
}
