using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using System.Reflection;
using System.Xml;
using System.Diagnostics;

using Agilent.RapidControl;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.ControlInterfaces;

using Agilent.RapidControl.SequenceInterfaces;
using Agilent.RapidControl.AnalyticalResults;

using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.GC7890.Driver;


using Agilent.Analytical.WS7890.Client;


using Agilent.Analytical.AutomationEngine.SamplePrep;
using System.Windows.Forms;


namespace Agilent.Analytical.GC7890.Driver {
    /// <summary>
    /// Driver Controller class for the Agilent 7890 GC WorkBench.
    /// Base Class: GCController
    /// </summary>
    public class WBController : GCController, IRCControlFullSequence {
        /// <summary>
        /// Milliseconds slept once before the first status enquiry so WorkBench components have
        /// time to appear in status; being public and static, changing it affects every instance.
        /// </summary>
        public static int WAIT_BEFORE_FIRST_STATUS_ENQ = 10000; // 10,000 msec for WB.

        /// <summary>
        /// Filled only between StartFullSequenceMode and the end of a full sequence download; the
        /// run path reads key 1 only, so a missing key 1 throws KeyNotFoundException.
        /// </summary>
        private Dictionary<int, string> methodSettingsDictionary;
        private Dictionary<int, string> pretreatSettingsDictionary;
        private IRCSequence sequence;
        /// <summary>
        /// Set by StartFullSequenceMode and cleared by EndFullSequenceMode; batch pretreat handling
        /// in DownloadPretreatSettings applies only while it is true.
        /// </summary>
        private bool fullSequenceDownloadRunning;
        /// <summary>
        /// Cleared at the start of each full sequence and set after the first batch injection, so
        /// the blank run and the sample list are built only once per sequence.
        /// </summary>
        private bool batchFirstSampleRun;
        /// <summary>
        /// Cleared in IsDeviceInitializedForRun so the first IsDeviceReadyForInjection of each
        /// batch or row downloads the method before deferring to the base check.
        /// </summary>
        private bool methodDownloadedForThisRun;

        public WBController() {
            tracer.TraceInformation("WBController ctor - WorkBench GC Controller");
        }
        private void SetIsWorkbench(bool isWorkbench) {
            EzspIsWorkbench.SetIsWorkbench(isWorkbench);
        }

        public override bool CanIConnectTo(string ModelID) {
            // The ModelID argument is not consulted; the answer depends only on whether the
            // configured model is the WorkBench.
            if (Agilent.Analytical.GC7890.Utility.IsGCModelNumber(Agilent.Analytical.GC7890.Utility.GC78SeriesModelNumber.GC7890WB)) {
                try {
                    // Switching the static instance of the web service to WB client.
                    this.SetIsWorkbench(true);
                } catch (System.TypeLoadException) { // TypeLoadException
                    // SamplePrepIF.2.3 is loaded before SamplePrepIF.2.4  Default is WBType = false (GC)
                    this.OnLogError((ELogErrorCodes.LEC_SuccessNotSpecified), i18NEzsp.ErrorWrongVersion, "Older version of SamplePrepIF.2.3 loaded.  IsWorkBench defaults to false. Please install latest AssemblyFileVersion.");
                }

                // Reports true even when the switch to the WorkBench client failed with
                // TypeLoadException, so the connection goes ahead as a plain GC.
                return (true);
            }
            return (false);
        }

        protected override Agilent.Analytical.GC7890.GCModel.GasChromatograph.EInconsistency CallIsConsistent(string xmlMethod,
                                                                                    GC_Configuration theClonedConfigLive,
                                                                                    ref string theConfigDifferences) {
            theConfigDifferences = string.Empty;
            // The base call's difference text goes into this local and is discarded, so callers
            // always receive an empty differences string.
            string dummy = null;

            tracer.TraceInformation("WBController::CallIsConsistent - Call to GasChromatograph.IsConsistentMethod supressed owing to the WorkBench requirement. Returning true for consistency by default.");

            // We submit this in case it finds something weird in older method binaries.
            Agilent.Analytical.GC7890.GCModel.GasChromatograph.EInconsistency InConsistent = base.CallIsConsistent(xmlMethod, theClonedConfigLive, ref dummy);
            if (InConsistent == Agilent.Analytical.GC7890.GCModel.GasChromatograph.EInconsistency.EI_Diff_Configuration) {
                this.Fire_LogError(ExtendedLogEventArg.LogCategory.Information,
                                        ExtendedLogEventArg.Action.None,
                                        i18N.WorkBench_InConsistentMethod_Warning);
            }

            // Inconsitencies are reported but not existential for WB.
            if (InConsistent != Agilent.Analytical.GC7890.GCModel.GasChromatograph.EInconsistency.EI_NoDiff) {
                // Any difference, configuration or otherwise, is downgraded to options-only so the
                // method is still accepted.
                return (Agilent.Analytical.GC7890.GCModel.GasChromatograph.EInconsistency.EI_Diff_OptionsOnly);
            }
            return (Agilent.Analytical.GC7890.GCModel.GasChromatograph.EInconsistency.EI_NoDiff);
        }

