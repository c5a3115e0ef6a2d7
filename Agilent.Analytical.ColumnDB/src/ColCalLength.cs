/*
 * Shows the nominal column length next to an editable estimate, and writes the estimate into the
 * column's CalculatedLength only when OK passes validation. SetNewColumnLength builds the dialog,
 * shows it modally and disposes it afterwards.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.ColumnDB
{
    public partial class ColCalLength : Form
    {
        private ColCalLength()
        {
        }

        private ColCalLength(ColumnDescription info)
        {
            InitializeComponent();

            // The designer text for the instructions label is a format string, and the maximum
            // length adjustment is placed into it.
            lblInstructions.Text = String.Format(lblInstructions.Text, ColCalMain.s_maxLengthAdjust);

            qtyProvider.StartupBinding();

            // For example, a nominal length of 30 with an adjustment of 2 gives an upper bound of
            // 32.
            qtyProvider.SetRange(tbEstLength, ColCalMain.MinimumColumnLength(info.NominalLength), info.NominalLength + ColCalMain.s_maxLengthAdjust);

            qtyProvider.SetRawValue(tbManSpecValue, info.NominalLength);

            // A CalculatedLength of zero is treated as no calculation yet, so the nominal length
            // is offered instead.
            qtyProvider.SetRawValue(tbEstLength,
                                   ((info.CalculatedLength == 0)
                                   ? info.NominalLength : info.CalculatedLength));

            m_colInfo = info;
        }

        public static DialogResult SetNewColumnLength(ColumnDescription info)
        {
            using (ColCalLength dlgLength = new ColCalLength(info))
            {
                return dlgLength.ShowDialog();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!qtyProvider.AreOK())
                return;

            // This is the only place the passed ColumnDescription is changed, so Cancel leaves it
            // untouched.
            m_colInfo.CalculatedLength = qtyProvider.GetRawValue(tbEstLength);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// In case of Cancel, we want to leave the ColumnInfo unchanged, in
        /// case the user is not certain of the numbers that will be derived.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private ColumnDescription m_colInfo;
    }
}
