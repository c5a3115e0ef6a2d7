using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Agilent.Analytical.UIShared;
using Xunit;

namespace UIShared.Tests
{
    public class UnitsTests : IDisposable
    {
        /// <summary>
        /// Captured before the constructor changes it, so Dispose can put it back.
        /// </summary>
        readonly CultureInfo m_culture = Thread.CurrentThread.CurrentCulture;

        /// <summary>
        /// Invariant culture makes the decimal separator "." in the expected strings.
        /// </summary>
        public UnitsTests() { Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture; }

        public void Dispose()
        {
            // The units are shared by all callers, so each test leaves them at psi.
            Units.Notifier.CurrentUnits = Units.EPressureUnits.psi;
            Thread.CurrentThread.CurrentCulture = m_culture;
        }

        // Raw pressure is Pa; 100 kPa = 100000 / 6894.757 psi = 14.5038 psi = 1 bar.
        [Fact]
        public void PressureIsShownInTheCurrentUnits()
        {
            Units.Notifier.CurrentUnits = Units.EPressureUnits.psi;
            // 100000 Pa / 6894.757 = 14.5038, shown with three decimals as 14.504.
            Assert.Equal("14.504 psi", Units.RawToFormat(100000.0, UnitsTypes.Pressure, true));
            Assert.Equal(1.0 / 6894.757293168361, Units.Notifier.DisplayMultiplier, 12);

            Units.Notifier.CurrentUnits = Units.EPressureUnits.kPa;
            // kPa shows two decimals; false leaves out the unit name.
            Assert.Equal("100.00", Units.RawToFormat(100000.0, UnitsTypes.Pressure, false));
            Assert.Equal("kPa", Units.Notifier.DisplayPressureUnits);

            Units.Notifier.CurrentUnits = Units.EPressureUnits.Bar;
            // 100000 Pa is 1 bar, shown with four decimals.
            Assert.Equal("1.0000 bar", Units.RawToFormat(100000.0, UnitsTypes.Pressure, true));
            Assert.Equal(1.0e-5, Units.Notifier.DisplayMultiplier, 15);
        }

        // Column dimensions are raw metres: lengths shown in m, diameters and films in um; volumes in uL.
        [Fact]
        public void DimensionsAndVolumesAsTheCallersShowThem()
        {
            Assert.Equal("30 m", Units.LongLengthUnits.FormatDisplay(30.0, true));
            Assert.Equal("29.5 m", Units.RawToFormat(29.5, UnitsTypes.Length, true));
            Assert.Equal("320 \u00B5m", Units.RawToFormat(320e-6, UnitsTypes.ColumnDiameter, true));
            Assert.Equal("0.25", Units.ShortLengthUnits.FormatDisplay(0.25e-6, false));
            Assert.Equal("10 \u00B5L", Units.VolumeUnits.FormatDisplay(10.0, true));
            Assert.Equal("10 \u00B5L", 10.0.FormatDisplay(true));
            // Minutes are shown with three decimals, so 1.84233 becomes 1.842.
            Assert.Equal("1.842 min", Units.RawToFormat(1.84233, UnitsTypes.Time, true));
        }

        [Fact]
        public void ApproximatelyEqualIsRelative()
        {
            // A relative difference of 1e-7 counts as equal even at 1e-7 m scale.
            Assert.True(QPInfo.ApproximatelyEqual(0.25e-6, 0.25e-6 * (1 + 1e-7)));
            Assert.False(QPInfo.ApproximatelyEqual(0.25e-6, 0.26e-6));
            Assert.True(QPInfo.ApproximatelyEqual(0.0, 0.0));
            // 100000 against 100001 differs by 1e-5 relative and is not equal.
            Assert.False(QPInfo.ApproximatelyEqual(100000.0, 100001.0));
        }

