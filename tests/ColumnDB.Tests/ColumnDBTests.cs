using System;
using System.Reflection;
using System.Windows.Forms;
using Agilent.Analytical.ColumnDB;
using Agilent.Analytical.UIShared;
using Xunit;

namespace ColumnDB.Tests
{
    public class ColumnDBTests
    {
        /// <summary>
        /// Looks up a non-public constructor from the runtime types of the arguments, so no
        /// argument may be null. If no constructor takes those types, ctor is null and Invoke
        /// throws.
        /// </summary>
        static T MakeDialog<T>(params object[] args) where T : Form
        {
            var types = Array.ConvertAll(args, a => a.GetType());
            var ctor = typeof(T).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, types, null);
            return (T)ctor.Invoke(args);
        }

        /// <summary>
        /// Finds a non-public instance method by name alone, so an overloaded name makes the lookup
        /// ambiguous. Exceptions thrown by the handler come back wrapped in
        /// TargetInvocationException.
        /// </summary>
        static void Invoke(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>
        /// Only non-public fields visible on the runtime type are found; a private field of a base
        /// class is not.
        /// </summary>
        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        [Fact]
        public void NameSplitUndoesCombineAndKeepsSpacesOfTheModel()
        {
            string combined = ColumnDescription.FormCombinedName("My Brand", "12 A");
            string mfg, model;
            ColumnDescription.SplitName(combined, out mfg, out model);
            // Spaces inside the manufacturer become underscores, so the first space separates the
            // two parts and the model keeps its own spaces.
            Assert.Equal("My_Brand 12 A", combined);
            Assert.Equal("My Brand", mfg);
            Assert.Equal("12 A", model);

            // With no space, the whole name is the manufacturer and the model is empty.
            ColumnDescription.SplitName("NoSpace", out mfg, out model);
            Assert.Equal("NoSpace", mfg);
            Assert.Equal(string.Empty, model);
        }

        [Fact]
        public void CompositeColumnWithoutSegmentLengthBecomesSimple()
        {
            var column = ColumnDescriptionEx.MakeDefaultColumn();
            column.IsComposite = true;
            // A composite flag with no segment length is dropped, and its auxiliary segments are
            // cleared along with it.
            Assert.False(column.CheckForComposite());
            Assert.Null(column.AuxSegments);
        }

        // a 30 m column as the driver describes it (calculated = nominal until calibrated), calibrated by
        // length at 50 C and 100 kPa with helium
        static ColumnDescription ThirtyMetreColumn()
        {
            var info = ColumnDescription.MakeDefaultColumn();
            info.NominalLength = 30;
            info.CalculatedLength = 30;
            info.CalculatedDiameter = info.NominalDiameter;
            return info;
        }

        static ColCalHoldup MakeHoldupDialog(ColumnDescription info, double inletPressure = 100000)
        {
            return MakeDialog<ColCalHoldup>(CalibrationModeID.LENGTH_ONLY, info, new CalibrationConditions(50, inletPressure, 0, false, GasType.Helium));
        }

        [Fact]
        public void HoldupCalibrationLengthensColumnForLongerHoldup()
        {
            var info = ThirtyMetreColumn();
            using (var dlg = MakeHoldupDialog(info))
            {
                var qp = Field<QuantityProvider>(dlg, "qtyProvider");
                var tbHoldUp = Field<TextBox>(dlg, "tbHoldUpTime");
                double predicted = qp.GetRawValue(tbHoldUp);
                Assert.True(predicted > 0);

                // A holdup 1% longer gives sqrt(1.01) ≈ 1.005 times the length, about 30.15 m.
                qp.SetRawValue(tbHoldUp, predicted * 1.01);
                // The validation handler runs before OK, as it would when focus leaves the box, so
                // the edited value is taken in.
                Invoke(dlg, "Field_Validated", dlg, EventArgs.Empty);
                Invoke(dlg, "btnOk_Click", dlg, EventArgs.Empty);
            }
            Assert.InRange(info.CalculatedLength, 30.1, 30.2); // holdup grows with the square of the length
            // Only the calculated length moves; the nominal length stays.
            Assert.Equal(30, info.NominalLength);
        }

        // No pressure drop: no holdup is predicted (0 is shown) and OK keeps the column as it was.
        [Fact]
        public void HoldupCalibrationWithoutPressureDropKeepsTheColumn()
        {
            var info = ThirtyMetreColumn();
            using (var dlg = MakeHoldupDialog(info, 0))
            {
                Assert.Equal("0", Field<TextBox>(dlg, "tbHoldUpTime").Text);
                Invoke(dlg, "btnOk_Click", dlg, EventArgs.Empty);
            }
            Assert.Equal(30, info.CalculatedLength);
        }

        [Fact]
        public void HoldupCalibrationBeyondLimitsDisablesOk()
        {
            var info = ThirtyMetreColumn();
            using (var dlg = MakeHoldupDialog(info))
            {
                var qp = Field<QuantityProvider>(dlg, "qtyProvider");
                var tbHoldUp = Field<TextBox>(dlg, "tbHoldUpTime");
                // Doubling the holdup would need about sqrt(2) ≈ 1.41 times the length, roughly 42
                // m, which is outside the dialog's limits.
                qp.SetRawValue(tbHoldUp, qp.GetRawValue(tbHoldUp) * 2);
                Invoke(dlg, "Field_Validated", dlg, EventArgs.Empty);
                Assert.False(Field<Button>(dlg, "btnOk").Enabled);
            }
            Assert.Equal(30, info.CalculatedLength);
        }

        [Fact]
        public void LengthEntryStoresMeasuredLengthOnOkOnly()
        {
            var info = ColumnDescription.MakeDefaultColumn();
            using (var dlg = MakeDialog<ColCalLength>(info))
            {
                Assert.Contains(ColCalMain.s_maxLengthAdjust.ToString(), Field<Label>(dlg, "lblInstructions").Text);
                var qp = Field<QuantityProvider>(dlg, "qtyProvider");
                // The entry starts at the nominal length.
                Assert.Equal(info.NominalLength, qp.GetRawValue(Field<TextBox>(dlg, "tbEstLength")));
                qp.SetRawValue(Field<TextBox>(dlg, "tbEstLength"), 23.5);
                Invoke(dlg, "btnCancel_Click", dlg, EventArgs.Empty);
                // Cancel leaves the default column's calculated length at 0.
                Assert.Equal(0, info.CalculatedLength);
                // OK on the same dialog still stores the value entered before Cancel.
                Invoke(dlg, "btnOk_Click", dlg, EventArgs.Empty);
            }
            Assert.Equal(23.5, info.CalculatedLength);
        }
    }
}
