/*
 * Resolves textual hardware-item identifiers into readings from the live status snapshot m_status
 * and the live configuration m_configLive, and writes individual driver settings through the
 * driver-data request, store and unlock callbacks. An identifier is lowercased and split on
 * IdDelimiter, and its first part picks a component reader such as oven, inlet, detector, column
 * or valve; the overload chosen by the out type (string, double or int) decides which components
 * can answer. The component readers reject an identifier by calling ThrowNotFound, which always
 * throws. The dispatchers take m_objLock around the component switch and turn ArgumentException,
 * NullReferenceException and IndexOutOfRangeException into a false return. Every dispatcher
 * presets its out value (empty string, double.MinValue or int.MinValue) so that a failed read
 * still hands back a defined value.
 */
namespace Agilent.Analytical.GC7890.Driver {
    using System;
    using System.Globalization;
    using System.ServiceModel;
    using System.Text;
    using System.Web.Services.Protocols;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    using Microsoft.Win32;

	using Agilent.RapidControl.Types;

	using Agilent.RapidControl.ControlInterfaces;
	using Agilent.RapidControl.DataInterfaces;
	using Agilent.RapidControl.DriverStorageInterfaces;
	using Agilent.RapidControl.ResourceInterfaces;
	using Agilent.RapidControl.SequenceInterfaces;
    using Agilent.RapidControl.AutoConfigControlInterfaces;

	using Agilent.Analytical.WS7890.Client;
	using Agilent.Analytical.GC7890.GCModel;
	using Agilent.Analytical.GC7890.Editors;


using Agilent.Analytical.AutomationEngine.SamplePrep;
	using Agilent.RapidControl.AnalyticalResults;
	