        // The provider shows raw values in display units, reads typed text back to raw, and
        // flags entries out of range unless over-range is allowed.
        [Fact]
        public void QuantityProviderConvertsAndChecksEntries()
        {
            Units.Notifier.CurrentUnits = Units.EPressureUnits.kPa;
            using (var qp = new QuantityProvider())
            using (var tb = new TextBox())
            {
                qp.SetA0_UnitsType(tb, UnitsTypes.Pressure);
                // The range is in raw Pa: 0 to 200000 Pa is 0 to 200 kPa.
                qp.SetRange(tb, 0.0, 200000.0);
                qp.SetRawValue(tb, 100000.0);
                Assert.Equal("100.00", tb.Text);

                tb.Text = "50";
                Assert.Equal(50000.0, qp.GetRawValue(tb), 6);
                Assert.True(qp.AreOK());

                tb.Text = "250";
                // 250 kPa is above the 200 kPa limit.
                Assert.False(qp.AreOK());
                qp.SetAllowOverRange(tb, true);
                Assert.True(qp.AreOK());
                Assert.Equal(250000.0, qp.GetRawValue(tb), 6);

                tb.Text = "abc";
                Assert.False(qp.AreOK());
                // Text that is not a number leaves the last good raw value in place.
                Assert.Equal(250000.0, qp.GetRawValue(tb), 6);
            }
        }

        // The liner Create: "abc" as the volume gives the dialog's own message and the dialog stays
        // open with the entries; a number then closes it with OK and the values.
        [Fact]
        public void InputDialogKeepsTheEntriesAfterNotANumber()
        {
            var items = new[] { new InputDialogBox.Item { Caption = "Part" },
                new InputDialogBox.Item { Caption = "Volume", Unit = UnitsTypes.E_Microliters, MinValue = 50, MaxValue = 1000, NumericValue = 500 } };
            int step = 0; string message = null, keptPart = null;
            // The dialog is modal, so a timer on the same thread types the entries and presses OK.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    var dlg = f as InputDialogBox;
                    // A form other than the dialog during step 1 is its not-a-number message; its
                    // caption is kept and it is closed.
                    if (dlg == null && step == 1) { message = f.Text; step = 2; f.Close(); return; }
                    if (dlg == null || step == 1 || step == 3) continue;
                    // The text boxes are private, so they are read by reflection.
                    var boxes = (TextBox[])typeof(InputDialogBox).GetField("m_boxes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
                    if (step == 0) { boxes[0].Text = "LIN-NEW"; boxes[1].Text = "abc"; }
                    else { keptPart = boxes[0].Text; boxes[1].Text = "600"; }
                    step++;
                    // Posted rather than called so the tick returns before the click opens the
                    // modal message.
                    dlg.BeginInvoke(new Action(((Button)dlg.AcceptButton).PerformClick)); // OK, as the user clicks it
                    return;
                }
            };
            timer.Start();
            DialogResult result;
            // Disposed in finally so the timer stops even if GetValues throws.
            try { result = InputDialogBox.GetValues("New liner", "Enter the part", items); } finally { timer.Dispose(); }
            Assert.NotNull(message);
            Assert.Equal("LIN-NEW", keptPart);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(600, items[1].NumericValue);
            Assert.Equal("LIN-NEW", items[0].TextValue);
        }

        // 010's column editor names the grid rows with these; they come from the embedded i18N.resx.
        [Fact]
        public void SegmentNamesComeFromTheEmbeddedStrings()
        {
            Assert.Equal("Segment", i18N.Segment);
            Assert.Equal("Inlet segment", i18N.InSegment);
            Assert.Equal("Main segment", i18N.MainSegment);
            Assert.Equal("Outlet segment", i18N.OutSegment);
            Assert.Equal("Segment 2", i18N.Segment2);
        }

        // Without the licensing library no key is accepted (RCConfigUI relies on this refusal).
        [Fact]
        public void LicenseInputRefusesWithoutTheLicensingLibrary()
        {
            // The product id list is given but the key is still refused.
            using (var input = new LicenseInput { License = "AAAA-BBBB-CCCC-DDDD", ValidProductIds = new short[] { 8404 } })
                Assert.False(input.ValidateLicense());
        }
    }
}
