/*
 * Workbench process interface layered on RCProcessIF: it caches method and pretreat settings XML
 * by id as they are added, remembers the sequence passed to SetSequence, and in ValidateSequence
 * checks each sequence entry against the current default contextual method. The checks are front
 * and back syringe volumes taken from the pretreat "Tower" elements, and whether the entry's
 * method has a Peltier tray cooler that the current method lacks. The first entry with any
 * mismatch makes ValidateSequence return NotValid with a titled error list; otherwise the base
 * decides. EndSequenceValidation empties both caches, and IsConsistentMethod always reports
 * Consistent. AddMethodSettings, AddPretreatSettings and SetSequence are expected before
 * ValidateSequence, since it reads the cached settings and iterates the stored sequence.
 */
namespace Agilent.Analytical.GC7890.Driver
{
    using System;
    using System.Windows.Forms;
    using Agilent.Analytical.WS7890.Client;
    using Agilent.Analytical.GC7890.GCModel;
    using Agilent.RapidControl.ProcessInterfaces;
    using Agilent.RapidControl.SequenceInterfaces;
    using Agilent.Analytical.AutomationEngine.SamplePrep;
    using System.Xml;
    using System.Collections.Generic;
    using System.Diagnostics;
   
    /// <summary>
    /// This class implements the process interface for the WB specific DHS functionality
    /// </summary>
    public class WBProcessIF : RCProcessIF
    {
        /// <summary>
        /// Method settings XML keyed by method id, filled by AddMethodSettings and read in
        /// ValidateSequence for the Peltier check; id 0 is never stored.
        /// </summary>
        private Dictionary<int, string> methodSettingsDictionaryField;
        /// <summary>
        /// Pretreat settings XML keyed by pretreat id; an entry whose PretreatId is not in here is
        /// skipped by every workbench check in ValidateSequence.
        /// </summary>
        private Dictionary<int, string> pretreatSettingsDictionaryField;
        /// <summary>
        /// Last sequence given to SetSequence; ValidateSequence iterates its SequenceEntries.
        /// </summary>
        private IRCSequence sequenceField;
        /// <summary>
        /// This is a constructor of this class
        /// </summary>
        public WBProcessIF()
            : base()
        {
            tsGC.TraceInformation("WBProcessIF ctor - WorkBench Process Interface");

            // Both caches exist from construction, so the Add*Settings methods and
            // ValidateSequence can use them before any EndSequenceValidation replaces them.
            this.methodSettingsDictionaryField = new Dictionary<int, string>();
            this.pretreatSettingsDictionaryField = new Dictionary<int, string>();
        }
     

        /// <summary>
        /// Return a GC model object as a WB model object
        /// </summary>
        /// <param name="GCContextualMethod"></param>
        /// <returns></returns>
        public override GasChromatograph getMyChromatographicModel(GCContextualMethod GCContextualMethod)
        {
            // Hands back a WBChromatograph built from the contextual method instead of the base
            // model type.
            return new WBChromatograph(GCContextualMethod);
        }

        /// <summary>
        /// Updates module specific configaration settings. This is called by LoadConfigSettings during module initialization
        /// </summary>
        protected override void UpdateConfigDependencies()
        {
            // The workbench flag is set only when the model check matches the 7890B, and it is set
            // before base.UpdateConfigDependencies runs.
            if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7890B))
            {
                EzspIsWorkbench.SetIsWorkbench(true);
            }

