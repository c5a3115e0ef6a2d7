/*
 * Loads, refreshes and caches the controller's contextual method. That method combines the method
 * read from the GC, its fixed and user configuration, and a locally stored supplement that
 * describes the chromatogram signals. InitializeContextualMethod builds the supplement from driver
 * settings, merges it with any method already cached and saves it. GetContextualMethod refreshes
 * the effective configuration and settles the WSDL version once through GetWsdlVersionFromGC. It
 * then calls GetFullMethod, which uploads the method and user configuration and swaps in a new
 * m_method that reuses the existing supplement. These paths share m_method, m_configLive,
 * m_wviWsdl and m_connectSettings, and most updates to them are made under m_objLock.
 */
using System;
using System.Diagnostics;
using System.Threading;

using static Agilent.Analytical.UIShared.Units;
using GC_ColumnInfo = Agilent.Analytical.WS7890.Client.GC_ColumnInfo;
using ColumnDescription = Agilent.Analytical.ColumnDB.ColumnDescription;
using GCContextualMethod = Agilent.Analytical.WS7890.Client.GCContextualMethod;
using GCMethod = Agilent.Analytical.WS7890.Client.Method;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.RapidControl.Types;

namespace Agilent.Analytical.GC7890.Driver
{
    public partial class GCController
    {
        /// <summary>
        /// Builds a GCContextualMethod whose supplement has NumberChromTraces entries in each
        /// per-signal array and fills it from the settings stored for strSerialNumber. Whatever the
        /// current m_method already carries is merged in, the result is published as m_method, and
        /// the supplement is saved. It returns at once when m_method already has a signal array, so
        /// a repeated call does not overwrite a loaded supplement.
        /// </summary>
        private void InitializeContextualMethod(string strSerialNumber)
        {
            using (new ScopeTracer(tracer, "InitializeContextualMethod()"))
            {
                lock (m_objLock)
                {
                    // The lock is dropped while the new method is built and taken again for the
                    // final merge, so anything another thread stores in m_method in between is
                    // still merged rather than lost.
                    if ((m_method != null) && (m_method.supplement != null) &&
                        (m_method.supplement.signal != null))
                    {
                        tracer.TraceEvent(TraceEventType.Information, 
                            Thread.CurrentThread.ManagedThreadId, 
                            "InitializeContextualMethod doing nothing; the current method already is initialized.");
                        return;
                    }
                }

                // The method is built in a local and only assigned to m_method at the end, so
                // other code keeps seeing the previous method until the supplement is complete.
                GCContextualMethod method = new GCContextualMethod();
                if (method.supplement == null)
                {
                    method.supplement = new MethodSupplement();
                }
                // Each array is replaced when it is missing or has the wrong length, so indexes 0
                // to NumberChromTraces-1 are valid below. For example, with 4 traces a 2-element
                // signal array is discarded and 4 default signals are made.
                if ((null == method.supplement.signal) || (NumberChromTraces != method.supplement.signal.Length))
                {
                    method.supplement.signal = new SignalSourceInfo[NumberChromTraces];
                    for (int i = 0; i < NumberChromTraces; i++)
                    {
                        method.supplement.signal[i] = MethodSupplement.MakeDefaultSignal();
                    }
                }
                if ((null == method.supplement.signalIsSaved) || (NumberChromTraces != method.supplement.signalIsSaved.Length))
                {
                    method.supplement.signalIsSaved = new bool[NumberChromTraces];
                    for (int i = 0; i < NumberChromTraces; i++)
                    {
                        method.supplement.signalIsSaved[i] = false;
                    }
                }
                if ((null == method.supplement.signalZero) || (NumberChromTraces != method.supplement.signalZero.Length))
                {
                    method.supplement.signalZero = new SubscribeToDataRequestZeroInfo[NumberChromTraces];
                    for (int i = 0; i < NumberChromTraces; i++)
                    {
                        method.supplement.signalZero[i] = new SubscribeToDataRequestZeroInfo();
                        method.supplement.signalZero[i].Zero = false;
                        method.supplement.signalZero[i].ZeroAt = null;
                    }
                }
                if ((null == method.supplement.signalTimeEvents) || (NumberChromTraces != method.supplement.signalTimeEvents.Length))
                {
                    method.supplement.signalTimeEvents = Utility.NewArray<SignalEventList>(NumberChromTraces);
                }
                // The SourcesInMethod config setting decides whether the supplement names an
                // injector. When the setting is off, InjectorID is forced to null here and again
                // after the settings are read.
                if (Agilent.Analytical.GC7890.Utility.GetConfigSetting("SourcesInMethod", false))
                {
                    method.supplement.InjectorID = "EXTERNAL";
                }
                else
                {
                    method.supplement.InjectorID = null;
                }

                using (DriverSettings settings = new DriverSettings(MethodSupplementFileName, strSerialNumber))
                {
                    // SignalStorageData holds a whole serialized MethodSupplement. The sentinel
                    // "NotInEnum" means nothing was stored, and the same sentinel marks every
                    // missing string key below.
                    string storage = (string)settings.GetValue<string>(SignalStorageData, "NotInEnum");
                    for (int i = 0; i < NumberChromTraces; i++)
                    {
                        // If stored XML exists and its signal array has exactly NumberChromTraces
                        // entries, the stored supplement replaces the one built above and the loop
                        // ends on its first pass. Otherwise every index falls through to the
                        // per-signal keys.
                        if ("NotInEnum" != storage)
                        {
                            MethodSupplement localSup = 
                                Agilent.Analytical.GC7890.Utility.GetFromXml<MethodSupplement>(storage);
                            if ((localSup.signal != null) && (NumberChromTraces == localSup.signal.Length))
                            {
                                method.supplement = localSup;
                                if ((localSup.signalTimeEvents != null) && (NumberChromTraces == localSup.signalTimeEvents.Length))
                                {
                                    break; //have full associated data; from the same instant in time
                                }
                                //we only want to store what's in phase with the current signal list for now
                                localSup.signalTimeEvents = Utility.NewArray<SignalEventList>(NumberChromTraces);
                                break;  //have full associated data; from the same instant in time
                            }
                        }
                        //use "described" method supplement signal and accompanying lists
                        SignalSourceInfo localSignal = new SignalSourceInfo();
                        SubscribeToDataRequestZeroInfo localSignalZero = new SubscribeToDataRequestZeroInfo();
                        bool bAcquire;
                        string stKeyStub;
                        //>note: 0 == enumeration value for none
                        string localValue;
                        // Setting keys are one-based: index 0 reads "Signal1" plus
                        // SignalStorageSuffixP0, index 1 reads "Signal2" plus that suffix, and so
                        // on.
                        stKeyStub = "Signal" + Convert.ToString(i + 1);
                        string key = stKeyStub + SignalStorageSuffixP0;
                        localValue = settings.GetString(key, "NotInEnum");
                        // With no stored value for the first component, slot i keeps the default
                        // signal, zero info and false saved flag set above.
                        if ("NotInEnum" == localValue)
                            tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId,
                                "No saved value retrieved from storage for {0}", key);
                        else
                        {
                            try
                            {
                                // Enum.Parse throws ArgumentException for a name that is not a
                                // member of SignalSourceModuleID; the catch turns that into 0 and
                                // logs a warning.
                                localSignal.P0 =
                                    (SignalSourceModuleID)
                                    Enum.Parse(localSignal.P0.GetType(), localValue);
                            }
                            catch (ArgumentException ex)
                            {
                                localSignal.P0 = 0;  //the None value
                                tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId,
                                    "Unable to parse \"{0}\" as a SignalSourceModuleID; {1}",
                                    localValue, ex.Message);
                            }
                            // When the first component is zero, the other three are zeroed in
                            // localSignal, but localSignal is not written into the arrays, so slot
                            // i keeps the defaults set above.
                            if (localSignal.P0 == 0)
                            {
                                //badness in signal descriptors; set to default
                                //conventionally the 3 components of the signal are zero if P0 is zero
                                localSignal.P1 = 0;
                                localSignal.P2 = 0;
                                localSignal.P3 = 0;
                                //initialize other data here since we won't read more from storage
                                bAcquire = false;
                            }
                            else
                            {
                                // The remaining components are read in order, and key is updated
                                // before each read so the error report names the key that failed.
                                // A missing second or third component yields "NotInEnum", which
                                // Enum.Parse rejects, so control lands in the catch.
                                try
                                {
                                    key = stKeyStub + SignalStorageSuffixP1;
                                    localValue = settings.GetString(key, "NotInEnum");
                                    localSignal.P1 =
                                        (SignalSourceSubSystemID)
                                        Enum.Parse(localSignal.P1.GetType(), localValue);
                                    key = stKeyStub + SignalStorageSuffixP2;
                                    localValue = settings.GetString(key, "NotInEnum");
                                    localSignal.P2 =
                                        (SignalSourceSignalID)
                                        Enum.Parse(localSignal.P2.GetType(), localValue);
                                    key = stKeyStub + SignalStorageSuffixP3;
                                    // The fourth component is read as an integer with default 0,
                                    // and the acquire flag with default false.
                                    localSignal.P3 = settings.GetInt32(key, 0);
                                    key = stKeyStub + SignalStorageSuffixAcquire;
                                    bAcquire = settings.GetBoolean(key, false);
                                }
                                catch (ArgumentException ex)
                                {
                                    // A parse failure here discards the whole signal: all four
                                    // components are zeroed and acquisition is off. Unlike the
                                    // zero-first-component case, this zeroed signal is still
                                    // stored in slot i.
                                    ReportProgrammingError("In InitializeContextualMethod, read {0}.P0 but {1} threw ArgumentException; {2}",
                                                           stKeyStub, key, ex.Message);
                                    //Defalut value for MethodSupplement: Not initialized
                                    localSignal.P0 = 0;
                                    localSignal.P1 = 0;
                                    localSignal.P2 = 0;
                                    localSignal.P3 = 0;
                                    bAcquire = false;
                                }
                                // Slot i gets localSignalZero, a freshly constructed
                                // SubscribeToDataRequestZeroInfo whose fields are not set here,
                                // rather than the one built earlier with Zero false and ZeroAt
                                // null.
                                method.supplement.signal[i] = localSignal;
                                method.supplement.signalZero[i] = localSignalZero;
                                method.supplement.signalIsSaved[i] = bAcquire;
                            }
                        }
                    }
                    //load the rest
                    method.supplement.enableAlsTray = settings.GetBoolean(SupStorageEnableTray, method.supplement.enableAlsTray);
                    // The remaining supplement fields use their current values as defaults, so
                    // keys absent from the settings keep what the stored XML or the fresh
                    // supplement provided.
                    method.supplement.firstSamplePreferences = settings.GetInt32(SupStorageFirstSamp, method.supplement.firstSamplePreferences);
                    string sOlMode = settings.GetString(SupStorageOLMode, "NotInEnum");
                    // The mode is stored by enum name. An unknown name is reported as a
                    // programming error and the mode is reset to 0.
                    if ("NotInEnum" != sOlMode)
                    {
                        try
                        {
                            method.supplement.overlappedInjectionMode =
                                (MethodSupplement.OverlappedInjectionMode)
                                Enum.Parse(method.supplement.overlappedInjectionMode.GetType(), sOlMode);
                        }
                        catch (ArgumentException ex)
                        {
                            ReportProgrammingError("InitializeContextualMethod retrieved value {0} for {1}, which threw ArgumentException {2}",
                                          sOlMode, SupStorageOLMode, ex.Message);
                            method.supplement.overlappedInjectionMode = 0;
                        }
                    }
                    method.supplement.overlappedInjectionDelay = settings.GetDouble(SupStorageOLDelay, method.supplement.overlappedInjectionDelay);
                    // The same SourcesInMethod rule applies as before: the stored injector is read
                    // only when the setting is on, with the earlier value ("EXTERNAL" or the
                    // stored supplement's) as default.
                    if (Agilent.Analytical.GC7890.Utility.GetConfigSetting("SourcesInMethod", false))
                    {
                        method.supplement.InjectorID = 
                            settings.GetString(SupStorageInjectorID, method.supplement.InjectorID);
                    }
                    else
                    {
                        method.supplement.InjectorID = null;
                    }
                }

