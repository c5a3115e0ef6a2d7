using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.JaldeZa;
using Agilent.Analytical.WS7890.Client;
using GC_Calculator_Tools;

namespace Agilent.Analytical.GC7890
{
    /// <summary>
    /// Form that hosts the four calculator dialogs over the data of one inlet (or the defaults).
    /// </summary>
    public class Calculators : Form
    {
        private readonly CalcData m_calcData;
        private readonly CalcDataSource m_source;

        public Calculators(GasChromatograph gc, CalcData calcdata, CalcDataSource source)
        {
            GC = gc;
            m_calcData = calcdata;
            m_source = source;
            Text = calcstrings.GC_Calculators;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(236, 148);
            AddButton("Pressure / Flow", 0, () => new PressureFlowCalc(m_calcData, m_source));
            AddButton("Vapor Volume", 1, () => new VaporCalc(m_source, m_calcData));
            AddButton("Solvent Vent", 2, () => new ElimRateCalc(m_calcData, m_source));
            AddButton(calcstrings.STR_Method_Translator, 3, () => new dlgMethodTranslator(m_source, m_calcData, this));
        }

        /// <summary>The instrument model whose columns the method translator installs.</summary>
        public GasChromatograph GC { get; private set; }

        /// <summary>The data last saved by the method translator (null until then).</summary>
        public CalcData TranslatedData { get; private set; }

        /// <summary>The column chosen for the translated method (null when the column was kept).</summary>
        public ColumnEx TranslatedColumn { get; private set; }

        private void AddButton(string text, int row, Func<Form> open)
        {
            Button b = new Button { Text = text, Location = new Point(12, 12 + row * 32), Size = new Size(212, 26) };
            b.Click += (s, e) => { using (Form f = open()) f.ShowDialog(this); };
            Controls.Add(b);
        }

        public static void ShowHelp(string topic)
        {
            HelpInfo.ShowDriverHelp(topic);
        }

        /// <summary>
        /// Takes the translated method into the calculator data: column, inlet pressure and oven
        /// program, and the new column when one was chosen.
        /// </summary>
        public void SaveMTCalcData(MethodTranslator.Model newmethod, ColumnEx theNewCol, GC_ColumnInfo theColInfo, CalcData calcdata)
        {
            calcdata.ColumnLength = newmethod.Length;
            calcdata.ColumnInnerDiameter = newmethod.Diameter;
            calcdata.ColumnFilmThickness = newmethod.FilmThickness;
            calcdata.ColumnPhaseRatio = newmethod.PhaseRatio;
            calcdata.InletPressure = newmethod.InletPressure;
            calcdata.gcOvenProgram = newmethod.TemperatureProgram as RampProgram;
            TranslatedData = calcdata;
            TranslatedColumn = theNewCol;
        }
    }
}
