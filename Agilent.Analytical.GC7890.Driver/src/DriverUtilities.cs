/*
 * Builds the display and acquisition settings for one gas-chromatograph signal trace and writes
 * them into two optional helper objects. Two entry overloads first resolve a 1-based signal
 * number, either by matching a SignalSourceInfo against the method's signal list or by taking the
 * number directly. Both then call the worker overload. The worker derives the detector position,
 * sample frequency, trace name, y-axis title and divisor from the signal's module, subsystem and
 * signal IDs and from the configured detector at that position. It adds a run-start delay from the
 * signal time events and a signal association from firstSamplePreferences. On missing method parts
 * or an exception, it logs through tsGC and marks any supplied run info as not acquired.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.GC7890.GCLists;
using u18N = Agilent.Analytical.GC7890.u18N;
using u = Agilent.Analytical.GC7890.Utility;
using msp = Agilent.Analytical.GC7890.GCLists.CTCMSSIds;     // Constant definitions for MS Sampling Prep.
using Agilent.Analytical.GC7890.DataHelper;

namespace Agilent.Analytical.GC7890.Driver
 {
 internal class DriverUtilities
  {
   /// <summary>
   /// Shared by every method here. It is created with SourceLevels.Off, so events are dropped
   /// unless its switch level is raised.
   /// </summary>
   public static TraceSource tsGC = new TraceSource("GC7890:", SourceLevels.Off);
   /// <summary>
   /// Finds the 1-based position of signalInfo in the method's signal list by comparing P0, P1 and
   /// P2, and the first match wins. If nothing matches, iSigNum stays -1 and the worker then treats
   /// the signal as not acquired.
   /// </summary>
   public static void GetSignalInfo(SignalSourceInfo signalInfo, GasChromatograph theGC, GCContextualMethod superMethod, 
                                    ChromTraceInfoHelper objChromTraceInfo, ChromTraceRunInfoHelper objChromTraceRunInfo)
    {
     // Nothing can be derived without these parts, so any supplied run info is marked not acquired
     // with a zero run time.
     if ((superMethod == null) || (superMethod.configuration == null) || (superMethod.configuration.GCConfiguration == null) ||
         (superMethod.supplement == null) || (superMethod.supplement.signal == null))
      {
       tsGC.TraceEvent(TraceEventType.Error, 1, "GetSignalInfo Error: superMethod or one of its parts is null");
       objChromTraceInfo = null;
       if (objChromTraceRunInfo != null) { objChromTraceRunInfo.Acquire = false; objChromTraceRunInfo.RunTime  = 0; }
       return;
      }
     int iSigNum = -1;
     int counter = 1;
     foreach (SignalSourceInfo ssi in superMethod.supplement.signal)
      {
       // For example, a match on the third list element gives iSigNum 3.
       if ((ssi.P0 == signalInfo.P0) && (ssi.P1 == signalInfo.P1) && (ssi.P2 == signalInfo.P2)) { iSigNum = counter; break; }
       ++counter;
      }
     GetSignalInfo(signalInfo, iSigNum, theGC, superMethod, objChromTraceInfo, objChromTraceRunInfo);
    }
   /// <summary>
   /// Takes the 1-based signal number and passes element iSigNum-1 of the method's signal list to
   /// the worker.
   /// </summary>
   public static void GetSignalInfo(int iSigNum, GasChromatograph theGC, GCContextualMethod superMethod, 
                                    ChromTraceInfoHelper objChromTraceInfo, ChromTraceRunInfoHelper objChromTraceRunInfo)
    {
     // The Length test rejects numbers past the end of the list. With 4 signals, 5 is rejected and
     // 4 passes, indexing element 3.
     if ((superMethod == null) || (superMethod.configuration == null) || (superMethod.configuration.GCConfiguration == null) ||
         (superMethod.supplement == null) || (superMethod.supplement.signal == null) || (superMethod.supplement.signal.Length < iSigNum))
      {
       tsGC.TraceEvent(TraceEventType.Error, 1, "GetSignalInfo Error: superMethod or one of its parts is null, or Signal {{{0}}} not defined",iSigNum);
       objChromTraceInfo = null;
       if (objChromTraceRunInfo != null) { objChromTraceRunInfo.Acquire = false; objChromTraceRunInfo.RunTime  = 0; }
       return;
      }
     // The rule in Definitions runs after the length test, so a number that fits the list but is
     // not a valid signal number still stops here before indexing.
     if (!Definitions.IsSignalNumberValid(iSigNum))
      {
       tsGC.TraceEvent(TraceEventType.Error, 1, "GetSignalInfo Error: Signal Number passed in {{{0}}} is invalid", iSigNum);
       objChromTraceInfo = null;
       if (objChromTraceRunInfo != null) { objChromTraceRunInfo.Acquire = false; objChromTraceRunInfo.RunTime = 0; }
       return;
      }
     GetSignalInfo(superMethod.supplement.signal[iSigNum-1], iSigNum, theGC, superMethod, objChromTraceInfo, objChromTraceRunInfo);
    } // End of "public static void GetSignalInfo()"
   /// <summary>
   /// Only the helpers that are not null get filled. An iSigNum of -1 means the signal was not
   /// found in the method list, which turns off acquisition and the time-event lookup.
   /// </summary>
   public static void GetSignalInfo(SignalSourceInfo signalInfo, int iSigNum, GasChromatograph theGC, GCContextualMethod superMethod,
                                    ChromTraceInfoHelper objChromTraceInfo, ChromTraceRunInfoHelper objChromTraceRunInfo)
    {
     // if Chrom Trace Info is null, then do NOT update anything.
     // If Chrom Trace Run Info is null, then do NOT update anything
     bool bWantChromTraceInfo = (objChromTraceInfo != null);
     bool bWantChromTraceRunInfo = (objChromTraceRunInfo != null);

     #region Declarations
     // These defaults stand when the module switch does not override them: a chromatogram, 50 for
     // the sample frequency, detector letter A and name GCO.
     bool bAcquire = true;
     bool bIsChromatogram = true;
     double dYAxisDivisor = 1.0 / 7680.0;
     int iSampleFreq = 50;
     double dMethodRunTime = 0.0;
     string detectorLetter = "A";
     // Stays -1 for modules that are not detector or pressure outputs. That sets the run delay to
     // 0 and skips the configured-detector lookup below.
     int iDetPos = -1;                         // 0 is A, 1 is B, 2 is C, 3 is D
     string sDetName = "GCO";
     string sTraceName = u18N.SIG_OTHER;
     string sYAxisTitle = u18N.SIG_UNITS;
     string sSignalID = string.Empty;
     int iSignalAssociation;
     double dRunDelayTime;
     #endregion
     try
      {
       GC_Configuration gcConfig = superMethod.configuration.GCConfiguration;
       sDetName = "GCO";
       sTraceName = u18N.SIG_OTHER;
       if(theGC != null)
        {
         // If theGC is null, the run time stays 0.
         dMethodRunTime = theGC.RunTime() * 60;      // RunTime returns minutes, need to convert to seconds
         tsGC.TraceEvent(TraceEventType.Verbose, 1, "GetSignalInfo: Method Run Time calculated as {{{0}}} seconds", dMethodRunTime);
        }

       SignalSourceInfo ssi = signalInfo;
       // Unlike the other failure paths, this one keeps the computed method run time in the run
       // info.
       if (ssi == null)
        {
         tsGC.TraceEvent(TraceEventType.Error, 1, "GetSignalInfo: Signal {0} is not defined (ssi == null)", iSigNum);
         objChromTraceInfo = null;
         if (objChromTraceRunInfo != null)
          {
           objChromTraceRunInfo.Acquire = false;
           objChromTraceRunInfo.RunTime = dMethodRunTime;
          }
         return;
        }

       // Takes the time of the first RunStart event in this signal's time table. It stays 0 if
       // there is no signal number, no run info, no time events or no RunStart row. The index
       // assumes signalTimeEvents runs parallel to the signal list.
       int iDelayTime = 0;
       SignalEventList sel;
       if (iSigNum != -1)
        if (bWantChromTraceRunInfo)
         if (superMethod.supplement.signalTimeEvents != null)
          {
           sel = superMethod.supplement.signalTimeEvents[iSigNum - 1];
           if (sel != null) foreach (SignalTimeTableRow row in sel.Events) { if (row.Event == SignalEvents.RunStart) { iDelayTime = row.Time; break; } }
          }

       if (u.GetMyConfigSetting<bool>("ReportAllSignals", false)) if (iSigNum == -1) iSignalAssociation = -1;
       // firstSamplePreferences splits the signal list. Indexes below it get association 0 and the
       // rest get 1. A value of 0 or less gives 1 to all; a value at or above the list length
       // gives 0 to all. With a value of 2, signals 1 and 2 get 0 and signal 3 gets 1.
       if (superMethod.supplement.firstSamplePreferences <= 0) { iSignalAssociation = 1; }
       else if (superMethod.supplement.firstSamplePreferences >= superMethod.supplement.signal.Length) { iSignalAssociation = 0; }
       else
        {
         iSignalAssociation = iSigNum - 1 < superMethod.supplement.firstSamplePreferences ? 0 : 1;
         // With ReportAllSignals on, a first-group signal whose P0, P1 and P2 match a saved signal
         // in the second group gets association -1.
         if (iSigNum != -1)
          if (u.GetMyConfigSetting<bool>("ReportAllSignals", false))
           if ((iSignalAssociation == 0) && (iSigNum >= 1))
            {
             SignalSourceInfo ase = superMethod.supplement.signal[iSigNum - 1];
             for (int i = superMethod.supplement.firstSamplePreferences; i < superMethod.supplement.signal.Length; ++i)
              {
               SignalSourceInfo bse = superMethod.supplement.signal[i];
               if ((ase.P0 == bse.P0) && (ase.P1 == bse.P1) && (ase.P2 == bse.P2))
                if (superMethod.supplement.signalIsSaved[i]) { iSignalAssociation = -1; break; }
              }
            }
        }
       tsGC.TraceEvent(TraceEventType.Verbose, 1, "...For Signal Number {{{0}}}, SignalAssociation={1}, firstSamplePreferences={2}", iSigNum, iSignalAssociation, superMethod.supplement.firstSamplePreferences);
       sTraceName = SignalModuleIds.Display(ssi.P0);
       bIsChromatogram = true;
       // A signal that was not found is never acquired. bSignalIsSaved stays true when the saved
       // array is missing or too short, or when the number is -1.
       bAcquire = !(iSigNum == -1);
       bool bSignalIsSaved = true;
       if ((superMethod.supplement.signalIsSaved != null) && (superMethod.supplement.signalIsSaved.Length >= iSigNum))
        if (iSigNum != -1)
         bSignalIsSaved = superMethod.supplement.signalIsSaved[iSigNum - 1];

       #region Switch on Module ID
       // Detector and pressure outputs set the detector position and take the sample frequency
       // from P3. The other modules only adjust the name, units and divisor, and most mark the
       // trace as not integrable.
       switch (ssi.P0)
        {
         // An empty trace name later forces an empty SignalID as well.
         case SignalSourceModuleID.ResultsTable:
          sTraceName = string.Empty;
          sDetName = "UNK";
          bAcquire = false;
          break;
         case SignalSourceModuleID.PressureControl_A:
         case SignalSourceModuleID.DetectorOutput_A:
         case SignalSourceModuleID.ColumnApplication_SecondDetector:
         case SignalSourceModuleID.DetectorOutput_Aux_A:
          iDetPos = 0;
          iSampleFreq = ssi.P3;
          break;
         case SignalSourceModuleID.PressureControl_B:
         case SignalSourceModuleID.DetectorOutput_SecondColFID:
         case SignalSourceModuleID.DetectorOutput_Aux_B:
          iDetPos = 1;
          iSampleFreq = ssi.P3;
          break;
         case SignalSourceModuleID.PressureControl_C:
          iDetPos = 2;
          iSampleFreq = ssi.P3;
          break;
         case SignalSourceModuleID.PressureControl_D:
          iDetPos = 3;
          iSampleFreq = ssi.P3;
          break;
         case SignalSourceModuleID.TEST_PLOT:
          sDetName = "TST";
          sYAxisTitle = u18N.COUNTS;
          break;
         case SignalSourceModuleID.CarrierControl:
          bIsChromatogram = false;
          sYAxisTitle = Agilent.Analytical.UIShared.Units.Notifier.DisplayPressureUnits;
          dYAxisDivisor = Agilent.Analytical.UIShared.Units.Notifier.DisplayMultiplier;
          tsGC.TraceEvent(TraceEventType.Verbose, 1, "...For Signal Number {{{0}}}, YAxisTitle={1}, YAxisMultiplier={2}", iSigNum, sYAxisTitle, dYAxisDivisor);
          break;
         // The name is built from the module, P3, the subsystem and either T1/T2 or the signal's
         // display name. This replaces the value set in the inner switch.
         case SignalSourceModuleID.ColumnApplication:
          switch (ssi.P2)
           {
            case SignalSourceSignalID.Signal_T1:
             sTraceName = "T1";
             break;
            case SignalSourceSignalID.Signal_T2:
             sTraceName = "T2";
             break;
            default:
             sTraceName = SignalIds.Display(ssi.P2);
             break;
           }
          sTraceName = SignalModuleIds.Display(ssi.P0) + " " + ssi.P3.ToString() + " " + SignalSubSystemIds.Display(ssi.P1) + " " + sTraceName;
          dYAxisDivisor = 1.0;
          bIsChromatogram = false;
          break;
         case SignalSourceModuleID.MassSpec_QQQ:
          bIsChromatogram = false;
          dYAxisDivisor = 1.0;
          sTraceName = u.QQQChannelName(ssi.P3) + " " + SignalSubSystemIds.Display(ssi.P1) + " " + SignalIds.Display(ssi.P2);
          break;
         case SignalSourceModuleID.TemperatureControl:
          bIsChromatogram = false;
          dYAxisDivisor = 1.0;
          sTraceName = SignalModuleIds.Display(ssi.P0) + " " + SignalIds.Display(ssi.P2);
          break;
         default:
          sTraceName = SignalModuleIds.Display(ssi.P0);
          sTraceName += " " + SignalSubSystemIds.Display(ssi.P1); 
          sTraceName += " " + SignalIds.Display(ssi.P2);
          dYAxisDivisor = 1.0;
          bIsChromatogram = false;
          break;
        } // End of "switch (ssi.SignalModuleId)"
       #endregion

       // For example, a RunStart time of 100 at a frequency of 50 gives a delay of 2.0. A position
       // of -1 gives 0 whatever the event time.
       dRunDelayTime = iDetPos < 0 ? 0 : System.Convert.ToDouble(iDelayTime) / System.Convert.ToDouble(iSampleFreq);          // Must be acquisition rate, not PID Event Update Rate (mHz)
       tsGC.TraceEvent(TraceEventType.Verbose, 1, "...For Signal Number {{{0}}}, Detector Position is {{{1}}}", iSigNum, iDetPos);
       // The configured detector is used only when the position falls inside the Detector array.
       // Otherwise the units come from the subsystem and signal ID instead.
       if ((gcConfig != null) && (gcConfig.Fixed != null) && (gcConfig.Fixed.Detector != null))
        {
         if ((iDetPos >= 0) && (iDetPos < gcConfig.Fixed.Detector.Length))
          {
           tsGC.TraceEvent(TraceEventType.Verbose, 1, "...Want info for Detector Position {{{0}}}, Detector Array Length is {{{1}}}", iDetPos, gcConfig.Fixed.Detector.Length);
           if (Utility.IsNullOrEmpty((object[])(gcConfig.Fixed.Detector[iDetPos].Signal))) tsGC.TraceEvent(TraceEventType.Verbose, 1, "...gcConfig.Fixed.Detector[iDetPos].Signal reported as null or Empty");
           else tsGC.TraceEvent(TraceEventType.Verbose, 1, "...Position {{{0}}} ConfiguredForGC = {{{1}}}", iDetPos, gcConfig.Fixed.Detector[iDetPos].Signal[0].ConfiguredForGC);
           // Only the detector's first Signal entry is consulted. When it is configured for the
           // GC, position 0 gives letter A and 2 gives C, and the units and name come from its
           // device type.
           if ((!Utility.IsNullOrEmpty((object[])(gcConfig.Fixed.Detector[iDetPos].Signal))) && (gcConfig.Fixed.Detector[iDetPos].Signal[0].ConfiguredForGC))
            {
             detectorLetter = ((char)('A' + iDetPos)).ToString();
             DeviceTypeID detID = gcConfig.Fixed.Detector[iDetPos].Signal[0].TypeID;
             sYAxisTitle = Utility.DetectorHeightUnits(detID);
             // The second-detector flag is set only for these two modules. It makes the name DFPD
             // regardless of the device type.
             sDetName = DetectorTypeDescription(detID, (ssi.P0 == SignalSourceModuleID.ColumnApplication_SecondDetector) || (ssi.P0 == SignalSourceModuleID.DetectorOutput_SecondColFID));
            }
          }
         else
          {
           // Reached for any position outside the array, including -1. The signal-ID switch runs
           // second, so its title and divisor override the subsystem's.
           switch (ssi.P1)
            {
             case SignalSourceSubSystemID.BaseplateHeater:
             case SignalSourceSubSystemID.TowerHeater:
             case SignalSourceSubSystemID.HeatedZones:
              sYAxisTitle = u18N.DEGREES_C; 
              break;
             case SignalSourceSubSystemID.CarrierOne:
              sYAxisTitle = Agilent.Analytical.UIShared.Units.Notifier.DisplayPressureUnits;
              dYAxisDivisor = Agilent.Analytical.UIShared.Units.Notifier.DisplayMultiplier;
              break;
             case SignalSourceSubSystemID.FuelGasA:
              sYAxisTitle = u18N.ML_PER_MIN;
              break;
            } // end of switch (ssi.SignalSubSystemId)
           switch (ssi.P2)
            {
             case SignalSourceSignalID.MeasuredFMON:
              sYAxisTitle = "%";
              dYAxisDivisor = 0.0030525030525030524794277842499701;
              break;
             case SignalSourceSignalID.Signal_T2:
             case SignalSourceSignalID.Signal_T1:
              sYAxisTitle = u18N.COUNTS;
              dYAxisDivisor = 1.0;
              break;
             case SignalSourceSignalID.Signal_FMON_CO2:
              sYAxisTitle = "%";
              dYAxisDivisor = 1.0 / 10000.0;
              break;
             case SignalSourceSignalID.Resistance:
              sYAxisTitle = u18N.OHMS;
              dYAxisDivisor = 1.0;
              break;
            } // end of switch (ssi.SignalId)
          }  // end of "else" -- iPos out of bonds
        } // End of "if ((gcConfig != null) && (gcConfig.Fixed != null) && (gcConfig.Fixed.Detector != null))"

       // For a detector name FID at position 1, signal 3 gives FID3B, and a signal not found gives
       // FIDB. The F0 format prints the number without decimals.
       if (sTraceName == string.Empty) { sSignalID = string.Empty; sTraceName = string.Empty; }
       else if (iSigNum != -1) sSignalID = sDetName + iSigNum.ToString("F0") + detectorLetter;
       else sSignalID = sDetName + detectorLetter;
       if (bWantChromTraceInfo)
        {
         objChromTraceInfo.DetectorName = sDetName;
         objChromTraceInfo.IsEquidistant = true;
         objChromTraceInfo.IsIntegrable = bIsChromatogram;
         objChromTraceInfo.SignalID = sSignalID;
         objChromTraceInfo.TraceName = sTraceName;
         objChromTraceInfo.WantMultiChannnel = true;
         objChromTraceInfo.YAxisMult = dYAxisDivisor;
         objChromTraceInfo.YAxisTitle = sYAxisTitle;
        }
       if (bWantChromTraceRunInfo)
        {
         // Acquisition needs the signal to be both found in the list and marked as saved.
         objChromTraceRunInfo.Acquire = (bAcquire && bSignalIsSaved);
         objChromTraceRunInfo.SignalAssociation = new ChromTraceRunInfoSignalAssociationHelper(iSignalAssociation);
         objChromTraceRunInfo.IsEquidistant = true;
         objChromTraceRunInfo.IsIntegrable = bIsChromatogram;
         objChromTraceRunInfo.PostRunACQ = null;
         objChromTraceRunInfo.RunDelayTime = dRunDelayTime;
         objChromTraceRunInfo.RunTime = dMethodRunTime;
         objChromTraceRunInfo.SampleFreq = iSampleFreq;
         objChromTraceRunInfo.TraceName = sTraceName;
         objChromTraceRunInfo.YAxisMult = dYAxisDivisor;
         objChromTraceRunInfo.YAxisTitle = sYAxisTitle;
         objChromTraceRunInfo.SignalID = sSignalID;
        }
      } // End of "try"
     catch (Exception ex)
      {
       // Fields already written to the helpers before the exception stay as they were. Only
       // Acquire and RunTime of the run info are reset.
       tsGC.TraceEvent(TraceEventType.Error, 1, "GetSignalInfo Exception: " + ex.Message);
       objChromTraceInfo = null;
       if (objChromTraceRunInfo != null) { objChromTraceRunInfo.Acquire = false; objChromTraceRunInfo.RunTime  = 0; }
      }
     return;
    } // End of "public static void GetSignalInfo(SignalSourceInfo, int iSingNum, GasChromatograph, GCContextualMethod, ChromTraceInfoHelper, ChromTraceRunInfoHelper)"

   /// <summary>
   /// Generic detectors are reported as FID. The second-detector flag returns DFPD. Otherwise the
   /// enum name is used with its underscores removed, so Detector_FID gives DetectorFID.
   /// </summary>
   public static string DetectorTypeDescription(DeviceTypeID detID, bool is2nd = false)
    {
     if (detID == DeviceTypeID.Detector_Generic) { detID = DeviceTypeID.Detector_FID; }
     string sDet = is2nd ? "DFPD" : detID.ToString().Replace("_", string.Empty);
     return sDet;
    } // End of "public static string DetectorTypeDescription(DeviceTypeID)"

  } // End of "internal class DriverUtilities"
 } // End of "namespace Agilent.Analytical.GC7890.Driver"