            base.UpdateConfigDependencies();
        }

       public override EConsistentMethod IsConsistentMethod(string xmlMethodSettings, out string strInconsistencies)
        {
            strInconsistencies = string.Empty;

            // Receives the base's inconsistency text, which is then discarded; callers always get
            // an empty string through strInconsistencies.
            string dummyInconsistencies = null;
        
            tsGC.TraceInformation("WBProcessIF::IsConsistentMethod - Call to GasChromatograph.IsConsistentMethod supressed owing to the WorkBench requirement. Returning true for consistency by default.");

            // The base result only decides whether the warning is logged; it never reaches the
            // caller.
            EConsistentMethod eResult = base.IsConsistentMethod(xmlMethodSettings, out dummyInconsistencies);

            if (eResult != EConsistentMethod.Consistent)
            {
                LogEntryHelper(i18N.WorkBench_InConsistentMethod_Warning);
            }

            // Modified to alway return EConsistentMethod.Consistent because the returned value will be used in runlogic to determine whether to reprogram the GC.
            // We do not want to reprogram the GC in the WorkBench scenario according to requirements.
            return EConsistentMethod.Consistent;
        }


        public override void AddMethodSettings(int id, string xmlMethodSettings)
        {
            // Id 0 is not cached but is still forwarded to the base below; a repeated id replaces
            // the earlier XML, so the latest call wins.
            if (id != 0)
            {
                if (this.methodSettingsDictionaryField.ContainsKey(id))
                {
                    this.methodSettingsDictionaryField[id] = xmlMethodSettings;
                }
                else
                {
                    this.methodSettingsDictionaryField.Add(id, xmlMethodSettings);
                }
            }

            tsGC.TraceEvent(TraceEventType.Verbose, this.GetHashCode(), string.Format("WBProcessIF::AddMethodSettings({0},xmlMethodSettings)", id));

            base.AddMethodSettings(id, xmlMethodSettings);
        }

        public override void AddPretreatSettings(int id, string xmlPretreatSettings)
        {
            // Same caching rule as AddMethodSettings: id 0 is skipped and a repeated id overwrites
            // the earlier pretreat XML.
            if (id != 0)
            {
                if (this.pretreatSettingsDictionaryField.ContainsKey(id))
                {
                    this.pretreatSettingsDictionaryField[id] = xmlPretreatSettings;
                }
                else
                {
                    this.pretreatSettingsDictionaryField.Add(id, xmlPretreatSettings);
                }
            }

            tsGC.TraceEvent(TraceEventType.Verbose, this.GetHashCode(), string.Format("WBProcessIF::AddPretreatSettings({0},xmlPretreatSettings)", id));

            base.AddPretreatSettings(id, xmlPretreatSettings);
        }

        public override void StartSequenceValidation()
        {
            tsGC.TraceEvent(TraceEventType.Verbose, this.GetHashCode(), string.Format("WBProcessIF::StartSequenceValidation"));

            base.StartSequenceValidation();
        }

        public override void EndSequenceValidation()
        {
            tsGC.TraceEvent(TraceEventType.Verbose, this.GetHashCode(), string.Format("WBProcessIF::EndSequenceValidation"));
            tsGC.TraceEvent(TraceEventType.Verbose, this.GetHashCode(), "WBProcessIF::EndSequenceValidation - Flushing out previous MethodSettings and PretreatSettings.");

            // Freshly create the dictionaries because, at the time of validateSequence, the new dictionary will contain setting not relavent to it.
            this.methodSettingsDictionaryField = new Dictionary<int, string>();
            this.pretreatSettingsDictionaryField = new Dictionary<int, string>();

            // The caches are already empty when the base runs, so a later ValidateSequence finds
            // no settings and skips its checks until the settings are added again.
            base.EndSequenceValidation();
        }

        public override void SetSequence(IRCSequence sequence)
        {
            // Stored before the base call so ValidateSequence can iterate the same entries.
            this.sequenceField = sequence;

            tsGC.TraceEvent(TraceEventType.Verbose, this.GetHashCode(), string.Format("WBProcessIF::SetSequence(), id: {0}, lines: {1}", sequence.SequenceID, sequence.SequenceEntries.Length));

            base.SetSequence(sequence);
        }

        public override ESequenceValidationResult ValidateSequence(out IRCSequenceErrors errors)
        {
            List<IRCSequenceError> seqErrors = new List<IRCSequenceError>();

            string xmlContextualMethod = null;

            // The default method settings are the reference configuration that every sequence
            // entry is compared against.
            GetDefaultMethodSettings(out xmlContextualMethod);

            GCContextualMethod contextualMethod;

            // With no default method XML, none of the workbench checks run and the base alone
            // validates.
            if (string.IsNullOrEmpty(xmlContextualMethod))
            {
                tsGC.TraceEvent(TraceEventType.Error, this.GetHashCode(), "Can not get current contextual method. Configuration validation skipped.");
            }
            else
            {
                try
                {
                    // A parse failure is logged and leaves contextualMethod null, which also skips
                    // all workbench checks.
                    contextualMethod = Utility.GetFromXml<GCContextualMethod>(xmlContextualMethod);
                }
                catch (Exception e)
                {
                    tsGC.TraceEvent(TraceEventType.Error, this.GetHashCode(), "Unable to get current method from GetDefaultMethodSettings, Exception thrown. ( " + e.Message + " ).");
                    contextualMethod = null;
                }

                if (contextualMethod != null)
                {
                    // Iterate through all sequence entries
                    foreach (IRCSequenceEntry Entry in this.sequenceField.SequenceEntries)
                    {
                        // Entries with PretreatId 0 or no cached pretreat XML get no checks at
                        // all, not even the Peltier one.
                        if (Entry.PretreatId != 0 && pretreatSettingsDictionaryField.ContainsKey(Entry.PretreatId))
                        {
                            // Slot 0 is reserved for the title and slots 1 to 3 for at most three
                            // mismatch errors; count is the next free slot. Example: front syringe
                            // and Peltier mismatches fill slots 1 and 2, count ends at 3, and slot
                            // 3 stays null.
                            IRCSequenceError[] seqErrTmp = new IRCSequenceError[4];

                            int count = 1;

                            string xmlPreTreatSettings = pretreatSettingsDictionaryField[Entry.PretreatId];

                            XmlDocument vialPrepMethodXML = new XmlDocument();

                            XmlNodeList vpTowerNodeList = null;

                            // -1 means no "Tower" with a matching PositionName and a SyringeVolume
                            // was found, and it turns off that side's syringe comparison.
                            Double entrySyringeVolFront = -1;
                            Double entrySyringeVolBack = -1;

                            try
                            {
                                // If loading fails, the node list stays null, both volumes stay -1
                                // and the syringe checks are skipped, but the Peltier check still
                                // runs.
                                vialPrepMethodXML.LoadXml(xmlPreTreatSettings);
                                vpTowerNodeList = vialPrepMethodXML.GetElementsByTagName("Tower");
                            }
                            catch (Exception e)
                            {
                                tsGC.TraceEvent(TraceEventType.Error, this.GetHashCode(), "Exception while loading PretreatSettings. ( " + e.Message + " ).");
                                vialPrepMethodXML = null;
                            }

                            if (vpTowerNodeList != null)
                            {
                                // If several towers share a position name, the last one read sets
                                // the volume.
                                foreach (XmlNode inlet in vpTowerNodeList)
                                {
                                    XmlAttributeCollection attrCol = inlet.Attributes;
                                    XmlAttribute NameAttr = attrCol["PositionName"];
                                    XmlAttribute syringeVolAttrObj = attrCol["SyringeVolume"];

                                    if (syringeVolAttrObj != null && NameAttr != null && NameAttr.Value.Equals("GC_Front"))
                                    {
                                        // double.Parse follows the current culture, and a parse
                                        // exception here is outside any try block in this method,
                                        // so it leaves ValidateSequence.
                                        entrySyringeVolFront = double.Parse(syringeVolAttrObj.Value);
                                    }

                                    if (syringeVolAttrObj != null && NameAttr != null && NameAttr.Value.Equals("GC_Back"))
                                    {
                                        entrySyringeVolBack = double.Parse(syringeVolAttrObj.Value);
                                    }
                                }
                            }


                            // A front error needs a volume from the pretreat XML, a configured ALS
                            // front injector, and a configured volume that differs by exact double
                            // comparison; a missing ALS or injector means no error.
                            if (entrySyringeVolFront != -1 &&
                                contextualMethod.configuration.GCConfiguration.Fixed.ALS != null &&
                                contextualMethod.configuration.GCConfiguration.Fixed.ALS.FrontInjector != null &&
                                contextualMethod.configuration.GCConfiguration.Fixed.ALS.FrontInjector.SyringeVolume != entrySyringeVolFront)
                            {
                                RCSequenceError error = new RCSequenceError(i18N.WorkBench_SeqValidation_TabbedSpace + i18N.WorkBench_SeqValidation_FR_Syr_Mismatch);
                                seqErrTmp[count++] = error;
                            }


                            // Same rule as the front check, applied to the "GC_Back" tower volume
                            // and the back injector.
                            if (entrySyringeVolBack != -1 &&
                                contextualMethod.configuration.GCConfiguration.Fixed.ALS != null &&
                                contextualMethod.configuration.GCConfiguration.Fixed.ALS.BackInjector != null &&
                                contextualMethod.configuration.GCConfiguration.Fixed.ALS.BackInjector.SyringeVolume != entrySyringeVolBack)
                            {
                                RCSequenceError error = new RCSequenceError(i18N.WorkBench_SeqValidation_TabbedSpace + i18N.WorkBench_SeqValidation_BK_Syr_Mismatch);
                                seqErrTmp[count++] = error;
                            }

                            // Validation No.3 - Peltier availability mismatch
                            if (contextualMethod.configuration.GCConfiguration.Variable.ALS != null &&
                                contextualMethod.configuration.GCConfiguration.Variable.ALS.Tray != null &&
                                Entry.MethodId != 0 && methodSettingsDictionaryField.ContainsKey(Entry.MethodId))
                            {
                                // xmlContextualMethod is reused for the entry's method XML; the
                                // default method is already parsed into contextualMethod, so the
                                // reference is unaffected.
                                xmlContextualMethod = methodSettingsDictionaryField[Entry.MethodId];

                                // Validataion of whether the entry's method tray can be peltier cooled while current contextual method tray cannot.
                                if (!string.IsNullOrEmpty(xmlContextualMethod))
                                {
                                    try
                                    {
                                        GCContextualMethod itemMethod = Utility.GetFromXml<GCContextualMethod>(xmlContextualMethod);
                                        if (itemMethod != null)
                                        {
                                            // Peltier capability means only that the tray has a
                                            // PeltierCooler node.
                                            Boolean currContextMethodTrayCapablePeltier = contextualMethod.configuration.GCConfiguration.Variable.ALS.Tray.PeltierCooler != null ? true : false;
                                            Boolean validContextMethodTrayCapablePeltier = false;

                                            // Check if the valid method has tray nodes.
                                            if (itemMethod.configuration.GCConfiguration.Variable.ALS != null && itemMethod.configuration.GCConfiguration.Variable.ALS.Tray != null)
                                            {
                                                // A sufficient condition for a tray node to be able to perform peltier cooling.
                                                validContextMethodTrayCapablePeltier = itemMethod.configuration.GCConfiguration.Variable.ALS.Tray.PeltierCooler != null ? true : false;
                                            }

                                            // Only one direction is an error: the entry's method
                                            // has a cooler and the current method does not. The
                                            // reverse case passes.
                                            if (validContextMethodTrayCapablePeltier && !currContextMethodTrayCapablePeltier)
                                            {
                                                RCSequenceError error = new RCSequenceError(i18N.WorkBench_SeqValidation_TabbedSpace + i18N.WorkBench_SeqValidation_Peltier_Missing);
                                                seqErrTmp[count++] = error;
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // A bad entry method is logged and only skips the Peltier
                                        // check; any syringe errors already counted still fail the
                                        // entry.
                                        tsGC.TraceEvent(TraceEventType.Error, this.GetHashCode(), "Exception thrown while loading method from MethodSettings. ( " + e.Message + " ).");
                                    }
                                }
                            }

                            // Not valid if errors are detected.
                            if (count > 1)
                            {
                                // The title goes in slot 0 only when at least one error was added.
                                // The method then returns at the first failing entry, so later
                                // entries are not checked and the base validation is not called.
                                RCSequenceError errorTitle = new RCSequenceError(i18N.WorkBench_SeqValidation_Mimatch_Title);
                                seqErrTmp[0] = errorTitle;

                                errors = new RCSequenceErrors(seqErrTmp);
                                return ESequenceValidationResult.NotValid;
                            }
                        }
                    }
                }
            }

            // Reached when no entry had a mismatch or the checks were skipped; the base then sets
            // both the result and errors.
            return base.ValidateSequence(out errors);
        }      
    }
}