        protected override void waitBeforeEnquiringFirstStatus() {

            tracer.TraceInformation("Waiting for (" + WAIT_BEFORE_FIRST_STATUS_ENQ + " milli-seconds)" + " instrument components to show up in status.");
            System.Threading.Thread.Sleep(WAIT_BEFORE_FIRST_STATUS_ENQ);
            tracer.TraceInformation("Done waiting....");
        }

        protected override void EzspInitialization() {
            try {
                // Failures writing the licence value are swallowed so that base.EzspInitialization
                // always runs.
                this.WriteValue(EasySamplePrepLicenseInfo.EasySamplePrepLicense, "<LICENSE-KEY>");
            } catch (System.Exception) {
                // ignore
            }

            // Finish off with the base implementation.
            base.EzspInitialization();
        }

        /// <summary>
        /// Flag to tell the GCController to always download a blank run method for the first sample in this batch.
        /// </summary>
        protected override bool overrideWithBlankRun() {
            return true;
        }

        public override bool IsDeviceInitializedForRun() {
            // For each batch or sequence row set a flag to specify that a download is required
            // on the first injection in the batch/row
            methodDownloadedForThisRun = false;
            return base.IsDeviceInitializedForRun();
        }

        public override EDeviceReadyForInjection IsDeviceReadyForInjection() {
            // Download method now (done as part of the sample prep batch processing). Do here.
            if (!methodDownloadedForThisRun) {
                // The batch-mode result is not used here; the call only parses pretreat program 1
                // and throws if its XML cannot be loaded.
                this.IsPretreatmentProgramBatchMode(pretreatSettingsDictionary[1]);
                // Before the first batch injection the pretreat settings are downloaded first,
                // which in batch mode also builds the sample list; after that only the method is
                // downloaded.
                if (!batchFirstSampleRun) {
                    // Run download pretreat settings method (blank run method)
                    this.DownloadPretreatSettings(pretreatSettingsDictionary[1]);                    
                }

                RCDownloadInfo downloadInfo = new RCDownloadInfo();
                downloadInfo.DownloadOnly = false; // Start the method
                // Every download targets the single injector port.
                downloadInfo.InjectionLocation = "GC_INJECTOR"; // 7890 GC only has one injector port - GC_INJECTOR
                // Download the method
                DownloadSettings(methodSettingsDictionary[1], downloadInfo);

                // Reports ready without querying the instrument; later calls in the same batch or
                // row defer to the base readiness check.
                methodDownloadedForThisRun = true;
                return EDeviceReadyForInjection.Ready;
            } else {
                return base.IsDeviceReadyForInjection();
            }
        }

        public override void PerformPretreatInjection(IRCInjectionInfo InjectInfo) {
            bool fBatchMode;

            // Determine if this is a batch mode pretreat program
            fBatchMode = this.IsPretreatmentProgramBatchMode(pretreatSettingsDictionary[1]);

            if (fBatchMode == true) {
                // The first batch injection goes through the base pretreat path to create the
                // blank run, and every later one is a normal injection.
                if (!batchFirstSampleRun) {
                    // On the first injection step, ignore the real injection data and create an injection
                    // for the blank run
                    base.PerformPretreatInjection (InjectInfo);
                    batchFirstSampleRun = true;
                } else {
                    PerformInjection(InjectInfo);
                }
            } else {
                // If not batch mode, pass request to base class which will pass to ProcessSamples
                base.PerformPretreatInjection(InjectInfo);
            }
        }

        /// <summary>
        /// Downloads the pretreat settings, in batch mode when a full sequence download is running
        /// </summary>
        /// <param name="xmlPretreatSettings"></param>
        public override void DownloadPretreatSettings(string xmlPretreatSettings) {
            bool batchMode;

            batchMode = this.IsPretreatmentProgramBatchMode(xmlPretreatSettings);
            if ((this.fullSequenceDownloadRunning == true) && (batchMode == true)) {
                // Build the sample list from the sequence
                List<BatchSampleDescription> batchSampleList = new List<BatchSampleDescription>();

                // The list is built only before the first batch sample; after that an empty list
                // is passed on, so the sample list is sent once per sequence.
                if (!batchFirstSampleRun) {
                    IRCInjectionType theInjData;
                    string sampleName;

                    // Throws NullReferenceException if DownloadSequence has not supplied a
                    // sequence yet. Each entry uses only injector 0.
                    foreach(IRCSequenceEntry sequenceEntry in sequence.SequenceEntries) {
                        theInjData = sequenceEntry.InjectionInfo.Injectors[0].Injection;
                        sampleName = null;
                        try {
                            IRCInjectionTypeSampleName injDataSampleName = theInjData as IRCInjectionTypeSampleName;
                            if (injDataSampleName != null) {
                                sampleName = injDataSampleName.SampleName;
                            }
                        }
                        catch (Exception ex)
                        {
                            tracer.TraceEvent(System.Diagnostics.TraceEventType.Error, 0, ex.Message);
                        }
                        // Name fallback order: the interface's sample name, then SampleID, then a
                        // generated name; for example, vial 12 with neither name gives "Batch Vial
                        // 12".
                        if (string.IsNullOrEmpty(sampleName)) {
                            sampleName = theInjData.SampleID;
                        }
                        if (string.IsNullOrEmpty(sampleName)) {
                            sampleName = string.Format("Batch Vial {0}", sequenceEntry.InjectionInfo.Injectors[0].Injection.InjectionVial);
                        }
                        // Add this injection to the batch sample list for Sample Prep batch processing
                        batchSampleList.Add(new BatchSampleDescription(sequenceEntry.InjectionInfo.Injectors[0].Injection.InjectionVial, sampleName));
                    }
                }

                // Process this pretreat program in batch mode
                this.DownloadBatchPrepSettings(xmlPretreatSettings, batchSampleList);
            } else {
                // Otherwise, process it using the GC Controller
                base.DownloadPretreatSettings(xmlPretreatSettings);
            }
        }