                // Values already in memory win over values just read from storage. Configuration,
                // method and the scalar supplement fields are copied from the existing m_method,
                // while each signal array is copied only when its length matches
                // NumberChromTraces, so a mis-sized array never replaces a correctly sized one.
                lock (m_objLock)
                {
                    //keep what we got from somewhere else
                    if (m_method != null)
                    {
                        method.configuration = m_method.configuration;
                        method.method = m_method.method;
                        if (method.configuration != null)
                        {
                            // The keyboard and manual-prep flags come from controller fields, and
                            // the Specified flags are set so XML serialization includes them.
                            method.configuration.KeyboardLocked = m_KeyboardLocked;
                            method.configuration.KeyboardLockedSpecified = true;
                            method.configuration.NoPrepOnManual = m_NoPrepOnManual;
                            method.configuration.NoPrepOnManualSpecified = true;
                            method.configuration.KeyboardLockedExtended = m_KeyboardLockedExtended;
                        }
                        if (m_method.supplement != null)
                        {
                            method.supplement.enableAlsTray = m_method.supplement.enableAlsTray;
                            method.supplement.firstSamplePreferences = m_method.supplement.firstSamplePreferences;
                            method.supplement.InjectorID = m_method.supplement.InjectorID;
                            method.supplement.overlappedInjectionDelay = m_method.supplement.overlappedInjectionDelay;
                            method.supplement.overlappedInjectionMode = m_method.supplement.overlappedInjectionMode;
                            if (m_method.supplement.signal != null && m_method.supplement.signal.Length == NumberChromTraces)
                            {
                                method.supplement.signal = m_method.supplement.signal;
                            }
                            if (m_method.supplement.signalZero != null && m_method.supplement.signalZero.Length == NumberChromTraces)
                            {
                                method.supplement.signalZero = m_method.supplement.signalZero;
                            }
                            if (m_method.supplement.signalIsSaved != null && m_method.supplement.signalIsSaved.Length == NumberChromTraces)
                            {
                                method.supplement.signalIsSaved = m_method.supplement.signalIsSaved;
                            }
                            if (m_method.supplement.signalTimeEvents != null && m_method.supplement.signalTimeEvents.Length == NumberChromTraces)
                            {
                                method.supplement.signalTimeEvents = m_method.supplement.signalTimeEvents;
                            }
                        }
                    }
                    // m_method is replaced by reference inside the lock; the supplement is saved
                    // afterwards, outside the lock, from the local variable.
                    m_method = method;
                }
                SaveMethodSupplement(method.supplement);
            }
        }

        /// <summary>
        /// Refreshes the configuration from the GC and then the full method. It returns true only
        /// when the effective configuration read succeeds and, if reached, the method upload also
        /// succeeds. Whatever b ends up as, the MSD, vent, headspace, hydrogen sensor and schedule
        /// data on m_method are re-read on every call.
        /// </summary>
        private bool GetContextualMethod()
        {
            bool b;

            using (new ScopeTracer(tracer, "GetContextualMethod()"))
            {
                // The version captured before the call is compared afterwards to detect whether
                // first-time version negotiation changed it.
                string version = m_wviWsdl.VersionDate;  //if this goes null, fix accessor functions to requery

                //We do this for a side effect; getting the up-to-date merged version
                GCAccessor<object, GC_Configuration> acc7890 = new GCAccessor<object, GC_Configuration>(m_gc.GetEffectiveConfiguration, m_gc, OnAccessorException);
                // b reports whether GetEffectiveConfiguration succeeded, and it gates everything
                // up to the upload of the full method.
                GC_Configuration result7890 = acc7890.AccessGC(version, "GetEffectiveConfiguration", out b);

                if (b)
                {
                    lock (m_objLock)  //eliminate concurrency bugs
                    {
                        //replace the object in the cache with the one that's not .Released
                        if (null == m_configLive)
                        {
                            // The first successful result becomes m_configLive itself. Later
                            // results replace only its Fixed part, keeping the rest of the cached
                            // object, including the Variable part that GetFullMethod maintains.
                            m_configLive = result7890;
                        }
                        else
                        {
                            m_configLive.Fixed = result7890.Fixed;
                        }
                    }
                    // Negotiation runs once, because GetWsdlVersionFromGC marks the version as
                    // initialized on each of its outcomes once it has the firmware revision.
                    if (!m_wviWsdl.IsVersionInitialized)
                    {
                        //first time through, update wsdl version; test for version change
                        GetWsdlVersionFromGC(result7890);
                    }

                    string newVersion = m_wviWsdl.VersionDate;
                    //>Note: we accept null version as a signal to requery
                    if ((null != newVersion) && (0 != String.Compare(version, newVersion, StringComparison.InvariantCulture)))
                    {
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                          "Version changed from {0} to {1}; getting configuration again.", version,
                                          m_wviWsdl.VersionDate);
                        //requery
                        result7890 = acc7890.AccessGC(newVersion, "GetEffectiveConfiguration", out b);
                        if (b)
                        {
                            lock (m_objLock)  //eliminate concurrency bugs
                            {
                                //n.b. we want to keep the old connection settings, so just update the Fixed part
                                m_configLive.Fixed = result7890.Fixed;
                            }
                        }
                    }
                    // m_method and its configuration are dereferenced here without a check, so
                    // they must already be set, for example by InitializeContextualMethod.
                    m_method.configuration.ConnectionSettings.WsdlVersion = m_wviWsdl.VersionDate; //reasonably sure this won't be null now
                    //>Note: This is not a complete overwrite! we keep the supplemental data
                    GCContextualMethod result7890New = GetFullMethod(true);
                    if (null == result7890New)
                    {
                        b = false;
                    }
                    else if (s_bStoreTransfers)
                    {
                        // With s_bStoreTransfers on, the uploaded method is also written as a
                        // debug file tagged "ULContext".
                        string serializedmethod = Utility.PutToXml(result7890New);
                        // Store method to file
                        StoreDebugFile("ULContext", serializedmethod);
                    }
                }

                //check this each scan
                m_method.configuration.MSD = GetMSDConfiguration();
                // These reads act on m_method as it stands now, which after a successful upload is
                // the object GetFullMethod just stored. The vent method is fetched only when an
                // MSD configuration came back.
                if (null != m_method.configuration.MSD)
                {
                    //Get VENT only if configured
                    m_method.configuration.MSVentMethod = GetMSVentMethod();
                }
                m_method.configuration.Headspace = GetHeadspaceConfiguration();
                m_method.configuration.H2SensorInfo = GetHydrogenSensorInformation(m_method);
                GetInstrumentSchedule();
            }
            return b;
        }

        /// <summary>
        /// Returns null both when the negotiated WSDL version does not support the
        /// HeadspaceConfiguration feature and when the call fails. Failures are routed to
        /// OnNonFatalAccessorException rather than OnAccessorException.
        /// </summary>
        private HeadspaceConfiguration GetHeadspaceConfiguration()
        {
            // check for headspace capability
            if (!IsWSDLFeatureSupported("HeadspaceConfiguration", "2013-03-29", m_wviWsdl))
            {
                return null;
            }
            GCAccessor<string, HeadspaceConfiguration> acc7890 = new GCAccessor<string, HeadspaceConfiguration>(m_gc.GetHeadspace, m_gc, OnNonFatalAccessorException);
            bool b;
            HeadspaceConfiguration result7890 = acc7890.AccessGC(m_wviWsdl.VersionDate, "GetHeadspace", out b);
            if (b)
            {
                return result7890;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sends headspace settings only when the feature is supported by the negotiated version;
        /// the success flag returned through b is not inspected.
        /// </summary>
        private void SetHeadspaceConfiguration(HeadspaceConfiguration info)
        {
            // check for headspace capability
            if (!IsWSDLFeatureSupported("HeadspaceConfiguration", "2013-03-29", m_wviWsdl))
            {
                return;
            }
            GCAccessor<HeadspaceConfiguration, object> acc7890 = new GCAccessor<HeadspaceConfiguration, object>(m_gc.SetHeadspace, m_gc, OnNonFatalAccessorException);
            bool b;
            acc7890.AccessGC(info, "SetHeadspace", out b);
        }

        private MethodPlusType GetMSVentMethod()
        {
            // Requests a GetMethodPlus record selected by the Which value, using the current WSDL
            // version, and returns null when the call does not succeed.
            GCAccessor<GetMethodPlusParameters, MethodPlusType> acc7890 = 
                new GCAccessor<GetMethodPlusParameters, MethodPlusType>(m_gc.GetMethodPlus, 
                                                                     m_gc, OnNonFatalAccessorException);
            GetMethodPlusParameters param = new GetMethodPlusParameters();
            param.Which = "13";
            param.Version = m_wviWsdl.VersionDate;
            bool b;
            MethodPlusType result7890 = acc7890.AccessGC(param, "SetMethodPlus MSVent", out b);
            if (b)
            {
                return result7890;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Get current method back from GC and update local cached copy
        /// </summary>
        /// <returns></returns>
        private GCContextualMethod GetFullMethod(bool bUpdateInternal)
        {
            // Combines the uploaded method and user configuration with the cached connection
            // settings, live configuration and supplement plus freshly read auxiliary data. It
            // throws InvalidOperationException when the state check fails and returns null when
            // either upload fails.
            GCContextualMethod ctxMethod = null;
            using (new ScopeTracer(tracer, "GetFullMethod()"))
            {
                if (!IsStateValidForAction(ValidityTest.NonNullGC))
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "GetFullMethod() throwing InvalidOperationException because of invalid state");
                    throw new InvalidOperationException("GetFullMethod() called with driver in invalid state");
                }

                ctxMethod = new GCContextualMethod();

                // bGotMethod is reused by the second call, so afterwards false means either the
                // method read or the user configuration read failed; the configuration is
                // requested only if the method read worked.
                bool bGotMethod;
                GCAccessor<object, GCMethod> accmethod = new GCAccessor<object, GCMethod>(m_gc.GetMethod, m_gc, OnAccessorException);
                GCMethod method = accmethod.AccessGC(m_wviWsdl.VersionDate, "GetMethod", out bGotMethod);
                VariableConfiguration config = null;
                if (bGotMethod)
                {
                    GCAccessor<object, VariableConfiguration> acccfg = new GCAccessor<object, VariableConfiguration>(m_gc.GetUserConfiguration, m_gc, OnAccessorException);
                    config = acccfg.AccessGC(m_wviWsdl.VersionDate, "GetUserConfiguration", out bGotMethod);
                }
                if (!bGotMethod)
                {
                    ReportProgrammingError("Attempt to upload method from GC failed.");
                    Fire_LogError(ExtendedLogEventArg.LogCategory.Error, ExtendedLogEventArg.Action.None,
                                  i18N.MethodUploadFailed);
                    return null;
                }

                // Column fixes are applied to config before it is cached or serialized below.
                FixupLtmIIColumns(config);

                // This is occaisionally made null and may not be recoverable depending on who called it unless it throws.
                try
                {
                    // A NullReferenceException from this line, such as from a null config, is
                    // swallowed and CurrentUnits keeps its previous value.
                    Notifier.CurrentUnits = Agilent.Analytical.GC7890.Utility.wsPU(config.PressureUnits); //need this valid before we look at setpoints;
                }
                catch (NullReferenceException)
                {
                }

                ctxMethod.method = method;
                ctxMethod.configuration.ConnectionSettings = m_connectSettings;
                // GCConfiguration is set to the shared m_configLive object itself, so assigning
                // Variable on the next line also updates the cached configuration.
                ctxMethod.configuration.GCConfiguration = m_configLive;
                ctxMethod.configuration.GCConfiguration.Variable = config;

                string serializedmethod = string.Empty;
                lock (m_objLock)
                {
                    // The supplement is taken by reference from the current m_method, so signal
                    // data carries over when m_method is replaced below.
                    if (m_method != null)
                    {
                        ctxMethod.supplement = m_method.supplement;
                    }
                    else
                    {
                        ctxMethod.supplement = null;
                    }
                    ctxMethod.configuration.KeyboardLockedSpecified = true;
                    ctxMethod.configuration.KeyboardLocked = m_KeyboardLocked;
                    ctxMethod.configuration.NoPrepOnManualSpecified = true;
                    ctxMethod.configuration.NoPrepOnManual = m_NoPrepOnManual;
                    ctxMethod.configuration.KeyboardLockedExtended = m_KeyboardLockedExtended;
                    ctxMethod.configuration.KeyboardLockedExtendedSpecified = true;
                    ctxMethod.configuration.ICFLicenseKey = m_icfLicense;
                    // These auxiliary reads run while m_objLock is held, so any other code waiting
                    // on that lock also waits for these GC calls.
                    ctxMethod.configuration.MSD = GetMSDConfiguration();
                    if (null != ctxMethod.configuration.MSD)
                    {
                        ctxMethod.configuration.MSVentMethod = GetMSVentMethod();
                    }
                    ctxMethod.configuration.Headspace = GetHeadspaceConfiguration();
                    GetInstrumentSchedule(ctxMethod);
                    ctxMethod.configuration.H2SensorInfo = GetHydrogenSensorInformation(ctxMethod);

                    // Write out the current method content to m_method. Since this may need to updated on
                    // the software side even when it is not updated on the GC64.
                    if (bUpdateInternal)
                    {
                        m_method = ctxMethod;
                    }
                    if (null != m_configLive)
                    {
                        m_configLive.Variable = config;
                    }
                    // Serializing under the lock gives text that reflects one consistent state of
                    // the shared objects.
                    serializedmethod = Utility.PutToXml(ctxMethod);
                }

                if (!string.IsNullOrEmpty(serializedmethod))
                {
                    // A model is built from the serialized XML to list the signals this method
                    // supports. m_allowedSignals is cleared and refilled from it, and the model is
                    // disposed in finally even if the listing throws.
                    GasChromatograph modelforcommands = 
                        new GasChromatograph(Utility.GetFromXml<GCContextualMethod>(serializedmethod));
                    try
                    {
                        if (null != modelforcommands)
                        {
                            m_allowedSignals.Clear();
                            modelforcommands.GetSupportedSignals(m_allowedSignals);
                        }
                    }
                    finally
                    {
                        if (null != modelforcommands)
                            modelforcommands.Dispose();
                    }
                }
                if (s_bStoreTransfers)
                {
                    // The method is written as a debug dump tagged "ULMethod" and serialized again
                    // after the lock is released.
                    StoreDebugFile("ULMethod", Utility.PutToXml(ctxMethod));
                }
            }
            return ctxMethod;
        }

        private string GetFullMethodXml()
        {
            string result = null;
            using (new ScopeTracer(tracer, "GetFullMethodXml()"))
            {
                // Uploads the method with a cache update and returns the XML text of the result; a
                // null result from the upload is passed to PutToXml as is.
                GCContextualMethod ctxMethod = GetFullMethod(true);
                result = Agilent.Analytical.GC7890.Utility.PutToXml(ctxMethod);
            }
            return result;
        }

        /// <summary>
        /// Fix up LTM IIs if there are any.
        /// </summary>
        private void FixupLtmIIColumns(VariableConfiguration config)
        {
            // A null configuration or column list means there is nothing to fix.
            if (config == null || config.Column == null)
            {
                return;
            }
            foreach (GC_ColumnInfo col in config.Column)
            {
                // Only columns that GCLtm.IsReadOnlyLtm accepts and whose tag is valid are
                // rewritten, with their dimensions, serial number, type and name taken from the
                // tag properties. The type becomes the phase abbreviation, "#", then the type
                // number; for example "X" and 3 give "X#3".
                if (GCLtm.IsReadOnlyLtm(col) && col.Tag.Validity == TagValidity.Valid)
                {
                    col.NominalDiameter = col.Tag.Properties.Diameter;
                    col.NominalLength = col.Tag.Properties.Length;
                    col.FilmThickness = col.Tag.Properties.FilmThickness;
                    col.SerialNumber = col.Tag.Properties.IDNo;
                    col.Type = col.Tag.Properties.PhaseAbbrev + "#" + Convert.ToString(col.Tag.Properties.Type);
                    // The manufacturer text is a fixed string only when Manufacturer equals 1 and
                    // is empty otherwise; FormCombinedName joins it with the part number.
                    col.Name = ColumnDescription.FormCombinedName(
                        ((col.Tag.Properties.Manufacturer == 1)
                        ? "Agilent" 
                        : string.Empty),
                        col.Tag.Properties.PartNo);
                }
            }
        }

        /// <summary>
        /// Pass the GC7890 host name or IP address and the port where it can be reached when initializing contextual methods, etc.
        /// MULTIPLE CALLS DISCOURAGED
        /// </summary>
        /// <param name="strHostnameOrIPAddress"></param>
        /// <param name="nPortNbr"></param>
        private void MakeInitialContact(string strHostnameOrIPAddress, int nPortNbr)  
        {
            // Entry is traced here, and exit is traced in finally, whether or not setup throws.
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                              "MakeInitialContact(\"{0}\", {1}) called", 
                strHostnameOrIPAddress, nPortNbr);
            // Setup runs in order: proxy creation, then the license key, then the notification
            // host. A false result from either of the last two throws InvalidOperationException,
            // and no later step is attempted.
            try
            {
                //get valid endpoint and address for GC7890
                CreateGCProxy(strHostnameOrIPAddress, nPortNbr);
                if (!SetupLicenseKey())
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, 
                        "SetupLicenseKey() failed.");
                    throw new InvalidOperationException("SetupLicenseKey() failed"); 
                }
                if (!CreateNotificationThreadHost())
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, 
                        "MakeInitialContact() failed.");
                    throw new InvalidOperationException("CreateNotificationThreadHost() failed.") ; 
                }
            }
            finally
            {
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                    "MakeInitialContact(\"{0}\", {1}) exiting",  strHostnameOrIPAddress, nPortNbr);
            }
        }

        /// <summary>
        /// Queries GC service for current WSDL version
        /// </summary>
        /// <param name="config"></param>
        private void GetWsdlVersionFromGC(GC_Configuration config)
        {
            // Chooses the WSDL version used for later GC calls and records it in wvi, which is
            // read from m_wviWsdl, and in m_connectSettings. The whole body is skipped when the
            // version is already initialized or config lacks a firmware application revision.
            using (new ScopeTracer(tracer, "GetWsdlVersionFromGC()"))
            {
                WsdlVersionInfo wvi;
                lock (m_objLock)
                {
                    wvi = m_wviWsdl;
                    if (!wvi.IsVersionInitialized && (null != config) && (null != config.Fixed) &&
                        (null != config.Fixed.FWRevision) && (null != config.Fixed.FWRevision.GCApplication))
                    {
                        RevisionSpec rs = new RevisionSpec(config.Fixed.FWRevision.GCApplication);
                        // Firmware that does not compare greater than the fixed revision is not
                        // queried: its version is set to null and the connection's to empty, and
                        // GetContextualMethod skips its requery when the version is null.
                        if (rs.IsGreater("A.01.04"))
                        {
                            GCAccessor<object, string> accWsdl =
                                new GCAccessor<object, string>(m_gc.GetWSDLVersion, m_gc,
                                                               OnAccessorException);
                            bool bOk;
                            // The query is made with whatever version is known so far.
                            string strBestWsdlVersion = accWsdl.AccessGC(m_wviWsdl.VersionDate, "GetWSDLVersion", 
                                out bOk);
                            if (bOk)
                            {

                                // The GC's answer is used when it orders before
                                // HighestKnownWsdlVersion under invariant-culture string
                                // comparison. Equal or later answers are capped to
                                // HighestKnownWsdlVersion, so the chosen version never orders
                                // after the highest known one.
                                int nCompareRC = String.Compare(strBestWsdlVersion,
                                        Analytical.GC7890.Utility.HighestKnownWsdlVersion,
                                        StringComparison
                                        .InvariantCulture);
                                if (0 > nCompareRC)
                                {
                                    if (null != m_connectSettings)
                                    {
                                        m_connectSettings.WsdlVersion = strBestWsdlVersion;
                                    }
                                    wvi.VersionDate = strBestWsdlVersion;
                                }
                                else
                                {
                                    if (null != m_connectSettings)
                                    {
                                        m_connectSettings.WsdlVersion = Analytical.GC7890.Utility.HighestKnownWsdlVersion;
                                    }
                                    wvi.VersionDate = Analytical.GC7890.Utility.HighestKnownWsdlVersion;
                                }
                                wvi.IsVersionInitialized = true;
                            }
                            else
                            {
                                // A failed query leaves the version null but still marks it
                                // initialized, so the checks here and in GetContextualMethod skip
                                // negotiation on later calls.
                                wvi.VersionDate = null;
                                wvi.IsVersionInitialized = true;
                            }
                        }
                        else
                        {
                            if (null != m_connectSettings)
                            {
                                m_connectSettings.WsdlVersion = String.Empty;
                            }
                            wvi.VersionDate = null;
                            wvi.IsVersionInitialized = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the instrument schedule for the current method
        /// </summary>
        /// <returns></returns>
        public bool GetInstrumentSchedule()
        {
            // Delegates to the overload, passing the current cached m_method.
            return GetInstrumentSchedule(m_method);
        }
    }
}
