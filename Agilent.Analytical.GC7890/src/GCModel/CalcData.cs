/*
 * Holds one set of inlet, column, oven, injector and liner settings that the calculator dialogs
 * read and edit, plus a small enum that says where such a set came from. Most properties just
 * store a field, but the syringe capacity, injector model number and injection volume setters all
 * derive the allowed injection-volume range. The copy constructor copies every field and gives the
 * copy its own oven program and ramp lines, so a dialog can edit a copy without touching the
 * source. A helper formats one value with an optional unit and returns null instead of throwing
 * when formatting fails.
 */
using System;
using System.Collections.Generic;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// Holds the inlet, column, oven and injection settings that the calculators work on.
    /// </summary>
    public class CalcData
    {
        #region properties
        // -------------------------------------------------------------------------------------------------
        public double InjectionVolume
        {
            // The derived range depends only on syringe capacity and the injector model number.
            // The volume stored here is not clamped to that range.
            get { return m_injectionVolume; }
            // Changing the volume, syringe capacity or injector model recomputes the allowed
            // injection range.
            set { m_injectionVolume = value; UpdateInjectionVolumeRange(); }
        }

        // -------------------------------------------------------------------------------------------------
        public double InletTemperature
        {
            get { return m_inletTemperature; }
            set { m_inletTemperature = value; }
        }

        // -------------------------------------------------------------------------------------------------
        public double InletPressure
        {
            // The inlet pressure is not checked against its min and max here. The method
            // translator dialog compares a calculated pressure against those limits before saving.
            get { return m_InletPressure; }
            set { m_InletPressure = value; }
        }

        // -------------------------------------------------------------------------------------------------
        public double InletPressureMax
        {
            get { return m_InletPressureMax; }
            set { m_InletPressureMax = value; }
        }

        // -------------------------------------------------------------------------------------------------
        public double InletPressureMin
        {
            get { return m_InletPressureMin; }
            set { m_InletPressureMin = value; }
        }

        // -------------------------------------------------------------------------------------------------
        public double OvenMax
        {
            get { return m_OvenMax; }
            set { m_OvenMax = value; }
        }
        // -------------------------------------------------------------------------------------------------
        public double OvenMin
        {
            get { return m_OvenMin; }
            set { m_OvenMin = value; }
        }

        // -------------------------------------------------------------------------------------------------
        public double SyringeCapacity
        {
            get { return m_SyringeCapacity; }
            // Example: a capacity of 10 with a non-spot injector gives a range of 0.2 to 5. A
            // capacity of 0 gives 0 for both ends.
            set { m_SyringeCapacity = value; UpdateInjectionVolumeRange(); }
        }

        // -------------------------------------------------------------------------------------------------
        public string InjectorModelNumber
        {
            get { return m_InjectorModelNumber; }
            // A null model number fails the equality test in IsSpot and gets the standard range,
            // the same as the empty default.
            set { m_InjectorModelNumber = value; UpdateInjectionVolumeRange(); }
        }

        // -------------------------------------------------------------------------------------------------
        public Units.EPressureUnits GCPressureUnits
        {
            // Defaults to kPa until a caller sets the GC's units. The method translator passes
            // this value to its control.
            get { return theGCPressureUnits; }
            set { theGCPressureUnits = value; }
        }

        // -------------------------------------------------------------------------------------------------
        public GasType Gas
        {
            get { return m_gas; }
            set { m_gas = value; }
        }

        // -------------------------------------------------------------------------------------------------
        public double ColumnPhaseRatio
        {
            get { return m_ColumnPhaseRatio; }
            set { m_ColumnPhaseRatio = value; }
        }

        // -------------------------------------------------------------------------------------------------
        public double ColumnFilmThickness
        {
            get { return m_ColumnFilmThickness; }
            set { m_ColumnFilmThickness = value; }
        }

        // -------------------------------------------------------------------------------------------------
        public double ColumnLength
        {
            get { return m_ColumnLength; }
            set { m_ColumnLength = value; }
        }
        // -------------------------------------------------------------------------------------------------
        public double ColumnInnerDiameter
        {
            get { return m_ColumnInnerDiameter; }
            set { m_ColumnInnerDiameter = value; }
        }

        // -------------------------------------------------------------------------------------------------
        public double LinerVolume
        {
            get { return m_LinerVolume; }
            set { m_LinerVolume = value; }
        }

        // -------------------------------------------------------------------------------------------------
        public string LinerDescription
        {
            get { return m_LinerDescription; }
            set { m_LinerDescription = value; }
        }

        // -------------------------------------------------------------------------------------------------
        public string LinerPartNumber
        {
            get { return m_LinerPartNumber; }
            set { m_LinerPartNumber = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Copy constructor; the oven program and its ramp lines are copied into new objects, so
        /// editing the copy's program does not change the source's.
        /// </summary>
        public CalcData(CalcData cd) {
            // The list is filled only when the source has both an oven program and a ramp array.
            List<RampLine> theRampLines = new List<RampLine>();
            // copy everything
            this.m_injectionVolume = cd.m_injectionVolume;
            // The range fields are copied directly rather than through the setters. The copy
            // therefore keeps the source's range exactly, even when that is still the declared 0.1
            // to 10000 default, and UpdateInjectionVolumeRange is not run.
            this.m_injectionVolumeMax = cd.m_injectionVolumeMax;
            this.m_injectionVolumeMin = cd.m_injectionVolumeMin;
            this.m_inletTemperature = cd.m_inletTemperature;
            this.m_InletPressure = cd.m_InletPressure;
            this.m_gas = cd.m_gas;
            this.m_ColumnFilmThickness = cd.m_ColumnFilmThickness;
            this.m_ColumnLength = cd.m_ColumnLength;
            this.m_ColumnInnerDiameter = cd.m_ColumnInnerDiameter;
            this.m_ColumnPhaseRatio = cd.m_ColumnPhaseRatio;
            this.m_SyringeCapacity = cd.m_SyringeCapacity;
            this.m_InjectorModelNumber = cd.m_InjectorModelNumber;
            // Goes through the property, which only stores the field, so it has the same effect as
            // a direct field copy.
            this.SplitRatio = cd.SplitRatio;
            if (cd.m_ovenProgram != null) {
                // A new program object means that later edits to the copy's program header do not
                // reach the source.
                this.m_ovenProgram = new RampProgram();
                this.m_ovenProgram.InitialHoldTime = cd.m_ovenProgram.InitialHoldTime;
                this.m_ovenProgram.InitialValue = cd.m_ovenProgram.InitialValue;
                this.m_ovenProgram.PostRunValue = cd.m_ovenProgram.PostRunValue;
                this.m_ovenProgram.State = cd.m_ovenProgram.State;
                // A null ramp array stays null in the copy rather than becoming an empty array.
                if (cd.m_ovenProgram.Ramp != null) {
                    foreach (RampLine theRL in cd.m_ovenProgram.Ramp) {
                        RampLine rampLine = new RampLine();
                        // Each ramp line is rebuilt from its three values: Next, HoldTime and
                        // Rate.
                        rampLine.Next = theRL.Next;
                        rampLine.HoldTime = theRL.HoldTime;
                        rampLine.Rate = theRL.Rate;
                        theRampLines.Add(rampLine);
                    }
                    // The copy's ramp becomes a new array of new lines. Its length matches the
                    // source, and it is empty if the source array was empty.
                    this.m_ovenProgram.Ramp = theRampLines.ToArray();
                }
            }
            // The liner settings, the limits, the outlet connection, the lock flag and the
            // pressure units are copied last. Their order has no effect, because these are plain
            // field assignments.
            this.m_LinerVolume = cd.m_LinerVolume;
            this.m_LinerDescription = cd.m_LinerDescription;
            this.m_LinerPartNumber = cd.m_LinerPartNumber;
            this.m_InletPressureMax = cd.m_InletPressureMax;
            this.m_InletPressureMin = cd.m_InletPressureMin;
            this.m_OvenMax = cd.m_OvenMax;
            this.m_OvenMin = cd.m_OvenMin;
            this.m_OutletConnection = cd.m_OutletConnection;
            // The lock flag decides, in the method translator, whether a change of column geometry
            // is refused outright.
            this.m_Locked = cd.m_Locked;
            this.theGCPressureUnits = cd.theGCPressureUnits;
        }

        /// <summary>
        /// Leaves every field at its declared initial value; the oven program stays null until it
        /// is assigned.
        /// </summary>
        public CalcData()
        {
        }

        // -------------------------------------------------------------------------------------------------
        public string Format_One_Param(string format, object value, string unit)
        {
            // Stays null if String.Format throws, so callers get null instead of an exception.
            string temp = null;
            try
            {
                // Uses the current culture, so decimal separators follow the machine's settings.
                // Example: format "{0:F2}", value 3.14159 and unit "psi" give "3.14 psi".
                temp = String.Format(format, value);
                // A null unit leaves the number alone. An empty unit still adds a trailing space.
                if (unit != null)
                {
                    temp = temp + " " + unit;
                }
            }
            catch
            { }

            // Returns null when the format string is null or does not match the value, because the
            // empty catch swallows the exception.
            return temp;
        }

        // -------------------------------------------------------------------------------------------------
        public bool IsSpot()
        {
            // Only this exact model number selects the spot range; any other value, including the
            // empty default, uses the standard range.
            if (InjectorModelNumber == "G4513A")
                return true;
            else
                return false;

        }

        // -------------------------------------------------------------------------------------------------
        public double InjectionVolumeMin
        {
            // Read-only. It changes only through UpdateInjectionVolumeRange or the copy
            // constructor.
            get { return m_injectionVolumeMin; }
        }

        // -------------------------------------------------------------------------------------------------
        public double InjectionVolumeMax
        {
            get { return m_injectionVolumeMax; }
        }

        // -------------------------------------------------------------------------------------------------
        private void UpdateInjectionVolumeRange()
        {
            // Both branches use half the syringe capacity as the maximum and differ only in the
            // minimum fraction.
            if (IsSpot())
            {
                // Spot range: a capacity of 10 gives 0.1 to 5.
                m_injectionVolumeMin = SyringeCapacity * .01;
                m_injectionVolumeMax = SyringeCapacity * .5;
            }
            else
            {
                // Standard range: a capacity of 10 gives 0.2 to 5. A negative capacity would give
                // a negative range, because nothing checks the sign.
                m_injectionVolumeMin = SyringeCapacity * .02;
                m_injectionVolumeMax = SyringeCapacity * .5;
            }
            #endregion
        }
        #region fields
        /// <summary>
        /// The setter stores the reference it is given, so a caller that assigns a program shares
        /// it with this object. Only the copy constructor makes a separate program.
        /// </summary>
        public RampProgram gcOvenProgram {
            get { return m_ovenProgram; }
            set { m_ovenProgram = value; }
        }

        // -------------------------------------------------------------------------------------------------
        private double m_injectionVolume = -12.5;

        // -------------------------------------------------------------------------------------------------

        private double m_injectionVolumeMin = 0.1;

        // -------------------------------------------------------------------------------------------------
        private double m_injectionVolumeMax = 10000;

        // -------------------------------------------------------------------------------------------------
        private double m_inletTemperature = 130;

        // -------------------------------------------------------------------------------------------------
        private double m_InletPressure = 0;

        // -------------------------------------------------------------------------------------------------
        private double m_InletPressureMax;

        // -------------------------------------------------------------------------------------------------
        private double m_InletPressureMin;

        // -------------------------------------------------------------------------------------------------
        private double m_OvenMax;

        // -------------------------------------------------------------------------------------------------
        private double m_OvenMin;

        // -------------------------------------------------------------------------------------------------
        private GasType m_gas;

        // -------------------------------------------------------------------------------------------------
        private double m_ColumnFilmThickness;

        // -------------------------------------------------------------------------------------------------
        private double m_ColumnLength;

        // -------------------------------------------------------------------------------------------------
        private double m_ColumnInnerDiameter;

        // -------------------------------------------------------------------------------------------------
        private double m_ColumnPhaseRatio;

        // -------------------------------------------------------------------------------------------------
        private double m_SyringeCapacity = 0;

        // -------------------------------------------------------------------------------------------------
        private string m_InjectorModelNumber = String.Empty;

        // -------------------------------------------------------------------------------------------------
        private Units.EPressureUnits theGCPressureUnits = Units.EPressureUnits.kPa;


        // -------------------------------------------------------------------------------------------------
        private int m_SplitRatio;

        // -------------------------------------------------------------------------------------------------
        private RampProgram m_ovenProgram;

        // -------------------------------------------------------------------------------------------------
        private double m_LinerVolume;

        // -------------------------------------------------------------------------------------------------
        private string m_LinerDescription;

        // -------------------------------------------------------------------------------------------------
        private string m_LinerPartNumber;

        // -------------------------------------------------------------------------------------------------
        public int SplitRatio {
            // Stored without a range check. The copy constructor copies it through this property.
            get { return m_SplitRatio; }
            set { m_SplitRatio = value; }
        }

        // -------------------------------------------------------------------------------------------------
        private PneumaticConnectionEnum m_OutletConnection;
        /// <summary>
        /// The method translator checks this value only for Ambient, where it sets the outlet to
        /// atmospheric pressure.
        /// </summary>
        public PneumaticConnectionEnum OutletConnection {
            get { return m_OutletConnection; }
            set { m_OutletConnection = value; }
        }

        // -------------------------------------------------------------------------------------------------
        private bool m_Locked;
        /// <summary>
        /// When set, the method translator refuses any change to the column's length, diameter or
        /// film thickness.
        /// </summary>
        public bool Locked {
            get { return m_Locked; }
            set { m_Locked = value; }
        }
        #endregion
    }
}
namespace Agilent.Analytical.GC7890
{
    /// <summary>
    /// The values are 1, 2 and 3. The method translator seeds its original method only from
    /// DS_Inlet1 and DS_Inlet2, and treats any other value like DS_Default.
    /// </summary>
    public enum CalcDataSource {
        DS_Inlet1 = 1, DS_Inlet2, DS_Default
    }
}