        private string GetSampleName(object target) {
            string name = null;
            // Looks up the sample-name interface by name at run time, so a library without that
            // type yields null instead of a load failure.
            Assembly asm = Assembly.GetAssembly(typeof(IRCInjectionType));
            try {
                Type type = asm.GetType("Agilent.RapidControl.DataInterfaces.IRCInjectionTypeSampleName", true);

                name = type.InvokeMember(
                    "SampleName",
                    BindingFlags.GetProperty,
                    null,
                    target,
                    null) as string; // may return null if using the base class
                if (!String.IsNullOrEmpty(name)) {
                    return name;
                }
            } catch (TypeLoadException) {
                // Eat if type wasn't found
            } catch (TargetException) {
                // Eat type specific invoke exceptions
            }
            return null;
        }

        #region IRCControlFullSequence Members

        public event SequenceLockEventHandler sequenceLock;
        private void RaiseSequenceLockEvent(int lockedLineNumber) {
            if (null != sequenceLock) {
                sequenceLock(lockedLineNumber);
            }
        }

        private bool IsPretreatmentProgramBatchMode(string samplePrepXml) {
            XmlDocument doc = new XmlDocument();
            // Leaving the resolver null stops external entities and DTDs referenced by the
            // pretreat XML from being fetched.
            doc.XmlResolver = null;
            doc.LoadXml(samplePrepXml);
            XmlAttribute attr = doc.DocumentElement.Attributes["ProgramMode"];
            if (null != attr) {
                // The comparison is exact and case-sensitive; a missing attribute or any other
                // value means non-batch mode.
                if (attr.Value == "Batch") {
                    return (true);
                }
            }
            return (false);
        }

        public void StartFullSequenceMode() {
            tracer.TraceInformation("FullSequenceDownload:StartFullSequenceMode");
            // New dictionaries on each start drop the previous sequence's settings; until this
            // runs they are null and the Add methods throw.
            methodSettingsDictionary = new Dictionary<int, string>();
            pretreatSettingsDictionary = new Dictionary<int, string>();
            sequence = null;
            this.fullSequenceDownloadRunning = true;
            this.batchFirstSampleRun = false;
        }

        public void AddMethodSettings(int idMethod, string xmlSettings, string methodName) {
            tracer.TraceInformation("FullSequenceDownload:AddMethodSettings");
            // Dictionary.Add throws ArgumentException when the same id is added twice within one
            // sequence.
            methodSettingsDictionary.Add(idMethod, xmlSettings);
        }

        public void AddPretreatSettings(int idPretreat, string xmlSettings, string pretreatName) {
            tracer.TraceInformation("FullSequenceDownload:AddPretreatSettings");
            pretreatSettingsDictionary.Add(idPretreat, xmlSettings);
        }

        public void DownloadSequence(IRCSequence sequence) {
            tracer.TraceInformation("FullSequenceDownload:DownloadSequence");
            this.sequence = sequence;
        }

        public void EndFullSequenceMode(ESequenceModeEndReason reason) {
            tracer.TraceInformation("FullSequenceDownload:EndFullSequenceMode, reason = " + reason.ToString());
            this.fullSequenceDownloadRunning = false;
        }

        public eBeginSequenceUpdateResult BeginSequenceUpdate(int nStartLineNumber) {
            tracer.TraceInformation("FullSequenceDownload:BeginSequenceUpdate: line number = " + nStartLineNumber.ToString());
            // Always allows the update; no check is made against the running line.
            return (eBeginSequenceUpdateResult.eOKToUpdate);
        }

        public void EndSequenceUpdate() {
            tracer.TraceInformation("FullSequenceDownload:EndSequenceUpdate");
        }

        public int RequestLockedLineNumber() {
            tracer.TraceInformation("FullSequenceDownload:RequestLockedLineNumber");
            // Always reports 0 as the locked line.
            return (0);
        }
        #endregion
    }
}