    public partial class GCController : 
        IRCResourcesProvider,
        IRCControlRun,
        IRCControlBasicRunStatesEvents,
        IRCControlChromTraces,
        IRCControlDeviceControl,
        IRCControlDeviceStatus,
        IRCControlGetConfig,
        IRCControlHardwareItem,
        IRCControlMonitorTrace,
        IRCControlMethodUpload,
        IRCControlReadSampleIdentifier,
        IRCControlPreSequencePhase,
        IRCControlPostSequencePhase,
        IRCControlExtendRun,
        Agilent.Analytical.AutomationEngine.SamplePrep.IEzspTrackedChangeEventHandler,
        Agilent.Analytical.AutomationEngine.SamplePrep.IEzspControllerCallback,
        IRCDriverDataEventsIF,
        IRCControlAutosampler,
        IRCControlFullSequenceResources,
        IRCSilentAutoConfig,
        IRCAutoConfigControlIF,
        IRCControlAnalyticalResults,
        IRCControlInjectionInfo,
        IRCControlBasicStates,
        IRCControlBasicStateInfoEvents,
        IRCControlPretreatUpload,
        IRCControlDeviceActivityState,
        IRCControlIFRecoverableErrors,
        IRCControlIFExtendedLogInformation
    {
        #region Write Values
        /// <summary>
        /// A function that simplifies calls to write the various values of the driver's settings.
        /// This function handles all the acquiring and unlocking of RC driver data objects.
        /// </summary>
        /// <param name="key">The string key that identifies the data value to read. See
        /// drivervalue-keys.txt in the IF docs.</param>
        /// <param name="value">The value to write.</param>
        protected void WriteValue(string key, string value)
        {
            // The helper objects are placeholders that OnRequestDriverData replaces or fills
            // through ref; tag starts at -1 and receives the value that the store and unlock calls
            // must echo back.
            IRCDriverData driverData = new DriverDataHelper();
            IRCDriverDataOptions driverDataOptions = new DriverDataOptionsHelper(EDriverDataMode.ReadWrite,
                                                                                 EDriverDataScope.UserLocal);
            int tag = -1;

            // The order matters: the request supplies driverData and tag, the store writes the new
            // text under that tag, and the unlock releases the entry that the request acquired,
            // all with the same read-write, user-local options.
            OnRequestDriverData(key, driverDataOptions, ref driverData, ref tag);
            driverData.DriverData = value;
            OnStoreDriverData(key, driverDataOptions, driverData, tag);
            OnUnlockDriverData(key, driverDataOptions, tag);
        }
        #endregion Write Values
        
#region Read By ID
        /// <summary>
        /// Splits a list of identifiers on ListDelimiter and returns null for null input;
        /// String.Split keeps empty entries, so two adjacent delimiters produce an empty identifier
        /// that later fails as not found.
        /// </summary>
        private string[] ParseHWList(String idList)
        {
            if (idList == null)
            {
                return null;
            }
            string[] hwItemList = idList.Split(ListDelimiter);
            return hwItemList;
        }
        /// <summary>
        /// Lowercasing here lets every reader compare against lowercase literals, so
        /// "Inlet.FR.P.Actual" becomes inlet, fr, p, actual. A null id throws
        /// NullReferenceException at this call, and the calling dispatcher catches it.
        /// </summary>
        private string[] ParseHWItemId(String id)
        {
            // Convert ID/Part to Lower Case, put them into an array
            string[] idParts = id.ToLower().Split(IdDelimiter);           
            return idParts;
        }

        /// <summary>
        /// Joins the already-lowercased parts back with the first IdDelimiter character, so the
        /// exception carries a normalised form of the id rather than the caller's exact text.
        /// </summary>
        private void ThrowNotFound(string[] HWItemId)
        {
            throw new HardwareItemNotFoundException("HW Item is not supported", String.Join(IdDelimiter[0].ToString(), HWItemId));
        }
        /// <summary>
        /// Both ThrowNotFound overloads always throw, so code after a call to them runs only when
        /// the check passed; this is why each reader presets its out value before validating.
        /// </summary>
        private void ThrowNotFound(string HWItemId)
        {
            throw new HardwareItemNotFoundException("HW Item is not supported", HWItemId);
        }

        /// <summary>
        /// String-valued read: it handles list ids, the interactive column-compensation id and
        /// barcode reads itself, then dispatches gc, column, als, mss and det to their string
        /// readers under m_objLock. Errors caught here are returned as text starting with "!"
        /// together with false.
        /// </summary>
        private bool HWItem(String HWItemId, out String value)
        {
            value = string.Empty;
            try
            {
                // Null ID
                if (HWItemId == null)
                {
                    ThrowNotFound(HWItemId);
                }

                // Any id containing the list delimiter is read item by item as numbers, and value
                // receives the joined results rather than a single string.
                if (HWItemId.Contains(ListDelimiter[0].ToString()))
                {
                    return HWItem(ParseHWList(HWItemId), out value);
                }
                
                string[] idParts = ParseHWItemId(HWItemId);

                // Carry out a conversion where it is easier to handle at this level.
                int s;
                // The full id must equal "gc.columncomp", so extra parts skip this branch. The
                // dialog result chooses the suffix: choice 0 turns the second part into
                // "columncomp1", choice 1 into "columncomp2", and any other result returns true
                // with an empty value and reads nothing.
                if (HWItemId.ToLower() == "gc.columncomp")
                {
                    s = Agilent.Analytical.GC7890.DialogBox.Show(i18N.CC_Ask, i18N.CC_Title, new string[] { i18N.CC_Comp1, i18N.CC_Comp2, u18N.CANCEL }, 2);

                    switch (s)
                    {
                        case 0:
                            idParts[1] += "1";
                            break;
                        case 1:
                            idParts[1] += "2";
                            break;
                        default:
                            return true;
                    }
                }


                // Null ID
                if (idParts == null)
                {
                    ThrowNotFound(HWItemId);
                }

                // Barcode Vial
                if (idParts[0] == "barcodevial")
                {
                    int vialPos = 0;
                    bool ok = false;
                    if (idParts.Length > 1)
                    {
                        ok = int.TryParse(idParts[1], out vialPos);
                    }

                    if (ok && vialPos > 0)
                    {
                        ReadSampleIdentifierAt(Convert.ToString(vialPos), out value);
                    }
                    else
                    {
                        ReadSampleIdentifier(out value);
                    }
                    return true;

                }

				// The lock serialises the component reads with any other code that locks
				// m_objLock.
				lock(m_objLock)
				{
					// Only these five prefixes have string readers; numeric-only components such
					// as oven or inlet fall to the default and are reported as not found.
					switch (idParts[0])
					{
						case "gc":
							return GCHWItem(idParts, out value);
						
						case "column":
							return ColumnHWItem(idParts, out value);

						case "als":
							return ALSHWItem(idParts, out value);

						case "mss":
							return MSSHWItem(idParts, out value);

						case "det":
							return DetHWItem(idParts, out value);
						// Not supported

						default:
							ThrowNotFound(HWItemId);
							break;
					}

				}	
            }
            catch (ArgumentException ex)
            {
                // A leading "!" marks the value as an error message. ArgumentException contributes
                // only its Message, while the other two exceptions contribute their full ToString
                // text.
                value = "!" + ex.Message;
                return false;
            }
            catch (NullReferenceException nEx)
            {
                value = "!" + nEx.ToString();
                return false;
            }
            catch (IndexOutOfRangeException ioex)
            {
                value = "!" + ioex.ToString();
                return false;
            }
            return true;

        }

        /// <summary>
        /// Reads each id through the double overload, because value is a double, and joins the
        /// results with the first ListDelimiter character, for example two ids giving
        /// "v1&lt;delimiter&gt;v2".
        /// </summary>
        private bool HWItem(string[] HWItemIds, out string values)
        {
            values = string.Empty;
            try
            {
                // Null ID
                if (HWItemIds == null)
                {
                    ThrowNotFound(HWItemIds);
                }
                StringBuilder temp = new StringBuilder();

                double value;
                int i = 0;
                for (; i < HWItemIds.Length; i++)
                {
                    // The return value is ignored, so an item whose read returns false still adds
                    // its preset double.MinValue to the output in its position.
                    HWItem(HWItemIds[i], out value);
                    if (i > 0)
                    {
                        temp.Append(ListDelimiter[0]);
                    }
                    // Invariant formatting gives the same decimal separator on every machine,
                    // whatever culture the host uses.
                    temp.Append(value.ToString(NumberFormatInfo.InvariantInfo));
                }
                values = temp.ToString();                
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (NullReferenceException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Numeric read covering the widest set of components. On a false return value stays
        /// double.MinValue, and a null id already fails inside ParseHWItemId with a caught
        /// NullReferenceException.
        /// </summary>
        private bool HWItem(String HWItemId, out double value)
        {
            value = double.MinValue;
            
            // Get idParts
            try
            {
                string[] idParts = ParseHWItemId(HWItemId);

                // Null ID
                if (idParts == null)
                {
                    ThrowNotFound(HWItemId);
                }
                // Null ID
                if (HWItemId == null)
                {
                    ThrowNotFound(HWItemId);
                }

				lock(m_objLock)
				{
					// Each case hands the split parts to a reader that checks part count, index
					// range and configuration before reading m_status or m_configLive.
					switch (idParts[0])
					{
						case "oven":
							return OvenHWItem(idParts, out value);

						case "ltm":
							return LTMHWItem(idParts, out value);
						case "auxh":
							return AuxHHWItem(idParts, out value);

						case "auxp":
							return AuxPHWItem(idParts, out value);

						case "apc":
							return APCHWItem(idParts, out value);

						case "qqq":
							return QQQHWItem(idParts, out value);

						case "pcm":
							return PCMHWItem(idParts, out value);

						case "inlet":
							return InletHWItem(idParts, out value);
						
						case "det":
							return DetHWItem(idParts, out value);
						
						case "valve":
							return ValveHWItem(idParts, out value);

						case "column":
							return ColumnHWItem(idParts, out value);

						case "als":
							return ALSHWItem(idParts, out value);

						case "gc":
							return GCHWItem(idParts, out value);

						case "mss":
							return MSSHWItem(idParts, out value);

						// Not supported
						default:
							ThrowNotFound(HWItemId);
							break;
					}
				}
			}
			catch (ArgumentException)
            {
                return false;
            }
            catch (NullReferenceException)
            {
                return false;
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
            return true;

        }

        #region hardware items
        /// <summary>
        /// Integer read supports only the als and gc prefixes. A false return leaves value at
        /// int.MinValue.
        /// </summary>
        private bool HWItem(String HWItemId, out int value)
        {
            value = int.MinValue;
            
            // Get idParts
            try
            {
                string[] idParts = ParseHWItemId(HWItemId);

                // Null ID
                if (idParts == null)
                {
                    ThrowNotFound(HWItemId);
                }
                // Null ID
                if (HWItemId == null)
                {
                    ThrowNotFound(HWItemId);
                }

                lock (m_objLock)
                {
                    // The gc integer reader adds connection, sequence, mpv and requestshowstatus,
                    // which the double gc reader does not offer.
                    switch (idParts[0])
                    {
                        case "als":
                            return ALSHWItem(idParts, out value);
                        case "gc":
                            return GCHWItem(idParts, out value);

                        // Not supported
                        default:
                            ThrowNotFound(HWItemId);
                            break;
                    }
                }
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (NullReferenceException)
            {
                return false;
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }

            return true;
        }
        #region Set HW Item
        /// <summary>
        /// Writes are accepted only for ids starting with "gc", which go to SetGCHWItem; anything
        /// else is reported as not found or returns false when caught.
        /// </summary>
        private bool SetHWItem(String HWItemId, double value)
        {
            // Get idParts
            try
            {
                string[] idParts = ParseHWItemId(HWItemId);

                // Null ID
                if (idParts == null)
                {
                    ThrowNotFound(HWItemId);
                }
                // Null ID
                if (HWItemId == null)
                {
                    ThrowNotFound(HWItemId);
                }

                lock (m_objLock)
                {
                    switch (idParts[0])
                    {
                        case "gc":
                            return SetGCHWItem(idParts, value);

                        // Not supported
                        default:
                            ThrowNotFound(HWItemId);
                            break;
                    }
                }
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (NullReferenceException)
            {
                return false;
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// String form of the write, with the same gc-only dispatch, locking and error handling as
        /// the double form.
        /// </summary>
        private bool SetHWItem(String HWItemId, string value)
        {
            // Get idParts
            try
            {
                string[] idParts = ParseHWItemId(HWItemId);

                // Null ID
                if (idParts == null)
                {
                    ThrowNotFound(HWItemId);
                }
                // Null ID
                if (HWItemId == null)
                {
                    ThrowNotFound(HWItemId);
                }

                lock (m_objLock)
                {
                    switch (idParts[0])
                    {
                        case "gc":
                            return SetGCHWItem(idParts, value);

                        // Not supported
                        default:
                            ThrowNotFound(HWItemId);
                            break;
                    }
                }
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (NullReferenceException)
            {
                return false;
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Integer form of the write, with the same gc-only dispatch, locking and error handling.
        /// </summary>
        private bool SetHWItem(String HWItemId, int value)
        {
            // Get idParts
            try
            {
                string[] idParts = ParseHWItemId(HWItemId);

                // Null ID
                if (idParts == null)
                {
                    ThrowNotFound(HWItemId);
                }
                // Null ID
                if (HWItemId == null)
                {
                    ThrowNotFound(HWItemId);
                }

                lock (m_objLock)
                {
                    switch (idParts[0])
                    {
                        case "gc":
                            return SetGCHWItem(idParts, value);

                        // Not supported
                        default:
                            ThrowNotFound(HWItemId);
                            break;
                    }
                }
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (NullReferenceException)
            {
                return false;
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
            return true;
        }
        #endregion Set HW Item

        #region Component HW Items
        /// <summary>
        /// Accepts exactly "oven.t.actual" and returns the oven's actual value from the status
        /// snapshot.
        /// </summary>
        private bool OvenHWItem(String[] idParts, out double value)
        {
            // Currently Nothing is supported beyond Oven.T.Actual

            // OVEN.T.Actual
            if (idParts.Length != 3) { ThrowNotFound(idParts); }
            if (idParts[1] != "t" || idParts[2] != "actual") { ThrowNotFound(idParts); }
            value = m_status.Oven.Actual;
            return true;
    }

        /// <summary>
        /// For "ltm.2.t1.actual" the 1-based module number 2 becomes index 1 and the reading is
        /// LTM[1].Temp1. Modules whose zone is uncalibrated or uninstalled are rejected.
        /// </summary>
        private bool LTMHWItem(string[] idParts, out double value)
        {
            value = double.MinValue;

            // Checked first so that the later Length test never dereferences a null LTM array.
            if (m_status.LTM == null) { ThrowNotFound(idParts); }

            // ltm.1.t.actual
            if (idParts.Length != 4) { ThrowNotFound(idParts); }
            if (idParts[3] != "actual") { ThrowNotFound(idParts); }
            
            int ltm;
            if (!Int32.TryParse(idParts[1], out ltm)) { ThrowNotFound(idParts); }
            // Converts the 1-based module number to a 0-based index before the range test, so the
            // valid range is 0 up to LTM.Length - 1.
            --ltm;
            if (ltm < 0 || ltm >= m_status.LTM.Length) { ThrowNotFound(idParts); }
            if (m_status.LTM[ltm].State == ThermalZoneState.Uncalibrated || m_status.LTM[ltm].State == ThermalZoneState.Uninstalled)
            {
                ThrowNotFound(idParts);
            }


            switch (idParts[2])
            {
                case "t":
                    value = m_status.LTM[ltm].Temperature;
                    break;

                case "t1":
                    value = m_status.LTM[ltm].Temp1;
                    break;

                case "t2":
                    value = m_status.LTM[ltm].Temp2;
                    break;

                default:
                    ThrowNotFound(idParts);
                    break;
            }
            return true;
        }
        /// <summary>
        /// "auxh.2.t.actual" reads ThermalAux[1]. The range check happens before the decrement, so
        /// the valid numbers are 1 up to ThermalAux.Length.
        /// </summary>
        private bool AuxHHWItem(String[] idParts, out double value)
        {
            // AUXH.1.T.Actual
            if (idParts.Length != 4) { ThrowNotFound(idParts); }

            int auxh;
            if (!int.TryParse(idParts[1], out auxh)) { ThrowNotFound(idParts); }
            if (1 > auxh || auxh > m_status.ThermalAux.Length) { ThrowNotFound(idParts); }
            auxh--;
            // The index bounded by the status array is also used on the fixed configuration's
            // AuxHeater array, and heaters not configured for the GC are rejected.
            if (!m_configLive.Fixed.AuxHeater[auxh].ConfiguredForGC) { ThrowNotFound(idParts); }

            if (idParts[2] != "t") { ThrowNotFound(idParts); }
            if (idParts[3] != "actual") { ThrowNotFound(idParts); }

            value = m_status.ThermalAux[auxh].Actual;
            return true;
    }

        /// <summary>
        /// "apc.1.b.p.actual" reads APC module index 0, channel index 1. The module must be
        /// configured for the GC.
        /// </summary>
        private bool APCHWItem(String[] idParts, out double value)
        {
            // APC.1.A.P.Actual
            if (idParts.Length != 5) { ThrowNotFound(idParts); }

            int apc;
            if (!int.TryParse(idParts[1], out apc)) { ThrowNotFound(idParts); }
            if (1 > apc || apc > m_status.APC.Length) { ThrowNotFound(idParts); }
            apc--;
            if (!m_configLive.Fixed.APC[apc].ConfiguredForGC) { ThrowNotFound(idParts); }

            if (idParts[3] != "p") { ThrowNotFound(idParts); }
            if (idParts[4] != "actual") { ThrowNotFound(idParts); }

            int channel = 0;
            // Channel letters map a to 0, b to 1 and c to 2; any other letter is rejected.
            switch (idParts[2])
            {
                case "a":
                    channel = 0;
                    break;
                case "b":
                    channel = 1;
                    break;
                case "c":
                    channel = 2;
                    break;

                default:
                    ThrowNotFound(idParts);
                    break;
            }
            value = m_status.APC[apc].Channel[channel].Actual;
            return true;
        }
        /// <summary>
        /// "qqq.&lt;gas&gt;.f.actual": QQQEpc.QQQChannel maps the gas part to a channel, where 0
        /// reads the helium flow and 1 reads the N2/Ar flow.
        /// </summary>
        private bool QQQHWItem(String[] idParts, out double value)
        {
            // QQQ.HE.F.Actual
            if (idParts.Length != 4) { ThrowNotFound(idParts); }

            if (!m_configLive.Fixed.QQQ.ConfiguredForGC) { ThrowNotFound(idParts); }

            if (idParts[2] != "f") { ThrowNotFound(idParts); }
            if (idParts[3] != "actual") { ThrowNotFound(idParts); }

            int channel = QQQEpc.QQQChannel(idParts[1]);

            value = Double.MinValue;
            // When the selected gas's pneumatic state is not on, value stays double.MinValue and
            // the method still returns true, so callers see success with the sentinel.
            switch (channel)
            {
                case 0:
                    if (RCStatusUI.IsPneumaticStateOn(m_status.QQQ.StateHe))
                    {
                        value = m_status.QQQ.FlowHe;
                    }
                    break;
                case 1:
                    if (RCStatusUI.IsPneumaticStateOn(m_status.QQQ.StateN2Ar))
                    {
                        value = m_status.QQQ.FlowN2Ar;
                    }
                    break;
                default:
                    ThrowNotFound(idParts);
                    break;
            }
            return true;
        }
        /// <summary>
        /// "auxp.2.p.actual" asks for auxiliary pressure channel index 1. The upper bound comes
        /// from the first APC module's channel count, so an empty APC array raises
        /// IndexOutOfRangeException, which the dispatcher catches.
        /// </summary>
        private bool AuxPHWItem(String[] idParts, out double value)
        {
            value = Double.MinValue;

            // AUXP.1.P.Actual
            if (idParts.Length != 4) { ThrowNotFound(idParts); }

            int channel;
            if (!int.TryParse(idParts[1], out channel)) { ThrowNotFound(idParts); }
            if (1 > channel || channel > m_status.APC[0].Channel.Length) { ThrowNotFound(idParts); }

            if (idParts[2] != "p") { ThrowNotFound(idParts); }
            if (idParts[3] != "actual") { ThrowNotFound(idParts); }

            channel--;

            // First Check to see if there is an APC channel defined for this.
            for (int i = 0; i < m_status.APC.Length; i++)
            {
                if (m_status.APC[i].Channel[channel].State != PneumaticState.Uninstalled)
                {
                    value = m_status.APC[i].Channel[channel].Actual;
                    return true;
                }
            }

            // Check for a PCM
            for (int i = 0; i < m_status.PCM.Length; i++)
            {
                if (channel == 0)
                {
                    if (m_status.PCM[i].State != PneumaticState.Uninstalled)
                    {
                        value = m_status.PCM[i].PressureActual;
                        return true;
                    }
                }
                else if (channel == 1)
                {
                    if (m_status.PCM[i].APC_Channel_State != PneumaticState.Uninstalled)
                    {
                        value = m_status.PCM[i].APC_Channel_Actual;
                        return true;
                    }
                }
            }
            // Nothing installed for this channel, so false is returned with value left at
            // double.MinValue.
            return false;
        }


        /// <summary>
        /// Accepted forms: "pcm.1.a.p.actual" for pressure, "pcm.1.a.f.actual" for flow, and
        /// "pcm.1.b.p.actual" for the auxiliary channel. The 1-based module number is range-checked
        /// against the status PCM array before the decrement.
        /// </summary>
        private bool PCMHWItem(String[] idParts, out double value)
        {
            value = Double.MinValue;

            // PCM.1.A.FLOW.ACTUAL
            if (idParts.Length != 5) { ThrowNotFound(idParts); }

            int pcm;
            if (!int.TryParse(idParts[1], out pcm)) { ThrowNotFound(idParts); }
            if (1 > pcm || pcm > m_status.PCM.Length) { ThrowNotFound(idParts); }
            pcm--;
            if (!m_configLive.Fixed.PCM[pcm].EPC.ConfiguredForGC) { ThrowNotFound(idParts); }

            if (idParts[4] != "actual") { ThrowNotFound(idParts); }

            switch (idParts[2])
            {
                case "a":
                    switch (idParts[3])
                    {
                        case "p":
                            value = m_status.PCM[pcm].PressureActual;
                            break;

                        case "f":
                            value = m_status.PCM[pcm].FlowActual;
                            break;
                        default:
                            ThrowNotFound(idParts);
                            break;
                    }
                    break;

                case "b":
                    if (idParts[3] != "p") { ThrowNotFound(idParts); }
                    value = m_status.PCM[pcm].APC_Channel_Actual;
                    break;

                default:
                    ThrowNotFound(idParts);
                    break;
            }
            return true;
        }


        /// <summary>
        /// "inlet.fr.p.actual" reads the front inlet (index 0) and "bk" selects the back inlet
        /// (index 1). The third part picks temperature (t), pressure (p) or flow (f), and the inlet
        /// must be configured for the GC.
        /// </summary>
        private bool InletHWItem(String[] idParts, out double value)
        {
            value = double.MinValue;

            // INLET.FR.P.ACTUAL
            if (idParts.Length != 4) { ThrowNotFound(idParts); }

            int inlet = 0;

            if (idParts[1] == "fr")
            {
                inlet = 0;
            }
            else if (idParts[1] == "bk")
            {
                inlet = 1;
            }
            else
            {
                ThrowNotFound(idParts);
            }

            if (!m_configLive.Fixed.Inlet[inlet].ConfiguredForGC) { ThrowNotFound(idParts); }

            if (idParts[3] != "actual") { ThrowNotFound(idParts); }

            switch (idParts[2])
            {
                case "t":
                    value = m_status.Inlet[inlet].Thermal.Actual;
                    break;
                case "p":
                    value = m_status.Inlet[inlet].EPC.PressureActual;
                    break;

                case "f":
                    value = m_status.Inlet[inlet].EPC.FlowActual;
                    break;

                default:
                    ThrowNotFound(idParts);
                    break;
            }
            return true;
        }

        /// <summary>
        /// String detector read supports only "det.fr.offset" and "det.bk.offset". Extra trailing
        /// parts are tolerated because only a minimum length is checked.
        /// </summary>
        private bool DetHWItem(String[] idParts, out String value)
        {
            value = String.Empty;

            // det.fr.offset
            if (idParts.Length < 3) { ThrowNotFound(idParts); }

            int det = 0;

            if (idParts[1] == "fr")
            {
                det = 0;
            }
            else if (idParts[1] == "bk")
            {
                det = 1;
            }
            else if (idParts[1] == "aux")
            {
                det = 2;
            }
            else if (idParts[1] == "4th")
            {
                det = 3;
            }
            else
            {
                ThrowNotFound(idParts);
            }

            // Aux (2) and 4th (3) detectors are parsed but rejected here, because offset applies
            // only to front and back.
            if(idParts[2] != "offset" || det > 1)
            {
                ThrowNotFound(idParts);
            }

            // A detector whose first signal is not the NPD electrometer type returns true with an
            // explanatory sentence instead of throwing, so callers must inspect the text.
            if (det == 0 && m_configLive.Fixed.Detector[0].Signal[0].TypeID != DeviceTypeID.FIDTC_NPD_Electrometer)
            {
                value = "Front Detector is not an NPD and has no offset adjust feature.";
            }
            else if (det == 1 && m_configLive.Fixed.Detector[1].Signal[0].TypeID != DeviceTypeID.FIDTC_NPD_Electrometer)
            {
                value = "Back Detector is not an NPD and has no offset adjust feature.";
            }
            else
            {
                // Otherwise DoNpdBeadAdjust runs for that detector and its string result becomes
                // the value. It runs while m_objLock is held by the dispatcher.
                value = DoNpdBeadAdjust(det);
            }
            return true;
        }

        /// <summary>
        /// Numeric detector read. "det.fr.signal" or any longer id whose third part is "signal"
        /// returns the detector output; otherwise exactly four parts ending in "actual" select t,
        /// fuel, utility or makeup. The 4th detector supports only signal.
        /// </summary>
        public bool DetHWItem(String[] idParts, out double value)
        {
            value = Double.MinValue;

            // det.fr.signal.actual
            if (idParts.Length < 3) { ThrowNotFound(idParts); }

            int det = 0;

            if (idParts[1] == "fr")
            {
                det = 0;
            }
            else if (idParts[1] == "bk")
            {
                det = 1;
            }
            else if (idParts[1] == "aux")
            {
                det = 2;
            }
            else if (idParts[1] == "4th")
            {
                det = 3;
            }
            else 
            {
                ThrowNotFound(idParts);
            }

            // The detector's first signal must be configured for the GC before any value is read,
            // including the signal output.
            if (!m_configLive.Fixed.Detector[det].Signal[0].ConfiguredForGC) { ThrowNotFound(idParts); }

            if (idParts[2] == "signal")
            {
                value = m_status.Detector[det].Output;
            }
            else if(idParts.Length == 4 && idParts[3] == "actual" && det != 3)
            {
                switch (idParts[2])
                {
                    case "t":
                        value = m_status.Detector[det].Thermal.Actual;
                        break;
                    case "fuel":
                        value = m_status.Detector[det].EPC.Fuel_Actual;
                        break;
                    case "utility":
                        value = m_status.Detector[det].EPC.Utility_Actual;
                        break;
                    case "makeup":
                        value = m_status.Detector[det].EPC.Makeup_Actual;
                        break;

                    default:
                        ThrowNotFound(idParts);
                        break;
                }
            }
            else
            {
                ThrowNotFound(idParts);
            }
            return true;
        }
        /// <summary>
        /// "column.1.f" and "column.1.f.actual" give the same result. A four-part id whose last
        /// part is not "actual" fails the length test. Flow comes from status; nominal length,
        /// diameter, film thickness, calculated length and diameter, and maximum temperature come
        /// from the variable configuration.
        /// </summary>
        private bool ColumnHWItem(String[] idParts, out double value)
        {
            value = Double.MinValue;

            if (!(idParts.Length == 4 && idParts[3] == "actual"))
            {
                if (idParts.Length != 3) { ThrowNotFound(idParts); }
            }

            int column;
            if(!int.TryParse(idParts[1], out column)) { ThrowNotFound(idParts); }
            // The column count is taken from the status ColumnFlow array, and the same index is
            // then used on the configuration's Column array.
            if(1 > column || column > m_status.ColumnFlow.Length) { ThrowNotFound(idParts); }
            column--;

            
            switch (idParts[2])
            {
                case "f":
                    value = m_status.ColumnFlow[column];
                    break;

                case "l":
                    value = m_configLive.Variable.Column[column].NominalLength;
                    break;

                case "d":
                    value = m_configLive.Variable.Column[column].NominalDiameter;
                    break;

                case "t":
                    value = m_configLive.Variable.Column[column].FilmThickness;
                    break;
                case "l'":
                    value = m_configLive.Variable.Column[column].CalculatedLength;
                    break;

                case "d'":
                    value = m_configLive.Variable.Column[column].CalculatedDiameter;
                    break;
                case "max":
                    value = m_configLive.Variable.Column[column].ColumnMaxTemp;
                    break;

                default:
                    ThrowNotFound(idParts);
                    break;
            }
            return true;
        }
        /// <summary>
        /// Text column read for exactly three parts, such as "column.2.name". Here the decrement
        /// precedes the range test, which therefore checks 0 up to ColumnFlow.Length - 1.
        /// </summary>
        private bool ColumnHWItem(String[] idParts, out String value)
        {
            value = String.Empty;
            // Get column.1.type and column.2.name
            if (idParts.Length != 3) { ThrowNotFound(idParts); }

            int column;
            if (!int.TryParse(idParts[1], out column)) { ThrowNotFound(idParts); }
            column--;
            if (0 > column || column >= m_status.ColumnFlow.Length) { ThrowNotFound(idParts); }

            switch (idParts[2])
            {
                case "description":
                    // "description" returns the whole column configuration serialised as XML by
                    // Utility.PutToXml.
                    value = (Utility.PutToXml(m_configLive.Variable.Column[column]));
                    break;

                case "name":
                    value = m_configLive.Variable.Column[column].Name;
                    break;

                case "serialnumber":
                    value = m_configLive.Variable.Column[column].SerialNumber;
                    break;

                case "type":
                    value = m_configLive.Variable.Column[column].Type;
                    break;

                default:
                    ThrowNotFound(idParts);
                    break;


            }
            return true;
        }
        /// <summary>
        /// "valve.3.state" returns 1 when Valve[2] is on and 0 otherwise. The valve number is
        /// range-checked against the status Valve array first.
        /// </summary>
        private bool ValveHWItem(String[] idParts, out double value)
        {
            value = Double.MinValue;

            // VALVE.1.STATE
            if (idParts.Length != 3) { ThrowNotFound(idParts); }
            int valve;
            if (!int.TryParse(idParts[1], out valve)) { ThrowNotFound(idParts); }
            if (1 > valve || valve > m_status.Valve.Length) { ThrowNotFound(idParts); }
            switch (idParts[2])
            {
                case "state":
                    valve--;
                    value = m_status.Valve[valve] == OnOffState.On ? 1 : 0;
                    break;

                case "position":

                    // valve is still 1-based in this branch, so only "valve.7.position" returns
                    // the multiposition valve position, and only while MPVPositionSpecified is
                    // set.
                    if (m_status.MPVPositionSpecified && valve == 7)
                    {
                        value = m_status.MPVPosition;
                    }
                    else
                    {
                        ThrowNotFound(idParts);
                    }
                    break;

                default:
                    ThrowNotFound(idParts);
                    break;

            }

            return true;
        }
        #endregion Component HW Items
        #region GC HW Item
        /// <summary>
        /// Numeric gc item with exactly two parts. An unsupported name is rejected, while posttime
        /// outside PostRun keeps double.MinValue and returns true.
        /// </summary>
        private bool GCHWItem(String[] idParts, out double value)
        {
            value = Double.MinValue;
            if (idParts.Length != 2) { ThrowNotFound(idParts); }
            switch (idParts[1])
            {
                case "posttime":
                    if (m_status.RunState == RunStateEnum.PostRun)
                    {
                        // Post-run time in minutes is data time minus stop time, for example 15.5
                        // - 12.0 = 3.5 minutes.
                        value = (m_status.DataTime.TotalMinutes - m_status.StopTime.TotalMinutes);
                    }
                    break;

                case "pressureunits":
                    value = (int)m_configLive.Variable.PressureUnits;
                    break;

                case "ready":
                    value = (int)m_status.Readiness;
                    break;

                case "hostready":
                    value = m_status.HostReady ? 1 : 0;
                    break;
                
                case "runtime":
                    double st = m_status.StartTime.TotalMinutes;
                    double stop = m_status.StopTime.TotalMinutes;
                    double data = m_status.DataTime.TotalMinutes;
                    
                    // A start later than the last stop means a run is in progress, so the elapsed
                    // time is data minus start; for example start 10, stop 4 and data 13 gives 3.
                    // Otherwise it is the finished run's length: start 2 and stop 12 gives 10.
                    if (st > stop)
                    {
                        value = data - st;
                    }
                    else
                    {
                        value = stop - st;
                    }
                    break;

                case "status":
                    value = (int)m_status.RunState;
                    break;

                case "emfstatus":
                    // emfstatus comes straight from getTrippedEMFStatus, converted to double.
                    value = getTrippedEMFStatus();
                    break;

                case "mode":

                    // mode falls back to 0 when the status or its instrument-mode block is absent.
                    if (m_status != null && m_status.InstrumentMode != null)
                    {
                        value = (int)m_status.InstrumentMode.InstrumentMode;

                    }
                    else
                    {
                        value = 0;
                    }
                    break;

                default:
                    ThrowNotFound(idParts);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Integer gc item with exactly two parts. It adds connection state, sequence membership as
        /// 1 or 0, and MPV position, which is 0 when none is specified.
        /// </summary>
        private bool GCHWItem(String[] idParts, out int value)
        {
            value = Int32.MinValue;
            if (idParts.Length != 2) { ThrowNotFound(idParts); }
            switch (idParts[1])
            {
                case "pressureunits":
                    value = (int)m_configLive.Variable.PressureUnits;
                    break;

                case "ready":
                    value = (int)m_status.Readiness;
                    break;

                case "hostready":
                    value = m_status.HostReady ? 1 : 0;
                    break;

                case "status":
                    value = (int)m_status.RunState;
                    break;

                case "connection":
                    value = (int)m_eConnectionState;
                    break;

                case "sequence":
                    value = m_bInASequence ? 1 : 0;
                    break;

                case "mpv":
                    value = m_status.MPVPositionSpecified ? m_status.MPVPosition : 0;
                    break;

                case "requestshowstatus":
                    // Evaluates to 0 only when no recoverable-error pause is active and either an
                    // MS vent method exists or no MSD is configured; a paused state, or an MSD
                    // without a vent method, gives 1.
                    value = !m_recoverableErrorPaused && (m_method.configuration.MSVentMethod != null || m_method.configuration.MSD == null) ? 0 : 1;
                    break;

                default:
                    ThrowNotFound(idParts);
                    break;
            }
            return true;
        }
        #endregion GC HW Item
#endregion hardware items
        #endregion Read By ID

    }
}
