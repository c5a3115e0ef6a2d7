/*
 * Hosts a method-translation control that converts the current GC method to a new column setup and
 * can apply the result. The constructor works on a new CalcData built from the caller's and, only
 * for inlet 1 or 2 sources, builds the original model from its column, pressure, oven and gas
 * values. The Load handler then passes units, limits and that model to the control. button1 reads
 * the control's calculated model and checks its pressure. If the column geometry changed, it has
 * the user install a matching inventory column. It then hands everything to the parent Calculators
 * window to save.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.JaldeZa;
using GC_Calculator_Tools;

namespace Agilent.Analytical.GC7890
{
    public partial class dlgMethodTranslator : Form
    {
        /// <summary>
        /// Stays null when the data source is not an inlet; bDefault guards every later use.
        /// </summary>
        MethodTranslator.Model origmethod;

        /// <summary>
        /// Kept from the constructor so Load can set it on the model again just before the model is
        /// passed to the control.
        /// </summary>
        private double dFilmThickness;
        private bool bDefault;
        private CalcData calcdata;
        private Calculators calcWnd;
        public dlgMethodTranslator(CalcDataSource CalculatorDataSource, CalcData mycalcdata, Calculators parent)
        {
            InitializeComponent();
            this.HelpRequested += new HelpEventHandler(button2_Click);
            calcWnd = parent;
            calcdata = new CalcData(mycalcdata);
            // Any other source leaves the control without an original model and keeps button1
            // disabled.
            if ((CalculatorDataSource == CalcDataSource.DS_Inlet1)
                || (CalculatorDataSource == CalcDataSource.DS_Inlet2)) {
                bDefault = false;
                origmethod = new MethodTranslator.Model();
                origmethod.Tag = "orig";
                origmethod.Length = calcdata.ColumnLength;
                origmethod.Diameter = calcdata.ColumnInnerDiameter;
                dFilmThickness = origmethod.FilmThickness = calcdata.ColumnFilmThickness;
                origmethod.PhaseRatio = calcdata.ColumnPhaseRatio;
                origmethod.InletPressure = calcdata.InletPressure;
                origmethod.TemperatureProgram = calcdata.gcOvenProgram;
                origmethod.Gas = calcdata.Gas;

                // With an ambient outlet the outlet pressure is set to atmospheric; any other
                // connection keeps whatever default the model holds.
                if (calcdata.OutletConnection == PneumaticConnectionEnum.Ambient)
                    origmethod.OutletPressureAbs = FlowEngine.PNTP;
                button1.Enabled = true;
            } else {
                // default
                bDefault = true;
                button1.Enabled = false;
            }
        }
        /// <summary>
        /// Limits are set before OriginalModel, so the control has them when it receives the model.
        /// </summary>
        private void dlgMethodTranslator_Load(object sender, EventArgs e)
        {
            methodTranslator1.PressureUnitsControlDisplayed = false;
            methodTranslator1.PressureUnits = calcdata.GCPressureUnits;
            if (!bDefault) {
                origmethod.FilmThickness = dFilmThickness;
                methodTranslator1.MaxPressureSetpoint = calcdata.InletPressureMax;
                methodTranslator1.OvenMax = calcdata.OvenMax;
                methodTranslator1.OvenMin = calcdata.OvenMin;
                methodTranslator1.OriginalModel = origmethod;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Stops when the new inlet pressure is outside the limits. If the new geometry differs
        /// from the installed column, it loops until the user installs a matching column or
        /// cancels. It saves only when nothing cancelled the process.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            GC_ColumnInfo theColInfo = new GC_ColumnInfo();
            ColumnEx theNewCol = null;
            bool bValid = false;
            bool bInvalid = false;
            MessageBoxButtons btn = MessageBoxButtons.OKCancel;
            DialogResult rslt;
            bool bOverLoadedMethod = false;
            MethodTranslator.Model newmethod = methodTranslator1.CalculatedModel;

            // check if new method is within inlet pressure limits
            if ((newmethod.InletPressure < calcdata.InletPressureMin) || (newmethod.InletPressure > calcdata.InletPressureMax)) {
                MessageBox.Show(calcstrings.ERR_Invalid_Pressure, calcstrings.STR_Method_Translator);
                return;
            }

            // Length and diameter must match exactly. Film thickness is rounded to 9 decimals
            // first, so 0.25 and 0.2500000000001 count as equal.
            if ((newmethod.Length != calcdata.ColumnLength)
                || (newmethod.Diameter != calcdata.ColumnInnerDiameter)
                || (Math.Round(newmethod.FilmThickness, 9) !=
                    Math.Round(calcdata.ColumnFilmThickness, 9))) {
                // A locked column cannot be replaced, so the translation is abandoned after the
                // message.
                if(calcdata.Locked){
                    MessageBox.Show(calcstrings.ERR_Locked_Column, calcstrings.STR_Method_Translator);
                    bInvalid = true;
                } else {
                    rslt = MessageBox.Show(calcstrings.MSG_Select_Column, calcstrings.STR_Method_Translator, btn);
                    if (rslt == DialogResult.Cancel) {
                        bInvalid = true; // exit the function now
                    }
                }

                // Each pass asks for a column again, so a wrong pick can be retried until it
                // matches or the user cancels.
                while (!bValid && !bInvalid) {
                    theNewCol = calcWnd.GC.GCColumns.MakeColumn(theColInfo);
                    ColumnSelection.InstallColumnFromInventory(ref theNewCol, false);

                    // Handle the case where nothing was selected
                    if ((theNewCol.ActualDiameter == 0) && (theNewCol.ActualLength == 0) && (theNewCol.FilmThickness == 0)) {
                        // A column with zero diameter, length and film thickness means nothing was
                        // selected.
                        bInvalid = true;
                    } else if ((theNewCol.ActualLength != newmethod.Length) || (theNewCol.ActualDiameter != newmethod.Diameter)
                        || (Math.Round(theNewCol.FilmThickness, 9) != Math.Round(newmethod.FilmThickness, 9))) {
                        // column does not match, prompt for reselect or stop
                        rslt = MessageBox.Show(calcstrings.ERR_Invalid_Column, calcstrings.STR_Method_Translator, btn);
                        if (rslt == DialogResult.Cancel) bInvalid = true;
                    } else { // column length, diameter and filmthickness are the matched
                        bValid = true;
                        // set the overloaded flag to display later since solution to overloaded is to use large i.d. columns
                        // which the user may not have
                        bOverLoadedMethod = true;
                    }
                }
            }
            // When the geometry did not change, theNewCol is still null when it is passed on.
            if (!bInvalid) {
                calcWnd.SaveMTCalcData(newmethod, theNewCol, theColInfo, calcdata);
                Close();
                // Shown only when a new column was installed, after the dialog has closed.
                if (bOverLoadedMethod) MessageBox.Show(calcstrings.MSG_Recommend_Save_Method, calcstrings.STR_Method_Translator);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Also reached through HelpRequested, which the constructor wires to this handler.
            HelpInfo.ShowDriverHelp("MethodTrans.html");
        }
    }
}
