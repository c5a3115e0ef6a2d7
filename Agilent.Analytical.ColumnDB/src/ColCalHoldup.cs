using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.ColumnDB
{
    /// <summary>
    /// The user supplies the holdup time, and we adjust length 
    /// or diameter to match.
    /// </summary>
    public partial class ColCalHoldup : Form
    {
        /// <summary>
        /// All work is done in the constructor, whose arguments
        /// are copies of the data being shown and calculated. The actual calculations
        /// are performed by ReCalculate() in response to any change in user input.
        /// </summary>
        public static DialogResult CalibrateHoldup(CalibrationModeID mode, ColumnDescription info, CalibrationConditions conditions)
        {
            // The dialog is modal, so this returns only after it closes. Results reach the column
            // description only through the OK button; conditions is a struct and is copied in.
            return new ColCalHoldup(mode, info, conditions).ShowDialog();
        }

        private ColCalHoldup()
        {
        }

        #region Gas Types

        /// <summary>
        /// Populate the dropdown list with everything except <see cref="Agilent.Analytical.UIShared.GasType.Unknown"/>.
        /// </summary>
        /// <param name="gasChosen"></param>
        private void LoadGasChoices(Agilent.Analytical.UIShared.GasType gasChosen)
        {
            // Items are the enum names themselves, so IdentifyGas can parse the selected item
            // straight back into a GasType.
            cboGasType.Items.Clear();
            foreach (string choice in Enum.GetNames(typeof(Agilent.Analytical.UIShared.GasType)))
                if (choice != Agilent.Analytical.UIShared.GasType.Unknown.ToString())
                {
                    int index = cboGasType.Items.Add(choice);
                    if (choice == gasChosen.ToString())
                        cboGasType.SelectedIndex = index;
                }

            // Falls back to the first listed gas when gasChosen is Unknown or has no matching
            // item, so the selection is never left empty.
            if (cboGasType.SelectedIndex < 0)
                cboGasType.SelectedIndex = 0;
        }

        #endregion Gas Types

        #region Construction

        private ColCalHoldup(CalibrationModeID mode, ColumnDescription colInfo, CalibrationConditions conditions)
        {
            InitializeComponent();

            // Both fields must be set before anything below. SetCurrentRow reads m_mode, and every
            // gas, vacuum or field change runs ReCalculate, which reads m_colInfo.
            m_mode = mode;
            m_colInfo = colInfo;

            // indicate which dimension is currently being set.
            CalculationTable.RowCount = 3;
            // Row indices follow the CalcRow order, which is why there are exactly three rows.
            CalculationTable.Rows[(int)CalcRow.Length].HeaderCell.Value = Lookup18N.LENGTH;
            CalculationTable.Rows[(int)CalcRow.Diameter].HeaderCell.Value = Lookup18N.DIAMETER;
            CalculationTable.Rows[(int)CalcRow.Holdup].HeaderCell.Value = Lookup18N.Holdup;
            SetCurrentRow();

            Text = (mode == CalibrationModeID.DIAMETER_ONLY)
                   ? Lookup18N.CalcDiameter : Lookup18N.CalcLength;

            chkVacuum.Text = Lookup18N.VACUUM;

            qtyProvider.StartupBinding();

            // Setting the gas selection already fires SelectedIndexChanged and so runs ReCalculate
            // before temperature and pressures are loaded.
            LoadGasChoices(conditions.Gas);

            try
            {
                qtyProvider.SetRawValue(tbTemp, conditions.Temperature);
                qtyProvider.SetRawValue(tbPressureIn, conditions.InletP);
                qtyProvider.SetRawValue(tbPressureOut, conditions.OutletP);
                chkVacuum.Checked = conditions.OutletIsVacuum;

                // Forces one full pass with all conditions in place, since setting Checked to its
                // current value raises no event.
                Field_Validated(this, EventArgs.Empty);
            }
            catch
            {
                // A failure here only shows a message; the dialog still opens with whatever values
                // were set.
                MessageBox.Show(Lookup18N.CAL_ERR_UnableToAccessGC);
            }
        }

        #endregion Construction

        #region Button Handling

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!qtyProvider.AreOK())
                return;

            // Both dimensions are written back in either mode. The one not being calibrated keeps
            // the value it had on the last pass.
            m_colInfo.CalculatedDiameter = m_newDiameter;
            m_colInfo.CalculatedLength = m_newLength;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }


        #endregion Button Handling
        #region Calculations

        /// <summary>
        /// Values double as row indices in CalculationTable.
        /// </summary>
        private enum CalcRow { Length, Diameter, Holdup };

        private Agilent.Analytical.UIShared.GasType IdentifyGas(string name)
        {
            // Enum.Parse throws on a null or unknown name; ReCalculate's catch handles it.
            return (Agilent.Analytical.UIShared.GasType)Enum.Parse(typeof(Agilent.Analytical.UIShared.GasType), name);
        }

        /// <summary>
        /// If we have a calculated length, use that
        /// even if it is beyond limits, as it may
        /// be true manufacturing value.
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static double ColumnLength(ColumnDescription info)
        {
            // A calculated length counts only when the mode includes length and it is positive.
            // Zero means no calibration yet.
            if ((info.CalibrationMode == CalibrationModeID.LENGTH_AND_DIAMETER
                || info.CalibrationMode == CalibrationModeID.LENGTH_ONLY)
                && info.CalculatedLength > 0)
                return info.CalculatedLength;
            return info.NominalLength;
        }

        /// <summary>
        ///  If we have a calculated width, use that
        /// even if it is beyond limits, as it may
        /// be true manufacturing value.
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static double ColumnDiameter(ColumnDescription info)
        {
            // A calculated diameter counts only when the mode includes diameter and it is
            // positive.
            if ((info.CalibrationMode == CalibrationModeID.LENGTH_AND_DIAMETER
                || info.CalibrationMode == CalibrationModeID.DIAMETER_ONLY)
                && info.CalculatedDiameter > 0)
                return info.CalculatedDiameter;
            return info.NominalDiameter;
        }

        /// <summary>
        /// Calculate length and diameter as functions of compounds' holdup
        /// time, measured under specified conditions.
        /// </summary>
        private void ReCalculate()
        {
            try
            {
                double Pin = qtyProvider.GetRawValue(tbPressureIn);
                double Pout = qtyProvider.GetRawValue(tbPressureOut);
                // The vacuum adjustment is made once here, so the predicted holdup, the limits and
                // the calibration all use the same outlet pressure.
                if (chkVacuum.Checked)
                {
                    Pout -= Agilent.Analytical.UIShared.FlowEngine.PNTP;
                }

                double T = qtyProvider.GetRawValue(tbTemp);
                Agilent.Analytical.UIShared.GasType gt = IdentifyGas((string)cboGasType.SelectedItem);

                // Predicted holdup for the dimensions currently in force, shown in the Current
                // column.
                double holdup = Agilent.Analytical.UIShared.FlowEngine.ColumnHoldup(Pin, Pout, T, ColumnLength(m_colInfo),
                                        ColumnDiameter(m_colInfo), m_colInfo.FilmThickness, gt);

                double holdupMax, holdupMin;
                // Diameter limits are relative. With s_maxDiamChange 0.1 and a nominal of 0.25, dd
                // is 0.025, so bounds come from 0.275 and 0.225. A wider column gives the longer
                // holdup.
                if (m_mode == CalibrationModeID.DIAMETER_ONLY)
                {
                    double dd = ColCalMain.s_maxDiamChange * m_colInfo.NominalDiameter;
                    holdupMax = Agilent.Analytical.UIShared.FlowEngine.ColumnHoldup(Pin, Pout, T, m_colInfo.NominalLength, m_colInfo.NominalDiameter + dd,
                                m_colInfo.FilmThickness, gt);
                    holdupMin = Agilent.Analytical.UIShared.FlowEngine.ColumnHoldup(Pin, Pout, T, m_colInfo.NominalLength, m_colInfo.NominalDiameter - dd,
                                m_colInfo.FilmThickness, gt);
                }
                else
                {
                    // Length limits are absolute. The shorter column gives the shorter holdup,
                    // hence the upper bound.
                    double dL = ColCalMain.s_maxLengthAdjust;
                    holdupMax = Agilent.Analytical.UIShared.FlowEngine.ColumnHoldup(Pin, Pout, T, m_colInfo.NominalLength - dL, m_colInfo.NominalDiameter,
                                m_colInfo.FilmThickness, gt);
                    holdupMin = Agilent.Analytical.UIShared.FlowEngine.ColumnHoldup(Pin, Pout, T, m_colInfo.NominalLength + dL, m_colInfo.NominalDiameter,
                                m_colInfo.FilmThickness, gt);
                }
                qtyProvider.SetRange(tbHoldUpTime, holdupMax, holdupMin);

                // Since this value may be outside of the gui-enforced range, we turn off 
                // QP's internal enforcement. 
                qtyProvider.SetAllowOverRange(tbHoldUpTime, true);
                // Results restart from the dimensions in force on every pass. An early return below
                // leaves OK writing back those values.
                m_newDiameter = ColumnDiameter(m_colInfo);
                m_newLength = ColumnLength(m_colInfo);

                // An empty or zero holdup entry is seeded with the predicted value, so the first
                // pass calibrates to the current dimensions.
                double holdupTime = qtyProvider.GetRawValue(tbHoldUpTime);
                if (holdupTime <= 0)
                {
                    holdupTime = holdup;
                    qtyProvider.SetRawValue(tbHoldUpTime, holdup);
                }

                // Display the values that were always in force at the time
                // of the measurement.
                CalculationTable[Current.Index, (int)CalcRow.Length].Value
                    = Agilent.Analytical.UIShared.Units.RawToFormat(m_newLength, Agilent.Analytical.UIShared.UnitsTypes.Length, true);
                CalculationTable[Current.Index, (int)CalcRow.Diameter].Value
                    = Agilent.Analytical.UIShared.Units.RawToFormat(m_newDiameter, Agilent.Analytical.UIShared.UnitsTypes.ColumnDiameter, true);
                CalculationTable[Current.Index, (int)CalcRow.Holdup].Value
                    = Agilent.Analytical.UIShared.Units.RawToFormat(holdup, Agilent.Analytical.UIShared.UnitsTypes.Time, true);

                // For display, at the end we want confirmation of the resulting value.
                CalculationTable[Calculated.Index, (int)CalcRow.Holdup].Value
                    = Agilent.Analytical.UIShared.Units.RawToFormat(holdupTime, Agilent.Analytical.UIShared.UnitsTypes.Time, true);

                // There is no pressure drop, and our techniques fail,
                // so we bail out. This calculation not allowed to change the nominal values.
                if (Agilent.Analytical.UIShared.QPInfo.ApproximatelyEqual(Pin, Pout))
                    return;

                // Solves for only the dimension chosen by the mode, starting from the dimensions
                // in force and updating the results in place.
                if (!Agilent.Analytical.UIShared.FlowEngine.CalibrateColumn(ref m_newLength, ref m_newDiameter, Pin, Pout, T,
                                                ColumnLength(m_colInfo), ColumnDiameter(m_colInfo),
                                                m_colInfo.FilmThickness, gt, Agilent.Analytical.UIShared.FlowEngine.PNTP,
                                                0.0, holdupTime,
                                    (m_mode == CalibrationModeID.DIAMETER_ONLY)
                                        ? Agilent.Analytical.UIShared.FlowEngine.CalibrationMode.Diameter
                                    : Agilent.Analytical.UIShared.FlowEngine.CalibrationMode.Length))
                {
                    // OK keeps whatever enabled state it had from the previous pass.
                    MessageBox.Show(Lookup18N.CAL_ERR_CantCalculate);
                    // information which the user has typed is bad and can't proceed
                    return;
                }

                // The limit test below checks all three limits whichever dimension was solved.
                // Diameter is compared relative to nominal, length in absolute terms.
                CalculationTable[Calculated.Index, (int)CalcRow.Length].Value
                    = Agilent.Analytical.UIShared.Units.RawToFormat(m_newLength, Agilent.Analytical.UIShared.UnitsTypes.Length, true);
                CalculationTable[Calculated.Index, (int)CalcRow.Diameter].Value
                    = Agilent.Analytical.UIShared.Units.RawToFormat(m_newDiameter, Agilent.Analytical.UIShared.UnitsTypes.ColumnDiameter, true);

                // establish comparison info
                if (Math.Abs(m_newLength - m_colInfo.NominalLength) > ColCalMain.s_maxLengthAdjust
                    || ColCalMain.MinimumColumnLength(m_colInfo.NominalLength) > m_newLength
                    || Math.Abs(m_newDiameter - m_colInfo.NominalDiameter) / m_colInfo.NominalDiameter
                        > ColCalMain.s_maxDiamChange)
                {
                    // we're OK with the calculation, but it is beyond built-in limits.
                    // Use new values but indicate operator action is required.
                    btnOk.Enabled = false;
                    // Results beyond the limits are kept and shown, but OK stays disabled and the
                    // solved cell is highlighted.
                    CalculationTable[Calculated.Index, (m_mode == CalibrationModeID.DIAMETER_ONLY
                                                        ? (int)CalcRow.Diameter : (int)CalcRow.Length)].Style.BackColor
                            = Color.LightYellow;
                }
                else
                {
                    // Restores the normal background in case an earlier pass highlighted the cell.
                    btnOk.Enabled = true;
                    CalculationTable[Calculated.Index, (m_mode == CalibrationModeID.DIAMETER_ONLY
                                                        ? (int)CalcRow.Diameter : (int)CalcRow.Length)].Style.BackColor
                            = Color.FromKnownColor(SystemColors.Control.ToKnownColor());

                }

            }
            catch (Exception e)
            {
                // Any failure in a pass, including an unparseable gas, blocks OK until a later
                // pass succeeds.
                MessageBox.Show(e.Message);
                btnOk.Enabled = false;
            }
        }

        #endregion Calculations

        private void Field_Validated(object sender, EventArgs e)
        {
                ReCalculate();
        }

        /// <summary>
        /// If there are embedded units or item names
        /// in the dataTables, those need updated too.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColCalHoldup_Load(object sender, EventArgs e)
        {
            // Clears the selection after the grid is set up, so no cell shows as selected when the
            // dialog opens.
            Utility.RollupDGV(CalculationTable);

            CalculationTable_SelectionChanged(sender, e);
        }

        private CalibrationModeID m_mode;
        private ColumnDescription m_colInfo;

        #region Results

        double m_newDiameter;
        double m_newLength;

        #endregion Results

        #region Prohibit Editing
        // The cell selected at any given time is arbitrary as
        // edits are not allowed.

        /// <summary>
        /// Disallow selection of any table cell, by removing
        /// it from the moment it appears.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalculationTable_SelectionChanged(object sender, EventArgs e)
        {
            // Can't edit; don't allow editing.
            CalculationTable.ClearSelection();
        }

        private void CalculationTable_Leave(object sender, EventArgs e)
        {
            // Puts the current cell back on the row being calibrated; SelectionChanged clears any
            // highlight this causes.
            SetCurrentRow();
        }

        private void SetCurrentRow()
        {
            // Column 0 is the Current column, the first one added in the designer.
            CalculationTable.CurrentCell = CalculationTable[0, (m_mode == CalibrationModeID.DIAMETER_ONLY
                                                                ? (int)CalcRow.Diameter : (int)CalcRow.Length)];
        }

        #endregion Prohibit Editing
    }

    /// <summary>
    /// Values are raw quantities, loaded into the boxes through SetRawValue.
    /// </summary>
    public struct CalibrationConditions
    {
        public CalibrationConditions(double T, double Pi, double Po,
            bool isVacuum, Agilent.Analytical.UIShared.GasType gas)
        {
            Temperature = T;
            InletP = Pi;
            OutletP = Po;
            OutletIsVacuum = isVacuum;
            Gas = gas;
        }
        public double Temperature;
        public double InletP;
        public double OutletP;
        public bool OutletIsVacuum;
        public Agilent.Analytical.UIShared.GasType Gas;
    }
}
