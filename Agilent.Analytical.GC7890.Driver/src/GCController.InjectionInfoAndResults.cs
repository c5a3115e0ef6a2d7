/*
 * Implements the injection-information, analytical-result, driver-data, Easy SamplePrep
 * reservation and silent auto-config parts of the GC controller. PresetInjectionInfo stores the
 * run's injector data, may send a headspace injection-source request to an 8890 GC, and then
 * raises the completion flag that IsPresetInjectionInfoComplete reports; GetCurrentInjectionInfo
 * and ChangeInjectionLocation read or edit shared injection and run state under m_objLock.
 * GetAnalyticalResultData builds diagnostic key/value entries for result channels 1 and 2, each
 * gated by a one-shot flag that is cleared once the data has been handed out. The driver-data
 * handlers forward to subscribed delegates, and ReadValueFromDriverDataStorage reads stored values
 * through that same request path. GetDeviceInformation builds the auto-config reply from the XML
 * that SetAutoConfigInfo last stored.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Agilent.RapidControl;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.AnalyticalResults;
using Types = Agilent.RapidControl.Types;

using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.ColumnDB;
using Agilent.Analytical.AutomationEngine.SamplePrep;

using System.ServiceModel;
using Agilent.Analytical.GC7890.Driver.EMFNameSpace;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// The library has the implementation code of all the driver ICs.
    /// It has internal class objects also. The library interfaces with instrument through SDK only. 
    /// </summary>
    public partial class GCController
        : IRCResourcesProvider
        , IRCResources
        , IRCControlRun
        , IRCControlBasicRunStatesEvents
        , IRCControlChromTraces
        , IRCControlDeviceControl
        , IRCControlDeviceStatus
        , IRCControlGetConfig
        , IRCControlHardwareItem
        , IRCControlMonitorTrace
        , IRCControlMethodUpload
        , IRCControlReadSampleIdentifier
        , IRCControlPreSequencePhase
        , IRCControlPostSequencePhase
        , IRCControlExtendRun
        , IDisposable
        , IEzspTrackedChangeEventHandler
        , IEzspControllerCallback
        , IRCDriverDataEventsIF
        , IRCControlAutosampler
        , IRCControlFullSequenceResources
        , IRCSilentAutoConfig
        , IRCAutoConfigControlIF
        , IRCAutoConfigControlIFBaseEvents
        , IRCControlAnalyticalResults
        , IRCControlInjectionInfo
        , IRCControlBasicStates
        , IRCControlBasicStateInfoEvents
        , IRCControlPretreatUpload
        , IRCControlIFBase
        , IRCControlIFBaseEvents
        , IRCIFBase
        , IRCControlDeviceActivityState
        , IRCControlIFRecoverableErrors
        , IRCControlIFExtendedLogInformation

    {
        #region IRCControlInjectionInfo Members
        /// <summary>
        /// Gets information about all of the injectors in the sample sequence being executed.  
        /// This includes all injectors in the system, data about the last completed injection, and Sample and Data Acquisition Method to use for the next injection for each injector.  
        /// Shall return an empty collection if no injectors are part of the sample sequence being executed or if called outside of an active sequence.  
        /// Shall return metadata only, with null Sample, Sample Preparation, and Data Acquisition Method.
        /// </summary>
        /// <returns></returns>
        public IRCInjectionInfo GetCurrentInjectionInfo()
        {
            // info stays null when m_injectInfo is null, and in that case the method returns null.
            IRCInjectionInfo info = null;
            bool fChanged = false;
            // The helper copy and the read of m_PretreatOverlap happen in one locked section, so
            // both come from the same moment; the injector adjustment below then runs outside the
            // lock.
            lock (m_objLock)
            {
                if (m_injectInfo != null)
                {
                    //////Don't give the actual info.  Copy the modified info which is useable by sight/service.
                    //////the actual driver may want to keep the timer info, which gets reset when the info gets serialized.
                    info = new InjectionInfoHelper(m_injectInfo);
                }
                fChanged = m_PretreatOverlap;
            }
            // When m_PretreatOverlap was set, each injector's reported Injection is replaced by
            // its NextInjection before the info is returned.
            if (fChanged)
            {
                //We didn't make changes which would affect the normal InjectionInfo...
                //InjectionInfoCompleted is needed to flip up the LCCToSatelliteBalanceVolume bit 
                //so that the LCC remaining needle volume is reported to Sight/Easy SamplePrep UI 
                //for display/logging/data acq control purposes
                foreach (IRCInjectorType injType in info.Injectors)
                {
                    IRCInjectionType nextInjection = injType.NextInjection;
                    // An injector with no next injection keeps the Injection it already reports.
                    if (nextInjection != null)
                    {
                        injType.Injection = nextInjection;
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// Update GC to notify they have moved the sample to a certain location. 
        /// This may occur on a simple move (like simple randomMove) or on a more complex move, like putting back to rack. 
        /// The type of move and GC location change is identified by the identifier.
        /// </summary>
        /// <param name="location"></param>
        public void ChangeInjectionLocation(IEzspInjectionLocation location)
        {
            // A null location, or an empty Location or InjectorTypeID, is logged as an invalid
            // request and returns without changing anything.
            if (location == null || string.IsNullOrEmpty(location.Location) || string.IsNullOrEmpty(location.InjectorTypeID))
            {
                Fire_LogError(Types.ExtendedLogEventArg.LogCategory.Error, Types.ExtendedLogEventArg.Action.None, string.Format(i18N.Pretreat_ChangeInjectionLocationInvalid));
                return;
            }
            
            // Without a current run request there is no sample source to update, so the error is
            // logged with the requested location text and the method returns.
            if (m_runInfo == null || m_runInfo.RequestForGC == null)
            {
                Fire_LogError(Types.ExtendedLogEventArg.LogCategory.Error, Types.ExtendedLogEventArg.Action.None, string.Format(i18N.Pretreat_ChangeInjectionLocationNullRuninfo, location.Location));
                return;
            }
            //Location could be like "20" or " 20" or "20 " or " 20 ".
            string locationWithoutSpace = location.Location.Trim();

            // old stays 0 unless an existing sample source is found; the message chosen at the end
            // depends on whether it is still 0.
            int nLocation;
            int old = 0;
            bool fLocationUpdated = false;
            // Text that does not parse as an integer, such as "A1", goes to the else branch and is
            // logged as invalid with no change.
            if (int.TryParse(locationWithoutSpace, out nLocation))
            {
                // The sample-source update happens under m_objLock; the log messages are written
                // after the lock is released.
                lock (m_objLock)
                {
                    // Only "GC_Front" (SampleSource index 0) and "GC_Back" (index 1) are
                    // recognised, and the match is case-sensitive, so "gc_front" falls to the
                    // default branch and is logged as invalid.
                    switch (location.InjectorTypeID)
                    {
                        case "GC_Front":
                            // If the front slot is null nothing is updated, fLocationUpdated stays
                            // false, and no message is logged at all.
                            if (m_runInfo.RequestForGC.SampleSource[0] != null)
                            {
                                // The previous Item is cast to int before it is overwritten and
                                // kept for the log message; the element kind is then forced to
                                // TrayLocation whatever it was before.
                                old = (int)m_runInfo.RequestForGC.SampleSource[0].Item;
                                m_runInfo.RequestForGC.SampleSource[0].ItemElementName = ItemChoiceType2.TrayLocation;
                                m_runInfo.RequestForGC.SampleSource[0].Item = nLocation;
                                fLocationUpdated = true;
                            }
                            break;
                        case "GC_Back":
                            // Same steps as the front case, applied to the back slot at index 1.
                            if (m_runInfo.RequestForGC.SampleSource[1] != null)
                            {
                                old = (int)m_runInfo.RequestForGC.SampleSource[1].Item;
                                m_runInfo.RequestForGC.SampleSource[1].ItemElementName = ItemChoiceType2.TrayLocation;
                                m_runInfo.RequestForGC.SampleSource[1].Item = nLocation;
                                fLocationUpdated = true;
                            }
                            break;
                        default:
                            Fire_LogError(Types.ExtendedLogEventArg.LogCategory.Error, Types.ExtendedLogEventArg.Action.None, string.Format(i18N.Pretreat_ChangeInjectionLocationInvalid));
                            break;
                    }
                }
            }
            else
            {
                Fire_LogError(Types.ExtendedLogEventArg.LogCategory.Error, Types.ExtendedLogEventArg.Action.None, string.Format(i18N.Pretreat_ChangeInjectionLocationInvalid));
            }

            // The message form depends on old: 0 gives the simple form with only the new position,
            // while a non-zero value such as 5, moved to 20, gives the form naming both tray
            // positions 5 and 20.
            if (fLocationUpdated)
            {
                string txtSampleSource = i18N.Pretreat_FrontSample;
                // Only "GC_Front" or "GC_Back" can reach here, so the front text is the default
                // and is switched only for the back injector.
                if (location.InjectorTypeID.Equals("GC_Back"))
                {
                    txtSampleSource = i18N.Pretreat_BackSample;
                }
                if (old == 0)
                {
                    Fire_LogError(Types.ExtendedLogEventArg.LogCategory.Information, Types.ExtendedLogEventArg.Action.None, string.Format(i18N.Pretreat_ChangeInjectionLocationSimple, txtSampleSource, i18N.Pretreat_TrayLocation, nLocation));
                }
                else
                {
                    Fire_LogError(Types.ExtendedLogEventArg.LogCategory.Information, Types.ExtendedLogEventArg.Action.None, string.Format(i18N.Pretreat_ChangeInjectionLocation, txtSampleSource, i18N.Pretreat_TrayLocation, old, i18N.Pretreat_TrayLocation, nLocation));
                }
            }
        }
        #endregion

        #region IRCControlBasicRunStatesEvents Members

        /// <summary>
        /// Pass through the error code to driver manager
        /// </summary>
        /// <param name="actionCode"></param>
        /// <param name="messageTranslated"></param>
        /// <param name="messageInvariant"></param>
        public void OnLogError(ELogErrorCodes actionCode, string messageTranslated, string messageInvariant)
        {
            // Category and reaction both come from the ELogErrorCodes value through
            // ConvertLogErrorToLogError2CategoryAndAction; the translated and invariant messages
            // are passed on unchanged.
            RCEventArgs2 eventArg = ConvertLogErrorToLogError2CategoryAndAction(actionCode);
            Fire_LogError(eventArg.Category, eventArg.Reaction, messageTranslated, messageInvariant);
        }

        #endregion
        #region IRCDriverDataEventsIF Members
        /// <summary>
        /// Request Driver Data Event Handler
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="options"></param>
        /// <param name="data"></param>
        /// <param name="nCookie"></param>
        public void OnRequestDriverData(string ID, IRCDriverDataOptions options, ref IRCDriverData data, ref int nCookie)
        {
            // The delegate is copied to a local before the null check, so an unsubscribe on
            // another thread between the check and the call cannot make the call hit null; with no
            // subscriber, data and nCookie come back exactly as passed in.
            RequestDriverDataEventHandler handler = m_requestDriverData;

            if (handler != null)
            {
                handler(ID, options, ref data, ref nCookie);
            }
        }

        /// <summary>
        /// Store driver data
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="options"></param>
        /// <param name="data"></param>
        /// <param name="nCookie"></param>
        public void OnStoreDriverData(string ID, IRCDriverDataOptions options, IRCDriverData data, int nCookie)
        {
            // Same local-copy pattern as OnRequestDriverData; with no subscriber the store request
            // is silently dropped.
            StoreDriverDataEventHandler handler = m_storeDriverData;

            if (handler != null)
            {
                handler(ID, options, data, nCookie);
            }
        }

        /// <summary>
        /// Unlock Driver Data
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="options"></param>
        /// <param name="nCookie"></param>
        public void OnUnlockDriverData(string ID, IRCDriverDataOptions options, int nCookie)
        {
            // Same local-copy pattern; with no subscriber the unlock request is silently dropped.
            UnlockDriverDataEventHandler handler = m_unlockDriverData;

            if (handler != null)
            {
                handler(ID, options, nCookie);
            }
        }

        #endregion
        #region IEzspTrackedChangeEventHandler Members

        /// <summary>
        /// Forwards to the Easy SamplePrep resource manager and returns without doing anything when
        /// none has been set.
        /// </summary>
        public void RemoveReservation(string xmlResources)
        {
            if (m_EzspResourceManager == null)
            {
                return;
            }

            IRCControlFullSequenceResources resourceManager = m_EzspResourceManager as IRCControlFullSequenceResources;
            resourceManager.RemoveReservation(xmlResources);
        }

        /// <summary>
        /// Unlike RemoveReservation and ResetReservations, a missing resource manager makes this
        /// method throw instead of returning; failures is set to null before the throw.
        /// </summary>
        public bool Reserve(bool force, string xmlResources, out IRCSequenceErrors failures)
        {
            List<IRCSequenceError> errors = new List<IRCSequenceError>();
            errors.Add(new RCSequenceValidationFalureReason("This is not a failure.  Easy SamplePrep is not installed"));

            if (m_EzspResourceManager == null)
            {
                failures = null;
                throw new Exception("Easy SamplePrep is not installed.");
            }

            IRCControlFullSequenceResources resourceManager = m_EzspResourceManager as IRCControlFullSequenceResources;
            // The reservation result and the failures collection both come straight from the Easy
            // SamplePrep resource manager.
            bool reserved = resourceManager.Reserve(force, xmlResources, out failures);

            return reserved;
        }

        /// <summary>
        /// Like RemoveReservation, this is a no-op when no Easy SamplePrep resource manager has
        /// been set.
        /// </summary>
        public void ResetReservations()
        {
            if (m_EzspResourceManager == null)
            {
                return;
            }

            IRCControlFullSequenceResources resourceManager = m_EzspResourceManager as IRCControlFullSequenceResources;
            resourceManager.ResetReservations();
        }
        #endregion
        #region IRCControlAnalyticalResults Members

        /// <summary>
        /// Result numbers 1 and 2 map to m_ReportDiagnosticDataonChannel[0] and [1]; a set flag
        /// yields one filled result and is then cleared, so a second call returns an empty array
        /// with info false until the flag is set again.
        /// </summary>
        public void GetAnalyticalResultData(int resultNumber, out IRCAnalyticalResultData[] resultData, out IRCAnalyticalResultDataInfo resultDataInfo)
        {
            switch (resultNumber)
            {
                case 1:
                    // resultNumber - 1 turns channel 1 into array index 0.
                    if (m_ReportDiagnosticDataonChannel[resultNumber - 1])
                    {
                        DriverAnalyticalRunDiagnosticResultData driverResultData = new DriverAnalyticalRunDiagnosticResultData();
                        // The FakeAnalyticalResults setting picks the source: empty means real
                        // tripped-EMF data, "ALL" in any letter case means every EMF in the last
                        // EMF status response, and any other non-empty text means two fixed sample
                        // entries.
                        string fakeResults = Utility.GetConfigSetting<string>("FakeAnalyticalResults", string.Empty);
                        if (string.IsNullOrEmpty(fakeResults))
                        {
                            // With no tripped EMFs recorded, channel 1 still returns a result
                            // holding no items, and its flag is still cleared.
                            if (m_status.TrippedEMFs != null)
                            {
                                foreach (var trippedEmf in m_status.TrippedEMFs)
                                {
                                    // Only trips at the failure threshold are reported; null
                                    // entries and trips at any other threshold type are skipped.
                                    if (trippedEmf != null && trippedEmf.EMF != null && trippedEmf.ThresholdType == _ThresholdType.FailureThreshold)
                                    {
                                        // The key joins device and EMF IDs with an underscore, so
                                        // device "A" and EMF "B" give "A_B".
                                        string id = trippedEmf.EMF.Device_ID + "_" + trippedEmf.EMF.EMF_ID;
                                        //get full EMF name with device name prefix, such as "Front Inlet Septum Injections"
                                        string name = EMFUtilityClass.getDeviceName(trippedEmf.EMF.Device_ID, trippedEmf.EMF.Device_ID_Label) + " " + EMFUtilityClass.getEMFName(trippedEmf.EMF.Device_ID, trippedEmf.EMF.EMF_ID, trippedEmf.EMF.EMF_ID_Label);
                                        string val = i18N.EMF_AnalyticalReportMessage;
                                        DriverAnalyticalKeyValueInfo keyValueData = new DriverAnalyticalKeyValueInfo(id, name, val);
                                        driverResultData.AddResultDataItem(keyValueData);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // ToUpper makes "all", "All" and "ALL" select the same branch.
                            if (fakeResults.ToUpper().Equals ("ALL"))
                            {
                                // The stored status response is unwrapped through three XML
                                // layers: ControlResponseItem, then EMFCommandResponse, then
                                // EMFListHolder; a null or empty result at any layer leaves the
                                // data with no items.
                                if (!string.IsNullOrEmpty(m_LastGetEMFStatusResponse)) 
                                {
                                    ControlResponseItem respItem = Utility.GetFromXml<ControlResponseItem>(m_LastGetEMFStatusResponse);
                                    if (respItem != null && !string.IsNullOrEmpty(respItem.Response))
                                    {
                                        EMFCommandResponse response = Utility.GetFromXml<EMFCommandResponse>(respItem.Response);
                                        if (response != null && !string.IsNullOrEmpty(response.Response))
                                        {
                                            EMFListHolder emflist = Utility.GetFromXml<EMFListHolder>(response.Response);
                                            if (emflist != null)
                                            {
                                                foreach (EMF emf in emflist.List)
                                                {
                                                    EMFWrapper wrapper = new EMFWrapper(emf);
                                                    // The wrapper's text serves as both the key and the
                                                    // display name of each entry.
                                                    driverResultData.AddResultDataItem(new DriverAnalyticalKeyValueInfo(wrapper.ToString(),
                                                                                                                        wrapper.ToString(),
                                                                                                                        "Value Exceeded."));
                                                }

                                            }
                                        }
                                    }
                                }

                            }
                            else
                            {
                                driverResultData.AddResultDataItem(new DriverAnalyticalKeyValueInfo("Front_Inlet_Sepctum_Injections", "Front Inlet Septum Injections", "Value Exceeded."));
                                driverResultData.AddResultDataItem(new DriverAnalyticalKeyValueInfo("Back_Detector_Filament_OnTime", "Back Detector Filment OnTime", "Value Exceeded."));
                            }
                        }                        
                        // The flag is cleared only after the data is built, so each channel's
                        // report is handed out once per time the flag is set.
                        resultData = new DriverAnalyticalRunDiagnosticResultData[1] { driverResultData };
                        resultDataInfo = new DriverAnalyticalRunDiagnosticResultDataInfo(true);
                        m_ReportDiagnosticDataonChannel[resultNumber - 1] = false;
                    }
                    else
                    {
                        // With the flag clear, the caller gets an empty array and info false.
                        resultData = new DriverAnalyticalRunDiagnosticResultData[0];
                        resultDataInfo = new DriverAnalyticalRunDiagnosticResultDataInfo(false);
                    }
                    break;
                case 2:
                    if (m_ReportDiagnosticDataonChannel[resultNumber - 1])
                    {
                        DriverAnalyticalRunDiagnosticResultData driverResultData = new DriverAnalyticalRunDiagnosticResultData();
                        string fakeResults = Utility.GetConfigSetting<string>("FakeAnalyticalResults", string.Empty);
                        if (string.IsNullOrEmpty(fakeResults))
                        {
                            // The run-extension entry appears only when the run was extended; for
                            // example, a ramp time of 30 minutes with 10 minutes of extension
                            // gives totalRunTime 20, and the message is formatted with 20 and 10.
                            if (m_totalRunExtendMinutes > 0.0)
                            {
                                RampControl rampTime = this.m_method.method.GC.Oven.Setpoints.Temperature;
                                double totalRunTime = Utility.TotalRampTime(rampTime) - m_totalRunExtendMinutes;

                                // If the extension exceeds the ramp time, the difference is
                                // negative and no run-extension entry is added.
                                if (totalRunTime >= 0.0)
                                {
                                    driverResultData.AddResultDataItem(new DriverAnalyticalKeyValueInfo("Runtime_Extended", i18N.AnalyticalChannel_RunTime, string.Format(i18N.AnalyticalChannel_RunTimeExt_Message, totalRunTime, m_totalRunExtendMinutes)));
                                }
                            }

                            // Each level of the configuration chain is checked, and a missing
                            // level skips column reporting entirely.
                            if ((m_method != null) && 
                                (m_method.configuration != null) && 
                                (m_method.configuration.GCConfiguration != null) && 
                                (m_method.configuration.GCConfiguration.Variable != null) && 
                                (m_method.configuration.GCConfiguration.Variable.Column != null))
                            {
                                GC_ColumnInfo column;

                                for (int i=0; i < m_method.configuration.GCConfiguration.Variable.Column.Length; i++)
                                {
                                    column = m_method.configuration.GCConfiguration.Variable.Column[i];

                                    // Columns whose inlet connection is Unknown or DefaultRun are
                                    // skipped; the key uses the one-based position, so the third
                                    // array element gives "Column3" whether or not earlier columns
                                    // were skipped.
                                    if (column != null && 
                                        column.InletConnection != PneumaticConnectionEnum.Unknown && 
                                        column.InletConnection != PneumaticConnectionEnum.DefaultRun)
                                    {
                                        // A column with neither Type nor SerialNumber is reported
                                        // as uninventoried; otherwise the value is the ID part
                                        // taken from the name by SplitName, then " : ", then the
                                        // serial number.
                                        if (string.IsNullOrEmpty(column.Type) && string.IsNullOrEmpty(column.SerialNumber))
                                        {
                                            string idNumStr = String.Empty;
                                            string colType;
                                            ColumnDescription.SplitName(column.Name, out colType, out idNumStr);
                                            DriverAnalyticalKeyValueInfo keyValueData = new DriverAnalyticalKeyValueInfo("Column" + (i + 1), i18N.Column + " " + (i + 1), i18N.AnalyticalChannel_UninventoriedColumn);
                                            driverResultData.AddResultDataItem(keyValueData);

                                        }
                                        else
                                        {
                                            string idNumStr = String.Empty;
                                            string colType;
                                            ColumnDescription.SplitName(column.Name, out colType, out idNumStr);
                                            DriverAnalyticalKeyValueInfo keyValueData = new DriverAnalyticalKeyValueInfo("Column" + (i + 1), i18N.Column + " " + (i + 1), idNumStr + " : " + column.SerialNumber);
                                            driverResultData.AddResultDataItem(keyValueData);
                                        }
                                    }
                                }
                            }

                            //Report liner and syringes info.
                            if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC8890))
                            {
                                List<LinerBarcodeData> linerBarcodeList = UploadLinerInfo();
                                if (linerBarcodeList != null && linerBarcodeList.Count > 0)
                                {
                                    // Index 0 of the liner list is reported as the front position
                                    // and index 1 as the back.
                                    if (linerBarcodeList[0] != null && linerBarcodeList[0].LinerInfo != null)
                                    {
                                        string partNumber = i18N.AnalyticalChannel_NotAvailable;
                                        // A part or lot number that is null or empty becomes an
                                        // empty string, so part "P" with no lot gives the value "P
                                        // : ".
                                        if (!String.IsNullOrEmpty(linerBarcodeList[0].LinerInfo.PartNumber))
                                        {
                                            partNumber = linerBarcodeList[0].LinerInfo.PartNumber;
                                        }
                                        else
                                        {
                                            partNumber = string.Empty;
                                        }

                                        string lotNumber = i18N.AnalyticalChannel_NotAvailable;
                                        if (!String.IsNullOrEmpty(linerBarcodeList[0].LinerInfo.LotNumber))
                                        {
                                            lotNumber = linerBarcodeList[0].LinerInfo.LotNumber;
                                        }
                                        else
                                        {
                                            lotNumber = string.Empty;
                                        }

                                        // The entry is left out only when both the part and lot
                                        // numbers are empty.
                                        if (!String.IsNullOrEmpty(lotNumber) || !String.IsNullOrEmpty(partNumber))
                                        {
                                            DriverAnalyticalKeyValueInfo keyValueData = new DriverAnalyticalKeyValueInfo("FrontLiner", i18N.AnalyticalChannel_PositionFront + " " + i18N.Liner, partNumber + " : " + lotNumber);
                                            driverResultData.AddResultDataItem(keyValueData);
                                        }
                                    }

                                    // Same handling as the front liner, for the back position at
                                    // index 1.
                                    if (linerBarcodeList[1] != null && linerBarcodeList[1].LinerInfo != null)
                                    {
                                        string partNumber = i18N.AnalyticalChannel_NotAvailable;
                                        if (!String.IsNullOrEmpty(linerBarcodeList[1].LinerInfo.PartNumber))
                                        {
                                            partNumber = linerBarcodeList[1].LinerInfo.PartNumber;
                                        }
                                        else
                                        {
                                            partNumber = string.Empty;
                                        }

                                        string lotNumber = i18N.AnalyticalChannel_NotAvailable;
                                        if (!String.IsNullOrEmpty(linerBarcodeList[1].LinerInfo.LotNumber))
                                        {
                                            lotNumber = linerBarcodeList[1].LinerInfo.LotNumber;
                                        }
                                        else
                                        {
                                            lotNumber = string.Empty;
                                        }

                                        if (!String.IsNullOrEmpty(lotNumber) || !String.IsNullOrEmpty(partNumber))
                                        {
                                            DriverAnalyticalKeyValueInfo keyValueData = new DriverAnalyticalKeyValueInfo("BackLiner", i18N.AnalyticalChannel_PositionBack + " " + i18N.Liner, partNumber + " : " + lotNumber);
                                            driverResultData.AddResultDataItem(keyValueData);
                                        }
                                    }
                                }

                                // Syringe barcodes follow the same pattern as liners: index 0 is
                                // front, index 1 is back, and an entry is added only if a part or
                                // lot number is present.
                                List<SyringeBarcodeData> syringeBarcodeList = UploadSyringeInfo();
                                if (syringeBarcodeList != null && syringeBarcodeList.Count > 0)
                                {
                                    if (syringeBarcodeList[0] != null && syringeBarcodeList[0].SyringeInfo != null)
                                    {
                                        string partNumber = i18N.AnalyticalChannel_NotAvailable;
                                        if (!String.IsNullOrEmpty(syringeBarcodeList[0].SyringeInfo.PartNumber))
                                        {
                                            partNumber = syringeBarcodeList[0].SyringeInfo.PartNumber;
                                        }
                                        else
                                        {
                                            partNumber = string.Empty;
                                        }

                                        string lotNumber = i18N.AnalyticalChannel_NotAvailable;
                                        if (!String.IsNullOrEmpty(syringeBarcodeList[0].SyringeInfo.LotNumber))
                                        {
                                            lotNumber = syringeBarcodeList[0].SyringeInfo.LotNumber;
                                        }
                                        else
                                        {
                                            lotNumber = string.Empty;
                                        }

                                        if (!String.IsNullOrEmpty(lotNumber) || !String.IsNullOrEmpty(partNumber))
                                        {
                                            DriverAnalyticalKeyValueInfo keyValueData = new DriverAnalyticalKeyValueInfo("FrontSyringe", i18N.AnalyticalChannel_PositionFront + " " + i18N.AnalyticalChannel_Syringe, partNumber + " : " + lotNumber);
                                            driverResultData.AddResultDataItem(keyValueData);
                                        }
                                    }

                                    if (syringeBarcodeList[1] != null && syringeBarcodeList[1].SyringeInfo != null)
                                    {
                                        string partNumber = i18N.AnalyticalChannel_NotAvailable;
                                        if (!String.IsNullOrEmpty(syringeBarcodeList[1].SyringeInfo.PartNumber))
                                        {
                                            partNumber = syringeBarcodeList[1].SyringeInfo.PartNumber;
                                        }
                                        else
                                        {
                                            partNumber = string.Empty;
                                        }

                                        string lotNumber = i18N.AnalyticalChannel_NotAvailable;
                                        if (!String.IsNullOrEmpty(syringeBarcodeList[1].SyringeInfo.LotNumber))
                                        {
                                            lotNumber = syringeBarcodeList[1].SyringeInfo.LotNumber;
                                        }
                                        else
                                        {
                                            lotNumber = string.Empty;
                                        }

                                        if (!String.IsNullOrEmpty(lotNumber) || !String.IsNullOrEmpty(partNumber))
                                        {
                                            DriverAnalyticalKeyValueInfo keyValueData = new DriverAnalyticalKeyValueInfo("BackSyringe", i18N.AnalyticalChannel_PositionBack + " " + i18N.AnalyticalChannel_Syringe, partNumber + " : " + lotNumber);
                                            driverResultData.AddResultDataItem(keyValueData);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In fake mode, channel 2 reports only a fixed run-extension entry.
                            driverResultData.AddResultDataItem(new DriverAnalyticalKeyValueInfo("Runtime_Extended", "Runtime Extended", "Runtime extended by 10 min."));
                        }
                        resultData = new DriverAnalyticalRunDiagnosticResultData[1] { driverResultData };
                        resultDataInfo = new DriverAnalyticalRunDiagnosticResultDataInfo(true);
                        m_ReportDiagnosticDataonChannel[resultNumber - 1] = false;                       
                    }
                    else
                    {
                        resultData = new DriverAnalyticalRunDiagnosticResultData[0];
                        resultDataInfo = new DriverAnalyticalRunDiagnosticResultDataInfo(false);
                    }
                    break;
                // Any other result number returns no data but info true.
                default:                    
                    resultData = new DriverAnalyticalRunDiagnosticResultData[0];
                    resultDataInfo = new DriverAnalyticalRunDiagnosticResultDataInfo(true);
                    break;           
            }
        }
        #endregion

        #region IRCControlInjectionInfo Members

        public bool IsPresetInjectionInfoComplete()
        {
            // The flag is raised at the end of PresetInjectionInfo, after any injection-source
            // request has been sent.
            return m_CtrlInjtInf_PresetInjectionInfoReceived;
        }

        /// <summary>
        /// Notifies the driver of static information about the connected injectors on the instrument.  
        /// This information will not be reported to the driver again during that Run.  
        /// It may be retrieved at any time using the IRCControlInjectionInfo.GetCurrentInjectionInfo method.
        /// </summary>
        /// <param name="injectInfo"></param>
        public void PresetInjectionInfo(IRCInjectionInfo injectInfo)
        {
            // The info is stored first, but the completion flag is raised only at the end, so
            // IsPresetInjectionInfoComplete stays false while the request below is still being
            // sent.
            m_CtrlInjtInf_CurrentInjectionInfo = injectInfo;
            if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC8890))
            {
                //Send head space 
                SetInjectionSource request = new SetInjectionSource();
                // The request has run scope and is sent only if at least one headspace injector is
                // found.
                request.Scope = InjectionSourceScope.Run;
                request.InjectionSource = "";

                List<string> injectors = new List<string>();
                string injTypeID;
                foreach (IRCInjectorType injType in injectInfo.Injectors)
                {
                    //because injType maybe null when not using Air Sampling Module and Emitter... 
                    if (injType != null && !string.IsNullOrEmpty(injType.InjectorTypeID))
                    {
                        // IDs are matched in lower case by substring: "Front_Headspace" becomes
                        // "front_headspace", which holds both "headspace" and "front", and adds
                        // F_HEADSPACE_SOURCE; an ID holding both "front" and "back" adds both
                        // sources.
                        injTypeID = injType.InjectorTypeID.ToLower();
                        if (injTypeID.Contains("headspace"))
                        {
                            if (injTypeID.Contains("front"))
                            {
                                injectors.Add("F_HEADSPACE_SOURCE");
                            }
                            if (injTypeID.Contains("back"))
                            {
                                injectors.Add("B_HEADSPACE_SOURCE");
                            }
                        }
                    }
                }
                if (injectors.Count > 0)
                {
                    // The sources are joined with commas, so front and back together give
                    // "F_HEADSPACE_SOURCE,B_HEADSPACE_SOURCE".
                    request.InjectionSource = injectors[0];
                    for (int i = 1; i < injectors.Count; i++)
                    {
                        request.InjectionSource += "," + injectors[i];
                    }
                    // Non-fatal errors from the call go to OnNonFatalAccessorException, and the
                    // boolean reply is ignored.
                    GCAccessor<SetInjectionSource, bool> setInjectionSourceAccessor = new GCAccessor<SetInjectionSource, bool>(m_gc.SetInjectionSource, m_gc, OnNonFatalAccessorException);
                    bool bNotUsed;
                    setInjectionSourceAccessor.AccessGC(request, "SetInjectionSource", out bNotUsed);
                }
            }

            lock (m_objLock)
            {
                // Written under m_objLock, the same lock that guards the other shared injection
                // state.
                m_CtrlInjtInf_PresetInjectionInfoReceived = true;
            }
        }

        #endregion

        private string ReadEasySamplePrepLicenseKey()
        {
            // The license key is read from instrument-local driver data under the Easy SamplePrep
            // license key name.
            return ReadValueFromDriverDataStorage(EasySamplePrepLicenseInfo.EasySamplePrepLicense);
        }

        private string ReadValueFromDriverDataStorage(string key)
        {
            // A read-mode, instrument-local request goes through OnRequestDriverData; if no
            // handler is subscribed, driverData stays the new helper and its DriverData value
            // decides the result.
            IRCDriverData driverData = new DriverDataHelper();
            IRCDriverDataOptions driverDataOptions = new DriverDataOptionsHelper(EDriverDataMode.Read, EDriverDataScope.InstrumentLocal);

            // The cookie starts at -1 and is passed by reference, so a handler can change it; the
            // value is not used after the call.
            int cookie = -1;
            OnRequestDriverData(key, driverDataOptions, ref driverData, ref cookie);

            if (driverData.DriverData != null)
            {
                return driverData.DriverData;
            }

            //Return null otherwise.
            return null;
        }

        #region IRCSilentAutoConfig Members

        /// <summary>
        /// Produces a single auto-config entry for the connected GC, built from the saved
        /// auto-config XML or, if none is saved, from defaults and the current connection info.
        /// </summary>
        public void GetDeviceInformation(out string[] deviceID, out string[] autoConfigSettings)
        {
            RCUIAutoConfig.AutoConfigInfo savedInfo = null;

            // With no XML saved by SetAutoConfigInfo, default settings are used with the current
            // connection info, and m_connectSettings is cleared.
            if (string.IsNullOrEmpty(m_xmlAutoConfigInfo))
            {
                savedInfo = new RCUIAutoConfig.AutoConfigInfo();
                savedInfo.ConnectionInfo = new DataHelper.ConnectionInfoHelper(m_connectInfo);
                m_connectSettings = null;
            }
            else
            {
                savedInfo = Utility.GetFromXml<RCUIAutoConfig.AutoConfigInfo>(m_xmlAutoConfigInfo);
            }

            ControlRequestItem reqItem = new ControlRequestItem();
            reqItem.Type = ControlRequestItemType.GetAutoConfigInfo;
            // The request carries the saved connection info as XML, and the reply is unwrapped
            // twice: first into a ControlResponseItem, then its Response into a
            // GCContextualMethod.
            reqItem.ParamsXml = Utility.PutToXml(savedInfo.ConnectionInfo);

            string respXml;
            DoRequestResponse(Utility.PutToXml(reqItem), out respXml);
            ControlResponseItem respItem = Utility.GetFromXml<ControlResponseItem>(respXml);

            GCContextualMethod m = Utility.GetFromXml<GCContextualMethod>(respItem.Response);

            if (m != null && m.configuration != null)
            {
                // Saved keyboard-lock and prep-run options are copied into the configuration;
                // NoPrepOnManual is the inverse of PrepRunOnManual, and the Specified flags are
                // set so the XML serializer writes both values.
                m.configuration.KeyboardLockedExtended = savedInfo.KeyboardLock;
                m.configuration.KeyboardLockedExtendedSpecified = true;
                m.configuration.NoPrepOnManual = !savedInfo.PrepRunOnManual;
                m.configuration.NoPrepOnManualSpecified = true;
                // If the reported model name fails ValidateInstrument, deviceID is null and the
                // settings hold one empty string, which the caller receives instead of a
                // configuration.
                if (m.configuration.ConnectionSettings != null && !ValidateInstrument(m.configuration.ConnectionSettings.ModelName))
                {
                    deviceID = null;
                    autoConfigSettings = new string[] { "" };
                    return;
                }
            }
            m.configuration.ICFLicenseKey = savedInfo.ICFLicenseKey;
            
            // One device with ID "1" is reported, and its settings are the serialized method and
            // configuration.
            deviceID = new string[] { "1" };
            autoConfigSettings = new string[] { Utility.PutToXml(m) };           
        }

        public void SetAutoConfigInfo(string xmlAutoConfigInfo)
        {
            // The XML is only stored here; the next GetDeviceInformation call parses it.
            m_xmlAutoConfigInfo = xmlAutoConfigInfo;
        }

        #endregion

        // Occurs when the driver wants to make a request of the driver manager.
        public event DriverRequestEventHandler driverRequest
        {
            // Subscriptions are kept in m_evtAutoConfigDriverRequest, which is the field the
            // driver raises when it sends a request to the driver manager.
            add { m_evtAutoConfigDriverRequest += value; }
            remove { m_evtAutoConfigDriverRequest -= value; }
        }
    }
}
