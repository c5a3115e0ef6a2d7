/*
 * Gathers the connected instrument's hardware configuration into one inventory file and starts an
 * external application, found through a registry path, with that file as its argument. Execute
 * picks the route: on a 7890B in an online session, a worker thread raises RequestResponse to ask
 * for liner data, and the launch waits until ReturnedRequestResponse stores the reply and sees the
 * m_executeTetra flag. Otherwise startTetra runs at once with whatever liner XML is already held.
 * startTetra builds entries for the GC, MSD, front and back injectors and front and back headspace
 * units, writes them to a per-serial-number XML file, then starts the process. The file also holds
 * small holder types: exception event arguments, barcode-read timer state, an id/value pair and a
 * WSDL version record.
 */
using System;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.Types;
using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.Driver
{
	/// <summary>
	/// Menu action with the fixed ID "GC.Tetra". It reports itself as always enabled and never
	/// checked, and it needs InstrumentConfiguration set before Execute if a configuration file is
	/// to be written.
	/// </summary>
	public class TetraItem : IRCGenericItemAction
	{
		private bool m_enabled;
		/// <summary>
		/// Set only through InstrumentConfiguration. While it is null, startTetra leaves fullPath
		/// empty and starts the application with no argument.
		/// </summary>
		protected Agilent.Analytical.WS7890.Client.GCContextualMethod m_gcConfig;
		/// <summary>
		/// XML of a list of LinerBarcodeData from the last GetLinerInformation response. Entry 0 is
		/// used for the front inlet and entry 1 for the back. The value is kept after a launch, so
		/// later launches that skip the request reuse it.
		/// </summary>
		protected string xmlLinerInfo;
		/// <summary>
		/// True only between raising a liner request from Execute and handling its response. Liner
		/// responses that arrive without it only refresh xmlLinerInfo and launch nothing.
		/// </summary>
		private bool m_executeTetra;
		private bool m_OnlineSession;

		#region Startup/Shutdown Code
		/// <summary>
		/// Stores the host callbacks. Both flags start false and m_gcConfig stays null until
		/// InstrumentConfiguration is assigned.
		/// </summary>
		internal TetraItem(Agilent.RapidControl.InterfaceAccess.IRCInterfaceAccessProvider interfaceAccess, RCGenericIF parent)
		{

			m_appCallback = interfaceAccess;
			m_parent = parent;
			m_executeTetra = false;
			m_OnlineSession = false;
		}
		#endregion
		#region Public Methods

		public void Execute()
		{
			// Only a 7890B in an online session asks the GC for fresh liner data first. Every
			// other case launches straight away from the calling thread.
			if (Utility.Is7890B(m_gcConfig))
			{
				if (OnlineSession == true)
				{
					// The request runs on its own thread so the caller is not held up by the event
					// handlers. The launch then happens in ReturnedRequestResponse, not here.
					System.Threading.Thread myThread = new System.Threading.Thread(new System.Threading.ThreadStart(RaiseRequestResponseEvent));
					myThread.Start();
				}
				else
				{
					startTetra();
				}
			}
			else
			{
				startTetra();
			}
		}


		/// <summary>
		/// With no RequestResponse subscriber this returns without setting the flag, so the
		/// application is not launched on this route.
		/// </summary>
		private void RaiseRequestResponseEvent()
		{
			// fire the request response event to request the liner barcoe data from
			// the GC.
			if (RequestResponse != null)
			{
				ControlRequestItem request = new ControlRequestItem();
				request.Type = ControlRequestItemType.GetLinerInformation;
				request.ParamsXml = string.Empty;

				// Set before the event is raised, so a response delivered during the handler call
				// still finds the flag and triggers the launch.
				m_executeTetra = true;
				this.RequestResponse(Agilent.Analytical.GC7890.Utility.PutToXml(request));
			}
		}

		private void startTetra()
		{
			// The default "" covers a missing value; a missing key gives null. Either way nothing
			// is launched and no message is shown.
			string executablePath = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Agilent\PartsFinder", "Path", "");
			if (!String.IsNullOrEmpty(executablePath))
			{
				try
				{
					string oldFullPath = string.Empty;
					string oldFile = string.Empty;
					string fullPath = string.Empty;

					if (m_gcConfig != null)
					{
						GasChromatograph gc = new GasChromatograph(m_gcConfig);
						IPBModelConfiguration gcIpb = gc.IPBConfiguration;

						IPBModelConfiguration msdipb = null;
						IPBModelConfiguration alsfipb = null;
						IPBModelConfiguration alsbipb = null;
						IPBModelConfiguration hspipb = null;
						IPBModelConfiguration hsbipb = null;

						// An injector gets an entry only when its Model text is non-empty; its
						// serial number comes from ManufacturingID.
						if (m_gcConfig != null && m_gcConfig.configuration != null && m_gcConfig.configuration.GCConfiguration != null &&
							m_gcConfig.configuration.GCConfiguration.Fixed != null && m_gcConfig.configuration.GCConfiguration.Fixed.ALS != null)
						{
							if (m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector != null)
							{
								ALSInjectorInfo als = m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector;
								if (!string.IsNullOrEmpty(als.Model))
								{
									alsfipb = new IPBModelConfiguration();
									alsfipb.instrumentSerialNum = als.ManufacturingID;
									alsfipb.instrumentFWVersion = als.FirmwareRev;
									alsfipb.modelName = als.Model;
								}
							}
							if (m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector != null)
							{
								ALSInjectorInfo als = m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector;
								if (!string.IsNullOrEmpty(als.Model))
								{
									alsbipb = new IPBModelConfiguration();
									alsbipb.instrumentSerialNum = als.ManufacturingID;
									alsbipb.instrumentFWVersion = als.FirmwareRev;
									alsbipb.modelName = als.Model;
								}
							}
						}
						// Each liner becomes a "Liner" part appended to the matching inlet's
						// Parts. For example, an inlet with 3 parts is grown to 4 with the liner
						// at index 3, and an inlet with null Parts gets a new one-element array.
						if (!string.IsNullOrEmpty(xmlLinerInfo))
						{
							List<LinerBarcodeData> linfo = Utility.GetFromXml<List<LinerBarcodeData>>(xmlLinerInfo);
							if (linfo != null)
							{
								foreach (IPBModelConfigurationComponentConfiguration inlet in gcIpb.ComponentConfigurations)
								{
									if (inlet.name == "FrontInlet" && linfo.Count >= 1 && linfo[0] != null && linfo[0].LinerInfo != null)
									{
										IPBModelConfigurationComponentConfigurationPart linerPart = new IPBModelConfigurationComponentConfigurationPart();
										linerPart.type = "Liner";
										linerPart.Number = linfo[0].LinerInfo.PartNumber;
										linerPart.Description = linfo[0].LinerInfo.Description;
										int origCount = 1;
										if (inlet.Parts != null)
										{
											origCount = inlet.Parts.Length + 1;
										}
										IPBModelConfigurationComponentConfigurationPart[] parts = inlet.Parts;
										// Array.Resize gives back a new array, so it must be
										// written back to inlet.Parts before the last slot is
										// filled.
										Array.Resize(ref parts, origCount);
										inlet.Parts = parts;
										inlet.Parts[origCount - 1] = linerPart;
									}
									// The back inlet needs at least two entries in the list, and a
									// null entry or null LinerInfo leaves that inlet unchanged.
									if (inlet.name == "BackInlet" && linfo.Count >= 2 && linfo[1] != null && linfo[1].LinerInfo != null)
									{
										IPBModelConfigurationComponentConfigurationPart linerPart = new IPBModelConfigurationComponentConfigurationPart();
										linerPart.type = "Liner";
										linerPart.Number = linfo[1].LinerInfo.PartNumber;
										linerPart.Description = linfo[1].LinerInfo.Description;
										int origCount = 1;
										if (inlet.Parts != null)
										{
											origCount = inlet.Parts.Length + 1;
										}
										IPBModelConfigurationComponentConfigurationPart[] parts = inlet.Parts;
										Array.Resize(ref parts, origCount);
										inlet.Parts = parts;
										inlet.Parts[origCount - 1] = linerPart;
									}
								}
							}
						}

						// The model name comes from Type when it is specified, otherwise "MSD".
						// Each of the three sub-components is listed only when its Specified flag
						// is set.
						if (m_gcConfig != null && m_gcConfig.configuration != null && m_gcConfig.configuration.MSD != null)
						{
							MSDConfiguration msd = m_gcConfig.configuration.MSD;
							msdipb = new IPBModelConfiguration();
							msdipb.instrumentSerialNum = msd.SerialNumber;

							if (msd.TypeSpecified)
							{
								msdipb.modelName = msd.Type.ToString();
							}
							else
							{
								msdipb.modelName = "MSD";
							}

							List<IPBModelConfigurationComponentConfiguration> coll = new List<IPBModelConfigurationComponentConfiguration>();

							if (msd.SourceTypeSpecified)
							{
								IPBModelConfigurationComponentConfiguration sourceConfig = new IPBModelConfigurationComponentConfiguration();
								sourceConfig.name = "SourceType";
								// A value outside the listed cases leaves Type unset, but the
								// component is still added with its name.
								switch (msd.SourceType)
								{
									case 0:
										sourceConfig.Type = "SOURCE_UNKNOWN";
										break;
									case 1:
										sourceConfig.Type = "SS_EI";
										break;
									case 2:
										sourceConfig.Type = "INERT_EI";
										break;
									case 3:
										sourceConfig.Type = "EXTRACTOR_EI";
										break;
									case 4:
										sourceConfig.Type = "CI";
										break;
								}
								coll.Add(sourceConfig);
							}

							if (msd.RoughPumpSpecified)
							{
								IPBModelConfigurationComponentConfiguration roughConfig = new IPBModelConfigurationComponentConfiguration();
								roughConfig.name = "RoughPumpType";

								switch (msd.RoughPump)
								{
									case 0:
										roughConfig.Type = "PfeifferDuo";
										break;
									case 1:
										roughConfig.Type = "Pfeiffer_Diaphram";
										break;
									case 2:
										roughConfig.Type = "Pfeiffer_Inert";
										break;
									case 3:
										roughConfig.Type = "DS42";
										break;
									case 4:
										roughConfig.Type = "DS42_INVERTER";
										break;
									case 5:
										roughConfig.Type = "IDP3";
										break;
									case 6:
										roughConfig.Type = "Edwards_RV5";
										break;
								}
								coll.Add(roughConfig);
							}

							if (msd.HighVacuumPumpSpecified)
							{
								IPBModelConfigurationComponentConfiguration hiVacConfig = new IPBModelConfigurationComponentConfiguration();
								hiVacConfig.name = "HighVacPumpType";

								switch (msd.HighVacuumPump)
								{
									case 0:
										hiVacConfig.Type = "DIFFUSION";
										break;
									case 1:
										hiVacConfig.Type = "STD_TURBO";
										break;
									case 2:
										hiVacConfig.Type = "PERFORMANCE_TURBO";
										break;
									case 3:
										hiVacConfig.Type = "Edwards_Turbo";
										break;
								}
								coll.Add(hiVacConfig);
							}

							msdipb.ComponentConfigurations = coll.ToArray();
						}

						// A headspace side is listed only when it exists and its Type is not None.
						if (m_gcConfig.configuration.Headspace != null)
						{
							if (m_gcConfig.configuration.Headspace.Front != null &&
								m_gcConfig.configuration.Headspace.Front.Type != HeadspaceType.None)
							{
								hspipb = new IPBModelConfiguration();
								FillInHSInfo(hspipb, m_gcConfig.configuration.Headspace.Front);
							}
							if (m_gcConfig.configuration.Headspace.Back != null &&
								m_gcConfig.configuration.Headspace.Back.Type != HeadspaceType.None)
							{
								hsbipb = new IPBModelConfiguration();
								FillInHSInfo(hsbipb, m_gcConfig.configuration.Headspace.Back);
							}
						}
						// Entries are added in a fixed order: GC, MSD, front injector, back
						// injector, front headspace, back headspace. Missing ones are skipped
						// without leaving a gap.
						IPBModelConfigurations gcList = new IPBModelConfigurations();
						if (gcIpb != null)
						{
							gcList.AddConfiguration(gcIpb);
						}
						if (msdipb != null)
						{
							gcList.AddConfiguration(msdipb);
						}
						if (alsfipb != null)
						{
							gcList.AddConfiguration(alsfipb);
						}
						if (alsbipb != null)
						{
							gcList.AddConfiguration(alsbipb);
						}
						if (hspipb != null)
						{
							gcList.AddConfiguration(hspipb);
						}
						if (hsbipb != null)
						{
							gcList.AddConfiguration(hsbipb);
						}

						// The folder under the common application data directory is created on
						// first use.
						oldFullPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Agilent\GC_Driver";
						if (!Directory.Exists(oldFullPath))
						{
							Directory.CreateDirectory(oldFullPath);
						}

						// The serial number in the file name gives each instrument its own file.
						oldFile = @"CurrentInstConfig" + m_gcConfig.configuration.ConnectionSettings.SerialNumber + ".xml";
						fullPath = Path.Combine(oldFullPath, oldFile);

						gcList.SerializeToFile(fullPath);
					}

					if (!string.IsNullOrEmpty(fullPath))
					{
						// The path is wrapped in quotes so that spaces in it reach the application
						// as a single argument.
						Process.Start(executablePath, "\"" + fullPath + "\"");
					}
					else
					{
						Process.Start(executablePath);
					}
				}
				catch (Exception e) when (e is System.IO.FileNotFoundException || e is System.ComponentModel.Win32Exception)
				{
					// Only file-not-found and Win32 start failures are turned into this message.
					// Any other exception from building or writing the file propagates to the
					// caller.
					MessageBox.Show("Could not locate Tetra application! Make sure it is installed properly.");
				}
			}
		}

		/// <summary>
		/// Copies one headspace unit's identity into ipb and lists its optional hardware as
		/// component entries. Absent features add nothing, so a bare unit ends up with an empty
		/// array.
		/// </summary>
		private void FillInHSInfo(IPBModelConfiguration ipb, Agilent.Analytical.WS7890.Client.HeadspaceInformation info)
		{
			ipb.instrumentSerialNum = info.SerialNumber;

			// G1888A is reported as "HS"; every other type uses its enum name.
			ipb.modelName = (info.Type == HeadspaceType.G1888A) ? "HS" : info.Type.ToString();
			ipb.instrumentFWVersion = info.FWRev;

			DateTime epoch = new DateTime(1970, 1, 1);
			// ManufacturingDate is taken as seconds after 1970-01-01. For example, 86400 gives
			// 1970-01-02, formatted as a short date in the current culture.
			ipb.instrumentDateOfManuf = epoch.AddSeconds(info.ManufacturingDate).ToShortDateString();

			List<IPBModelConfigurationComponentConfiguration> coll = new List<IPBModelConfigurationComponentConfiguration>();
			if (info.BarcodeReaderPresent)
			{
				IPBModelConfigurationComponentConfiguration barCodeConfig = new IPBModelConfigurationComponentConfiguration();
				barCodeConfig.name = "BarcodeReader";
				barCodeConfig.Type = "Ag7697BarcodeReader";
				coll.Add(barCodeConfig);
			}
			if (info.CarrierControlPresent)
			{
				IPBModelConfigurationComponentConfiguration carrierControlConfig = new IPBModelConfigurationComponentConfiguration();
				carrierControlConfig.name = "CarrierControl";
				carrierControlConfig.Type = "Ag7697CarrierControl";
				coll.Add(carrierControlConfig);
			}
			if (info.CoolingPlatePresent)
			{
				IPBModelConfigurationComponentConfiguration coolingPlateConfig = new IPBModelConfigurationComponentConfiguration();
				coolingPlateConfig.name = "CoolingPlate";
				coolingPlateConfig.Type = "Ag7697CoolingPlate";
				coll.Add(coolingPlateConfig);
			}
			// A loop volume of zero omits the entry; 1 becomes "1mL".
			if (info.LoopVolume != 0)
			{
				IPBModelConfigurationComponentConfiguration loopVolumeConfig = new IPBModelConfigurationComponentConfiguration();
				loopVolumeConfig.name = "LoopVolume";
				loopVolumeConfig.Type = info.LoopVolume.ToString() + "mL";
				coll.Add(loopVolumeConfig);
			}
			// Type 1 maps to "FusedSilica" and type 2 to "DBProSteel"; anything else becomes a
			// generic label. A non-zero diameter is appended after a comma, so type 1 with
			// diameter 5 yields "FusedSilica,5".
			if (info.TransferLineType != 0)
			{
				IPBModelConfigurationComponentConfiguration transferLineConfig = new IPBModelConfigurationComponentConfiguration();
				transferLineConfig.name = "TransferLine";
				switch (info.TransferLineType)
				{
					case 1:
						transferLineConfig.Type = "FusedSilica";
						break;
					case 2:
						transferLineConfig.Type = "DBProSteel";
						break;
					default:
						transferLineConfig.Type = "TransferLine";
						break;
				}
				if (info.TransferLineDiameter != 0)
				{
					transferLineConfig.Type = transferLineConfig.Type + "," + info.TransferLineDiameter.ToString();
				}
				coll.Add(transferLineConfig);
			}

			ipb.ComponentConfigurations = coll.ToArray();
		}
		#endregion
		#region Public Properties
		/// <summary>
		/// Chooses between the request-then-launch route and the immediate launch in Execute; it
		/// has no effect on non-7890B models.
		/// </summary>
		public bool OnlineSession
		{
			get { return m_OnlineSession; }
			set { m_OnlineSession = value; }
		}

		public string Caption
		{
			get { return i18N.Tetra_Caption; }
		}
		public string ID
		{
			get { return "GC.Tetra"; }
		}
		public string Name
		{
			get { return i18N.Tetra_MenuItemName; }
		}
		public string Description
		{
			get { return i18N.Tetra_Description; }
		}
		public bool Enabled
		{
			get { return true; }
		}

		/// <summary>
		/// Source of every configuration entry startTetra writes. Assign it before Execute; a null
		/// value still launches the application, but without a file.
		/// </summary>
		internal Agilent.Analytical.WS7890.Client.GCContextualMethod InstrumentConfiguration
		{
			get
			{
				return m_gcConfig;
			}
			set
			{
				m_gcConfig = value;
			}
		}
		#endregion
		#region IRCGenericItemStatus Implementation
		/// <summary>
		/// Status updates are ignored; nothing here depends on device state.
		/// </summary>
		public void SetDeviceStatus(string xmlStatus)
		{
		}

		public EItemCheckState CheckState
		{
			get
			{
				return EItemCheckState.Unchecked;
			}
		}

		public bool IsCheckStyleItem
		{
			get
			{
				return false;
			}
		}
		#endregion

		#region IRCGenericIFCommonEvents Members

		public event Agilent.RapidControl.GenericInterfaces.ObjectChangedEventHandler Changed;

		#endregion

		#region IRCGenericIFCommonControlEvents Members

		/// <summary>
		/// An unparsable response gives null and is dropped. Only GetLinerInformation responses are
		/// acted on, and the flag is cleared once startTetra returns so that one request causes at
		/// most one launch.
		/// </summary>
		public void ReturnedRequestResponse(string xmlResponse)
		{
			//Reads the response from the XML and stores the liner info to xmlLinerInfo
			ControlResponseItem resp = Utility.GetFromXml<ControlResponseItem>(xmlResponse);
			if (resp == null)
			{ return; }

			switch (resp.Type)
			{
				case ControlResponseItemType.GetLinerInformation:
					{
						xmlLinerInfo = resp.Response;

						if (m_executeTetra)
						{
							startTetra();
							m_executeTetra = false;
						}
						break;
					}
			}
		}


		public event DriverRequestEventHandler DriverRequest;

		public event LogEntryEventHandler LogEntry;

		public event DirectControlEventHandler DirectControl;

		/// <summary>
		/// Of the events declared here, only RequestResponse is raised in this class, carrying the
		/// XML liner request.
		/// </summary>
		public event RequestResponseEventHandler RequestResponse;

		#endregion

		#region Protected Memebers
		protected Agilent.RapidControl.InterfaceAccess.IRCInterfaceAccessProvider m_appCallback;
		protected RCGenericIF m_parent;
		#endregion
	}

	/// <summary>
	/// Carries an exception and whether it causes a disconnect. The parameterless constructor means
	/// no exception and a disconnect of true.
	/// </summary>
	public class GCAccessorExceptionEventArgs : EventArgs
	{
		private bool m_bCausesDisconnect;
		private Exception m_exc;
		public GCAccessorExceptionEventArgs() : this(null, true) { }
		public GCAccessorExceptionEventArgs(Exception exc, bool bCausesDisconnect)
		{
			m_exc = exc;
			m_bCausesDisconnect = bCausesDisconnect;
		}
		public Exception AccessorException { get { return m_exc; } }
		public bool CausesDisconnect { get { return m_bCausesDisconnect; } }
	}

	/// <summary>
	/// Class to hold information about the timer and indicating to a waiting
	/// thread that reading of the barcode(s) has finished or timed out
	/// </summary>
	public class ReadBCRTimerInfo
	{
		private bool m_bReadingStarted = false;
		private System.Threading.ManualResetEvent m_evtReadComplete;
		private System.Threading.Timer m_tmrTimerUsed;
		/// <summary>
		/// The event to signal an awaiting thread when the
		/// read has completed or the timer has elapsed
		/// </summary>
		public System.Threading.ManualResetEvent ReadCompleteEvent
		{
			get { return m_evtReadComplete; }
			set { m_evtReadComplete = value; }
		}
		/// <summary>
		/// Set or get a flag to signal that the request
		/// to read the barcode was actually sent to GC 
		/// even if the response has not been received yet.
		/// </summary>
		public bool ReadingHasStarted
		{
			get { return m_bReadingStarted; }
			set { m_bReadingStarted = value; }
		}
		/// <summary>
		/// To be able to dispose the timer on the accessor thread
		/// </summary>
		public System.Threading.Timer TimerUsed
		{
			get { return m_tmrTimerUsed; }
			set { m_tmrTimerUsed = value; }
		}
	}

	/// <summary>
	/// Pairs a string identifier with a value of any type. The parameterless constructor leaves Id
	/// null and Value at its default.
	/// </summary>
	public class IdValue<T>
	{
		public string Id { get; set; }
		public T Value { get; set; }

		public IdValue()
		{ }

		public IdValue(string id, T value)
		{
			Id = id; Value = value;
		}
	}

	/// <summary>
	/// VersionDate starts at HighestKnownWsdlVersion and IsVersionInitialized starts false until a
	/// caller sets them.
	/// </summary>
	internal class WsdlVersionInfo
	{
		private string m_strVersionDate;
		private bool m_bIsVersionInitialized;
		public string VersionDate
		{
			get { return m_strVersionDate; }
			set { m_strVersionDate = value; }
		}
		public bool IsVersionInitialized
		{
			get { return m_bIsVersionInitialized; }
			set { m_bIsVersionInitialized = value; }
		}
		public WsdlVersionInfo()
		{
			this.m_strVersionDate = GC7890.Utility.HighestKnownWsdlVersion;
		}
	}


}
