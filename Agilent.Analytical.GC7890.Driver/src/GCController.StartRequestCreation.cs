/*
 * Builds the start request the GC receives for one run from an injection specification.
 * CreateStartRequest sizes a four-slot sample-source array and returns a blank run when the spec
 * is null or overrideWithBlankRun returns true. Otherwise it walks the injector list and, by
 * injector ID, classifies the run as external, ALS, valve or mini sample station, filling the
 * matching slots. ALS and mini sample station entries can also produce a second request for an
 * overlapped next injection, plus a use forecast per injector. The method's injector ID and the
 * live configuration are read under m_objLock, and the first non-external injector fixes the
 * category that later entries must match.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Timers;
using System.Threading;
using System.Configuration;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.ControlInterfaces;
using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.AutoConfigControlInterfaces;
using Agilent.RapidControl.AnalyticalResults;
using Agilent.RapidControl.DriverStorageInterfaces;
using AutoConfigControlInterfaces = Agilent.RapidControl.AutoConfigControlInterfaces;
using SequenceInterfaces = Agilent.RapidControl.SequenceInterfaces;
using DriverStorageInterfaces = Agilent.RapidControl.DriverStorageInterfaces;
using ControlInterfaces = Agilent.RapidControl.ControlInterfaces;
using ResourceInterfaces = Agilent.RapidControl.ResourceInterfaces;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using System.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;

namespace Agilent.Analytical.GC7890.Driver
{
    public partial class GCController
            : IDisposable,
            AutoConfigControlInterfaces.IRCSilentAutoConfig,
            AutoConfigControlInterfaces.IRCAutoConfigControlIF,
            SequenceInterfaces.IRCControlFullSequenceResources,
            IEzspTrackedChangeEventHandler,
            IEzspControllerCallback,
            DriverStorageInterfaces.IRCDriverDataEventsIF,
            ControlInterfaces.IRCControlAutosampler,
            ResourceInterfaces.IRCResourcesProvider,
            ControlInterfaces.IRCControlExtendRun,
            ControlInterfaces.IRCControlPreSequencePhase,
            ControlInterfaces.IRCControlPostSequencePhase
    {
        /// <summary>
        /// Turns one injection specification into a RunInformation holding the current
        /// StartRequest, an optional NextRequestForGC for an overlapped injection, the run category
        /// and forecasts for ALS and mini sample station injectors. Invalid specifications throw
        /// ArgumentException or InvalidOperationException. An ALS volume with no usable syringe
        /// volume throws RCControlException, asking to abort only the current run. No
        /// RunInformation is returned on any of these paths.
        /// </summary>
        private RunInformation CreateStartRequest(IRCInjectionInfo injectionSpec)
        {
            // The using block disposes the ScopeTracer when the body exits, including through any
            // of the exception paths below.
            using (new ScopeTracer(tracer, (String.Format("CreateStartRequest()"))))
            {
                RunInformation runInfo = null;
                // Under XmlSerializer's Specified pattern, false keeps the position out of the
                // serialized request; only the first valve source with a numeric vial switches it
                // on further down.
                StartRequest requestForGC = new StartRequest();
                requestForGC.MultipositionValvePosition = 0;
                requestForGC.MultipositionValvePositionSpecified = false;

                // Four slots: indexes 0 and 1 hold the front and back ALS items, indexes 2 and 3
                // hold valve sources, and index 2 also holds the mini sample station. Every
                // non-throwing path fills all four before returning.
                requestForGC.SampleSource = new StartRequestSampleSource[4];
                runInfo = new RunInformation();
                // SandwichInfo is built from the caller's spec before a blank override can null
                // it, so an overridden blank run still carries sandwich info from the original
                // spec.
                runInfo.Sandwich = new SandwichInfo(injectionSpec);
                runInfo.RequestForGC = requestForGC;
                runInfo.NextRequestForGC = null;             //No overlapped injection yet

                // overrideWithBlankRun returns false in this class, but a subclass can override
                // it. A true result discards the spec so that the blank branch below runs instead.
                if (overrideWithBlankRun())
                {
                    injectionSpec = null;
                }

                if (injectionSpec == null)
                {
                    //
                    // Deal with a Blank Run
                    //
                    StartRequestSampleSource blankItem = new StartRequestSampleSource();
                    // One blankItem instance goes into all four slots, so the slots share a single
                    // object; a later change through one slot shows in all four.
                    blankItem.ItemElementName = ItemChoiceType2.BlankRun;
                    blankItem.Item = StartRequestSampleSourceBlankRun.BlankRun;
                    for (int i = 0; i < 4; i++)
                    {
                        requestForGC.SampleSource[i] = blankItem;
                    }
                    // The blank path returns before the Injectors array is examined, so a blank
                    // run never throws for a null or empty Injectors array.
                    runInfo.Category = RunCategory.Blank;

                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                      "Null injectionSpec, so StartRequest for blank run returned.");
                    return runInfo;
                }

                //
                // Generate the list of item choices by parsing the info supplied
                // in injectionSpec.Injection.
                //
                for (int i = 0; i < 4; i++)
                {
                    // Every slot starts as ALSDefaultLocation with item 0, and the run starts as
                    // External. The switch below overwrites slots and upgrades the category once
                    // it meets a non-external injector. If every entry is EXTERNAL or null, this
                    // default request is what gets returned.
                    StartRequestSampleSource choiceArrayItem = new StartRequestSampleSource();
                    choiceArrayItem.ItemElementName = ItemChoiceType2.ALSDefaultLocation;
                    choiceArrayItem.Item = 0;
                    requestForGC.SampleSource[i] = choiceArrayItem;
                }
                runInfo.Category = RunCategory.External;

                //
                // Get the injector specification list.
                //
                IRCInjectorType[] info = injectionSpec.Injectors;

                // A null array and an empty array are both rejected. A non-null spec must name at
                // least one entry, though individual entries may still be null; those are skipped
                // in the loop.
                if (info == null)
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
                      "Non-null injection spec has null Injector array");
                    throw new ArgumentException("CreateStartRequest() called with non-null injectionSpec with null Injector array");
                }
                else if (info.Length == 0)
                {
                    ReportProgrammingError("CreateStartRequest: non-null injectionSpec has empty Injector array");
                    throw new ArgumentException("CreateStartRequest() called with injectionSpec with empty Injector array");
                }
                int nInjectors = info.Length;
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                    "CreateStartRequest:  injectionSpec has info for {0} injection sources", nInjectors);

                string strInjectorIDInMethod;
                // gnSampleSourceCount is the budget of non-null entries that may be processed: one
                // when the method names an injector, otherwise the array length. Example: the
                // method names GC_Front and Injectors holds two non-null entries; the first spends
                // the budget and the second throws ArgumentException.
                int gnSampleSourceCount;
                {
                    //
                    // Get the injector that was specified in the method, if any.
                    //
                    lock (m_objLock)
                    {
                        // m_method is shared controller state, so it is read under m_objLock and
                        // only the InjectorID string is copied out. A null method or a null
                        // supplement is treated the same as no injector in the method.
                        strInjectorIDInMethod = (m_method != null && m_method.supplement != null) ? m_method.supplement.InjectorID : null;
                    }
                    if (string.IsNullOrEmpty(strInjectorIDInMethod))
                    {
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                    "Injection source not found in method.");
                        gnSampleSourceCount = nInjectors;
                    }
                    else
                    {
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                    "Injection source \"" + strInjectorIDInMethod + "\" specified in method.");
                        gnSampleSourceCount = 1;
                    }
                }


                // Valve sources fill index 2 and then index 3. iValve advances after each valve,
                // and the valve case rejects a third one.
                int iValve = 2;         //first valve source goes to index 2
                // The mini sample station source is written only at index 2.
                int iMiniSampleStation = 2;  //mini sample station source goes to index 2

                //
                // Loop through all the input specifications.
                //

                Nullable<double> frontSyringeVolume = null;
                // The syringe volumes, tray flags, turret limits and models are cached only once,
                // when the first GC_Front or GC_Back entry switches the category from External to
                // Als. Later ALS entries reuse those values, and a side that is not configured
                // keeps null, false, 0 or null.
                Nullable<double> backSyringeVolume = null;
                bool frontInjectorCompatibleWithTray = false;
                bool backInjectorCompatibleWithTray = false;
                // useBraceMethod is not reset inside the loop. Once any processed ALS injector's
                // model is G4513A, every later ALS entry in this call also goes through
                // FillInjectionInformationForLargerTray, whatever its own model.
                bool useBraceMethod = false; // true for G4513A injectors
                int turretMaxFront = 0;
                int turretMaxBack = 0;

                int numTrayPositions = 0;
                string frontInjectorModel = null;
                string backInjectorModel = null;
                bool usingLargerTray = false;
                // disallowOverlap becomes true the first time a next-injection volume cannot be
                // converted because no syringe volume exists. After that, every remaining ALS
                // entry records its forecast without an overlapped injection.
                bool disallowOverlap = false;

                for (int iThis = 0; iThis < nInjectors; iThis++)
                {
                    //
                    // Get the next "thing to inject".
                    //
                    IRCInjectorType thisSpec = info[iThis];

                    // Null entries are skipped before the budget is decremented, so they never
                    // count against a method-chosen injector.
                    if (thisSpec == null)
                    {
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                    "CreateStartRequest:  injectionSpec.Injector[{0}] is null", iThis);
                        continue;
                    }

                    //
                    // Get the InjectorID associated with this request.
                    //
                    // If the method specifies an injector ID, it overrides the
                    // injector ID in the injection spec.
                    //
                    string strInjectorID = thisSpec.InjectorTypeID;
                    // When the method names an injector, it replaces every entry's own
                    // InjectorTypeID. The budget of one then stops that ID from being applied to
                    // more than one non-null entry.
                    if (string.IsNullOrEmpty(strInjectorIDInMethod))
                    {
                        strInjectorID = thisSpec.InjectorTypeID;
                    }
                    else
                    {
                        strInjectorID = strInjectorIDInMethod;
                    }
                    if (string.IsNullOrEmpty(strInjectorID))
                    {
                        ReportProgrammingError(String.Format("CreateStartRequest:  injectionSpec.Injector[{0}].InjectorID is null or empty", iThis));
                        throw new ArgumentException(String.Format("In CreateStartRequest(), injectionSpec.Injector[{0}].InjectorID is null or empty", iThis));
                    }
                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                      "CreateStartRequest:  InjectorID for Injector[{0}] is \"{1}\"", iThis, strInjectorID);

                    //
                    // Break the InjectorID into its type and number (if specified).
                    //
                    if (gnSampleSourceCount < 1)
                    {
                        ReportProgrammingError("In CreateStartRequest, sample specification #{0} exceeded the number of sample sources", iThis);
                        throw new ArgumentException(String.Format("In CreateStartRequest, sample specification #{0} exceeded the number of sample sources", iThis));
                    }
                    // The check runs before the decrement, so with a budget of N the first N
                    // non-null entries pass and the next one throws. Without a method injector the
                    // budget equals the array length, so this check cannot fire.
                    --gnSampleSourceCount;

                    // The run category comes from the first non-external injector, and later
                    // entries must match it, so mixing ALS, valve and mini sample station sources
                    // throws ArgumentException. Nothing follows the switch inside the loop, so
                    // both continue and break move on to the next entry.
                    switch (strInjectorID)
                    {
                        //
                        // Check the types implemented to date.
                        //
                        case "EXTERNAL":
                            {
                                // EXTERNAL adds nothing to the request. It is accepted only while
                                // the category is still External: an EXTERNAL entry after an ALS,
                                // valve or mini sample station entry throws, while one before them
                                // is simply superseded.
                                if (runInfo.Category == RunCategory.External)
                                {
                                    continue;
                                }
                                ReportProgrammingError(string.Format("The current RunCategory ({0}) is incompatible with a external injection type", runInfo.Category));
                                throw new ArgumentException(
                                    String.Format("In CreateStartRunRequest, current category is {0}, but there is also a external source specification", runInfo.Category));
                            }
                        case "GC_Front":
                        case "GC_Back":
                            {
                                bool genSyringeUse = false;

                                //
                                // First add in generic RunCategory. We must fix after we can infer ALS/Valve/...
                                //
                                if (runInfo.Category == RunCategory.External)
                                {
                                    // Only the first ALS entry makes this switch. It rewrites all
                                    // four slots to the same defaults set earlier and then
                                    // snapshots the live configuration; a second ALS entry finds
                                    // Als already set and skips both steps.
                                    runInfo.Category = RunCategory.Als;
                                    //
                                    // Has to be ALS to ALS:Default; for the time being, we use this as the marker for
                                    // an injection from the tray.
                                    //
                                    for (int iChoice = 0; iChoice < 4; iChoice++)
                                    {
                                        StartRequestSampleSource choiceArrayItem = new StartRequestSampleSource();
                                        choiceArrayItem.ItemElementName = ItemChoiceType2.ALSDefaultLocation;
                                        choiceArrayItem.Item = 0;
                                        runInfo.RequestForGC.SampleSource[iChoice] = choiceArrayItem;
                                    }

                                    lock (m_objLock)
                                    {
                                        // Front and back values are cached only when that injector
                                        // is present and its syringe volume is specified.
                                        // Otherwise its syringe volume stays null, and a specified
                                        // injection volume for that side throws below. Tray values
                                        // are read whenever Tray exists, even when its Present
                                        // flag is false.
                                        if (m_configLive != null && m_configLive.Fixed != null && m_configLive.Fixed.ALS != null &&
                                            m_configLive.Variable != null && m_configLive.Variable.ALS != null)
                                        {
                                            if (m_configLive.Fixed.ALS.FrontInjector != null && m_configLive.Fixed.ALS.FrontInjector.Present &&
                                                m_configLive.Variable.ALS.FrontInjector != null && m_configLive.Variable.ALS.FrontInjector.SyringeVolumeSpecified)
                                            {
                                                //
                                                // We have a front Injector configured, so cache some useful information.
                                                //
                                                frontSyringeVolume = m_configLive.Variable.ALS.FrontInjector.SyringeVolume;
                                                frontInjectorCompatibleWithTray = m_configLive.Fixed.ALS.FrontInjector.CompatibleWithTray;
                                                turretMaxFront = m_configLive.Fixed.ALS.FrontInjector.TurretMaxSamples;
                                                frontInjectorModel = m_configLive.Fixed.ALS.FrontInjector.Model;
                                            }
                                            if (m_configLive.Fixed.ALS.BackInjector != null && m_configLive.Fixed.ALS.BackInjector.Present &&
                                                m_configLive.Variable.ALS.BackInjector != null && m_configLive.Variable.ALS.BackInjector.SyringeVolumeSpecified)
                                            {
                                                //
                                                // We have a back Injector configured, so cache some useful information.
                                                //
                                                backSyringeVolume = m_configLive.Variable.ALS.BackInjector.SyringeVolume;
                                                backInjectorCompatibleWithTray = m_configLive.Fixed.ALS.BackInjector.CompatibleWithTray;
                                                turretMaxBack = m_configLive.Fixed.ALS.BackInjector.TurretMaxSamples;
                                                backInjectorModel = m_configLive.Fixed.ALS.BackInjector.Model;
                                            }
                                            if (m_configLive.Fixed.ALS.Tray != null)
                                            {
                                                numTrayPositions = m_configLive.Fixed.ALS.Tray.Positions;
                                                usingLargerTray = m_configLive.Fixed.ALS.Tray.Present;
                                            }

                                        }
                                    }

                                }
                                // After the upgrade above, any category other than Als means a
                                // valve or mini sample station entry came earlier.
                                if (runInfo.Category != RunCategory.Als)
                                {
                                    ReportProgrammingError(string.Format("CreateStartRequest: Previous RunCategory is {0}, which is incompatible with InjectorID {1}.", runInfo.Category, strInjectorID));
                                    throw new ArgumentException(
                                        String.Format("In CreateStartRequest, current category is {0}, which is incompatible with InjectorID {1}.",
                                            runInfo.Category, strInjectorID));
                                }
                                // The ALS path reads the Injection on every entry, so a missing
                                // one is rejected here rather than later in the fill methods.
                                if (thisSpec.Injection == null)
                                {
                                    ReportProgrammingError("CreateStartRequest: For an ALS InjectorID, the Injection cannot be null");
                                    throw new ArgumentException(
                                      string.Format("CreateStartRequest() has InjectorID \"{0}\", but no Injector info", strInjectorID));
                                }
                                // pair collects this injector's current sample and, when overlap
                                // succeeds, its next sample. It is added to InjectorUseForecasts
                                // on every non-throwing path through this case.
                                InjectorUseForecast pair = new InjectorUseForecast(strInjectorID);
                                int iAlsItem;
                                // The initial 1 is always replaced by the cached front or back
                                // turret limit, which is 0 when that injector was not configured.
                                int turretMax = 1;
                                if (strInjectorID == "GC_Front")
                                {
                                    //
                                    // Front injector item
                                    //
                                    iAlsItem = 0;
                                    //
                                    // Compute the amount of liquid that will be required for this injection
                                    //  This is expressed as a percent of total volume.
                                    //
                                    if (thisSpec.Injection.VolumeSpecified)
                                    {
                                        // VolumePercent is the injection volume as a rounded
                                        // percentage of the syringe volume. Example: 1 µL from a
                                        // 10 µL syringe gives 100 × 0.1 = 10; 1.25 µL gives 12.5,
                                        // which Math.Round rounds to the even value 12. A missing
                                        // or non-positive syringe volume aborts the current run
                                        // instead of dividing by it.
                                        if (!frontSyringeVolume.HasValue || frontSyringeVolume.Value <= 0)
                                        {
                                            throw new RCControlException(RCControlException.RCActions.LogAndAbortCurrentRunOnly, i18N.NoRunNoFrontInjector);
                                        }
                                        pair.ThisSample.VolumePercent = (int)Math.Round(100 * (thisSpec.Injection.InjectionVolume / frontSyringeVolume.Value), 0);
                                    }
                                    else
                                    {
                                        // When no volume is specified, VolumePercent is left null
                                        // rather than 0, so no percentage is recorded for this
                                        // sample.
                                        pair.ThisSample.VolumePercent = (int?)null;
                                    }

                                    turretMax = turretMaxFront;
                                    genSyringeUse = frontInjectorCompatibleWithTray;
                                    // The model comparison is exact and case-sensitive.
                                    if (frontInjectorModel == "G4513A")
                                        useBraceMethod = true;
                                }
                                else
                                {
                                    //
                                    // Back injector item
                                    //
                                    iAlsItem = 1;

                                    if (thisSpec.Injection.VolumeSpecified)
                                    {
                                        // Same conversion as the front side, but against the back
                                        // syringe volume. A back volume with no back syringe
                                        // aborts the run even if the front syringe is configured.
                                        if (!backSyringeVolume.HasValue || backSyringeVolume.Value <= 0)
                                        {
                                            throw new RCControlException(RCControlException.RCActions.LogAndAbortCurrentRunOnly, i18N.NoRunNoBackInjector);
                                        }
                                        pair.ThisSample.VolumePercent = (int)Math.Round(100 * (thisSpec.Injection.InjectionVolume / backSyringeVolume.Value), 0);
                                    }
                                    else
                                    {
                                        pair.ThisSample.VolumePercent = (int?)null;
                                    }
                                    turretMax = turretMaxBack;
                                    genSyringeUse = backInjectorCompatibleWithTray;
                                    if (backInjectorModel == "G4513A")
                                        useBraceMethod = true;
                                }

                                // iAlsItem picks slot 0 or 1, so the front or back slot of the
                                // current request is filled in place on the object created above.
                                if (!useBraceMethod)
                                    FillInjectionInformation(iAlsItem, thisSpec.Injection, pair.ThisSample,
                                        runInfo.RequestForGC.SampleSource[iAlsItem], turretMax, numTrayPositions);
                                else
                                    FillInjectionInformationForLargerTray(iAlsItem, thisSpec.Injection, pair.ThisSample,
                                        runInfo.RequestForGC.SampleSource[iAlsItem], genSyringeUse, turretMax, numTrayPositions, usingLargerTray, thisSpec);

                                // With no next injection, or once an earlier entry has disabled
                                // overlap, the forecast is recorded without setting NextSample
                                // here and the loop moves on.
                                if (disallowOverlap || (thisSpec.NextInjection == null))
                                {
                                    runInfo.InjectorUseForecasts.Add(pair);
                                    continue;            // Start next iThis iteration; nothing else to do
                                }

                                tracePretreat.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                  "In CreateStartEvent(), an overlapped injection was requested");

                                //
                                // Handle an overlapped injection (OK to repeat this work for the next injection item in info[]), so
                                // long as the specified order is front... back
                                //
                                pair.NextSample = new SampleSpecification();
                                // NextRequestForGC is created once and shared. The first
                                // overlapping ALS entry builds it with default slots, and a second
                                // entry fills its own slot in that same request.
                                if (runInfo.NextRequestForGC == null)
                                {
                                    runInfo.NextRequestForGC = new StartRequest();
                                    runInfo.NextRequestForGC.MultipositionValvePosition = 0;
                                    runInfo.NextRequestForGC.MultipositionValvePositionSpecified = false;
                                    runInfo.NextRequestForGC.SampleSource = new StartRequestSampleSource[4];
                                    for (int iChoice = 0; iChoice < 4; iChoice++)
                                    {
                                        StartRequestSampleSource choiceArrayItem = new StartRequestSampleSource();
                                        choiceArrayItem.ItemElementName = ItemChoiceType2.ALSDefaultLocation;
                                        choiceArrayItem.Item = 0;
                                        runInfo.NextRequestForGC.SampleSource[iChoice] = choiceArrayItem;
                                    }
                                }

                                if (strInjectorID == "GC_Front")
                                {
                                    //
                                    // Front ALS injector.
                                    //
                                    if (info[iThis].NextInjection.VolumeSpecified)
                                    {
                                        // When the next volume cannot be converted, overlap is
                                        // abandoned for the whole run. The shared next request is
                                        // dropped, including any slot an earlier injector filled,
                                        // and disallowOverlap stops later entries from building a
                                        // new one.
                                        if (!frontSyringeVolume.HasValue || frontSyringeVolume.Value <= 0)
                                        {
                                            disallowOverlap = true;
                                            ReportProgrammingError("For injector \"GC_Front\", a next injection volume is specified, but no front syringe volume was found.  Cannot overlap injection.");
                                            runInfo.NextRequestForGC = null;
                                            pair.NextSample = null;
                                            runInfo.InjectorUseForecasts.Add(pair);
                                            continue;
                                        }
                                        // Same percentage rule as the current sample; info[iThis]
                                        // is the same entry as thisSpec.
                                        pair.NextSample.VolumePercent = (int)Math.Round(100 * (info[iThis].NextInjection.InjectionVolume / frontSyringeVolume.Value), 0);
                                    }
                                    else
                                    {
                                        pair.NextSample.VolumePercent = (int?)null;
                                    }
                                }
                                else
                                {
                                    //
                                    // Back ALS injector. 
                                    //
                                    if (info[iThis].NextInjection.VolumeSpecified)
                                    {
                                        // Mirrors the front case with the back syringe volume:
                                        // overlap is abandoned run-wide and the forecast is kept
                                        // with only the current sample.
                                        if (!backSyringeVolume.HasValue || backSyringeVolume.Value <= 0)
                                        {
                                            disallowOverlap = true;
                                            ReportProgrammingError("For injector \"GC_Back\", a next injection volume is specified, but no back syringe volume was found.  Cannot overlap injection.");
                                            runInfo.NextRequestForGC = null;
                                            pair.NextSample = null;
                                            runInfo.InjectorUseForecasts.Add(pair);
                                            continue;
                                        }
                                        pair.NextSample.VolumePercent = (int)Math.Round(100 * (info[iThis].NextInjection.InjectionVolume / backSyringeVolume.Value), 0);
                                    }
                                    else
                                    {
                                        pair.NextSample.VolumePercent = (int?)null;
                                    }
                                }
                                // The fill method chosen for the current sample also fills the
                                // next one, into the matching slot of NextRequestForGC.
                                if (!useBraceMethod)
                                    FillInjectionInformation(iAlsItem,
                                      info[iThis].NextInjection, pair.NextSample, runInfo.NextRequestForGC.SampleSource[iAlsItem], turretMax, numTrayPositions);
                                else
                                    FillInjectionInformationForLargerTray(iAlsItem, info[iThis].NextInjection, pair.NextSample,
                                        runInfo.NextRequestForGC.SampleSource[iAlsItem], genSyringeUse, turretMax, numTrayPositions, usingLargerTray, info[iThis]);

                                // If the fill left the next sample without a vial, the entire next
                                // request is dropped, not just this injector's slot, and the
                                // forecast keeps only the current sample.
                                if (string.IsNullOrEmpty(pair.NextSample.Vial))
                                {
                                    //
                                    // Invalid syringe source/turret/vial number; suppress it.
                                    //
                                    runInfo.NextRequestForGC = null;
                                    pair.NextSample = null;
                                }
                                runInfo.InjectorUseForecasts.Add(pair);
                                break;
                            }
                        case "GC_Valve1":
                        case "GC_Valve2":
                        case "GC_Valve3":
                        case "GC_Valve4":
                        case "GC_Valve5":
                        case "GC_Valve6":
                        case "GC_Valve7":
                        case "GC_Valve8":
                            {
                                //
                                // First add in generic RunCategory. We must fix after we can infer ALS/Valve/...
                                //
                                if (runInfo.Category == RunCategory.External)
                                {
                                    runInfo.Category = RunCategory.Valve;
                                }
                                // Like ALS, the first valve entry upgrades External to Valve, and
                                // later entries must also be valves. Valve entries add nothing to
                                // InjectorUseForecasts.
                                if (runInfo.Category != RunCategory.Valve)
                                {
                                    ReportProgrammingError(string.Format("CreateStartRequest: Previous RunCategory is {0}, which is incompatible with InjectorID {1}.", runInfo.Category, strInjectorID));
                                    throw new ArgumentException(
                                        String.Format("In CreateStartRequest, current category is {0}, which is incompatible with InjectorID {1}.",
                                            runInfo.Category, strInjectorID));
                                }

                                // iValve reaches 4 after two valves, so a third valve entry
                                // throws.
                                if (iValve >= 4)
                                {
                                    ReportProgrammingError("CreateStartRequest: the maximum allowable number of valve injection locations was exceeded.");
                                    throw new ArgumentException("The maximum allowable number of valve injection locations was exceeded.");
                                }

                                // The case labels already limit the ID to GC_Valve1 through
                                // GC_Valve8, and group 1 captures the single digit. Example:
                                // "GC_Valve5" gives Groups[0] "GC_Valve5", Groups[1] "5" and Count
                                // 2.
                                string strPatternValve = "GC_Valve([1-8])";
                                Match matchValve = Regex.Match(strInjectorID, strPatternValve);
                                if (!matchValve.Success)
                                {
                                    ReportProgrammingError(string.Format("CreateStartRequest: Although we are in the {0} case, strInjectorID \"{1}\" does not match the regular expression \"{2}\"", 
                                        "GC_Valve", strInjectorID, strPatternValve));
                                    throw new InvalidOperationException("In CreateStartRequest(), valve ID \"" + strInjectorID +
                                                "\" does not match Regex \"" + strPatternValve + "\"");
                                }

                                //
                                // The final piece should be the valve number captured by the expression
                                // GC_Valve([1-8]).
                                // 
                                GroupCollection grVV = matchValve.Groups;
                                if (grVV.Count != 2)
                                {
                                    ReportProgrammingError(string.Format("CreateStartRequest: Expected two Groups in matchValve; got {0}!", grVV.Count));
                                    throw new InvalidOperationException("In CreateStartRequest(), valve regex reported " + grVV.Count + " groups.");
                                }

                                string strValveNumber = grVV[1].Value;
                                if (string.IsNullOrEmpty(strValveNumber))
                                {
                                    ReportProgrammingError("CreateStartRequest for GC_Valve<n>: The value of the matched group is null or empty!");
                                    throw new InvalidOperationException("CreateStartRequest for GC_Valve<n>: The value of the matched group is null or empty!");
                                }

                                int numValveNumber;
                                // For the IDs this case accepts, the captured digit parses to a
                                // number from 1 to 8.
                                bool successValveNumber = int.TryParse(strValveNumber, out numValveNumber);
                                if (!successValveNumber)
                                {
                                    ReportProgrammingError(string.Format("CreateStartRequest: For injectorID {0}, cannot parse the vial number \"{1}\" as as integer", strInjectorID, strValveNumber));
                                    throw new InvalidOperationException(string.Format("In CreateStartRequest for injectorID {0}, cannot parse the valve number \"{1}\" as an integer", strInjectorID, strValveNumber));
                                }
                                // This writes into the existing default slot object rather than
                                // replacing it, changing its choice to GasSamplingValve with the
                                // valve number as Item. The first valve lands at index 2 and the
                                // second at index 3.
                                runInfo.RequestForGC.SampleSource[iValve].ItemElementName =
                                    ItemChoiceType2.GasSamplingValve;
                                runInfo.RequestForGC.SampleSource[iValve].Item = numValveNumber;

                                // Only the first valve, at index 2, can set the multiposition
                                // valve position; a second valve's vial is ignored here.
                                if (iValve != 2)
                                {
                                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                      "CreateStartRequest for valve {0}: not checking for multiposition valve position because not first element.", strInjectorID);

                                    //
                                    // Setting the multiposition valve locations only makes sense when the valve is first in the
                                    // order of choices (or Proteus sample sources, if you prefer.  Make sure there isn't an error
                                    // on the configuration page.
                                    //
                                }
                                else if (string.IsNullOrEmpty(thisSpec.Injection.InjectionVial))
                                {
                                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                      "CreateStartRequest for valve {0}: not checking for multiposition valve because Vial is null or empty.", strInjectorID);
                                }
                                else
                                {
                                    //
                                    // Set the multi-position valve position if applicable.
                                    //
                                    string strVial = thisSpec.Injection.InjectionVial;
                                    // The vial text must parse as an unsigned integer. For
                                    // example, "3" sets MultipositionValvePosition to 3 and marks
                                    // it specified, while "A3" or "-1" throws
                                    // InvalidOperationException.
                                    uint strVialAsNumber;
                                    bool success = uint.TryParse(strVial, out strVialAsNumber);
                                    if (!success)
                                    {
                                        string ss = String.Format("CreateStartRequest for valve {0} ERROR: could not parse vial number \"{1}\" as an integer.",
                                                            strInjectorID, strVial);
                                        ReportProgrammingError(ss);
                                        throw new InvalidOperationException(ss);
                                    }
                                    else
                                    {
                                        runInfo.RequestForGC.MultipositionValvePositionSpecified = true;
                                        runInfo.RequestForGC.MultipositionValvePosition = strVialAsNumber;
                                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                          "CreateStartRequest for {0}: MPV position set to {1}", strInjectorID, strVialAsNumber);
                                    }
                                }

                                iValve++;

                                break;
                            }
                        case "MiniSampleStation":
                            {
                                // The mini sample station follows the same category rule: the
                                // first such entry upgrades External, and any other existing
                                // category throws.
                                if (runInfo.Category == RunCategory.External)
                                {
                                    runInfo.Category = RunCategory.MiniSampleStation;
                                }
                                if (runInfo.Category != RunCategory.MiniSampleStation)
                                {
                                    ReportProgrammingError(string.Format("CreateStartRequest: Previous RunCategory is {0}, which is incompatible with InjectorID {1}.", runInfo.Category, strInjectorID));
                                    throw new ArgumentException(
                                        String.Format("In CreateStartRequest, current category is {0}, which is incompatible with InjectorID {1}.",
                                            runInfo.Category, strInjectorID));
                                }

                                // The check accepts index 2, where the mini sample station source
                                // is written.
                                if (iMiniSampleStation >= 3)
                                {
                                    ReportProgrammingError("CreateStartRequest: the maximum allowable number of mss injection locations was exceeded.");
                                    throw new ArgumentException("The maximum allowable number of mss injection locations was exceeded.");
                                }

                                runInfo.RequestForGC.SampleSource[iMiniSampleStation].ItemElementName =
                                    ItemChoiceType2.MiniSampleStation;
                                runInfo.RequestForGC.SampleSource[iMiniSampleStation].Item = 0;

                                InjectorUseForecast pair = new InjectorUseForecast(strInjectorID);

                                // The vial is copied as text, with no parsing or volume
                                // calculation, so VolumePercent is not set for this injector.
                                pair.ThisSample.Vial = info[iThis].Injection.InjectionVial;

                                // Without a next injection, the forecast holds only the current
                                // vial and the loop continues.
                                if (info[iThis].NextInjection == null)
                                {
                                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                      "CreateStartRequest NextInjection is null");
                                    runInfo.InjectorUseForecasts.Add(pair);
                                    continue;
                                }
                                else
                                {
                                    pair.NextSample = new SampleSpecification();
                                    // Unlike the ALS case, a next request created here starts with
                                    // MiniSampleStation in all four slots. If an earlier entry
                                    // already created one, that request is reused unchanged.
                                    if (runInfo.NextRequestForGC == null)
                                    {
                                        runInfo.NextRequestForGC = new StartRequest();
                                        runInfo.NextRequestForGC.MultipositionValvePosition = 0;
                                        runInfo.NextRequestForGC.MultipositionValvePositionSpecified = false;
                                        runInfo.NextRequestForGC.SampleSource = new StartRequestSampleSource[4];
                                        for (int iChoice = 0; iChoice < 4; iChoice++)
                                        {
                                            StartRequestSampleSource choiceArrayItem = new StartRequestSampleSource();
                                            choiceArrayItem.ItemElementName = ItemChoiceType2.MiniSampleStation;
                                            choiceArrayItem.Item = 0;
                                            runInfo.NextRequestForGC.SampleSource[iChoice] = choiceArrayItem;
                                        }
                                    }

                                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                      "CreateStartRequest NextInjection Vial {0}", info[iThis].NextInjection.InjectionVial);
                                    pair.NextSample.Vial = info[iThis].NextInjection.InjectionVial;

                                    // An empty next vial drops both the whole next request and the
                                    // next sample, leaving a forecast for the current sample only.
                                    if (string.IsNullOrEmpty(pair.NextSample.Vial))
                                    {
                                        runInfo.NextRequestForGC = null;
                                        pair.NextSample = null;
                                    }
                                    runInfo.InjectorUseForecasts.Add(pair);

                                }
                                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
                                  "CreateStartRequest for {0}", strInjectorID);
                                break;                                
                            }
                        // Any ID other than EXTERNAL, GC_Front, GC_Back, GC_Valve1 to GC_Valve8 or
                        // MiniSampleStation throws. Case variants such as "gc_front" also throw,
                        // because the switch compares strings exactly.
                        default:
                            {
                                ReportProgrammingError(string.Format("CreateStartRequest got an unrecognized InjectorID \"{0}\"", strInjectorID));
                                throw new ArgumentException(
                                  String.Format("CreateStartRequest got an unrecognized InjectorID \"{0}\"", strInjectorID));
                            }
                    }
                }
                // Reached only after every entry has been handled. The category reflects the first
                // non-external injector, or stays External if there was none.
                return runInfo;
            }
        }

        /// <summary>
        /// Subclasses can override this to force a blank run. This implementation returns false, so
        /// the caller's injection spec is used.
        /// </summary>
        protected virtual bool overrideWithBlankRun()
        {
            return false;
        }
    }
}
