using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Agilent.Analytical.UIShared
{
    /// <summary>
    /// user control that allows the user to set a setpoint and see its actual
    /// value.  Layout can be adjusted via the LabelLocation property.  If the
    /// location is Left (default) then there is a single row containing the
    /// setpoint label, the setpoint textbox and the actual textbox.  Each column
    /// can have a header, which is turned of and on with the ShowHeaders
    /// property.  The widths of the columns can be set with the Header, Setpoint
    /// and Actual column width properties.
    /// If the LabelLocation is at the top, then the columns still apply, but
    /// the setpoint label is put on a separate row under the headings for the
    /// columns and above the setpoint and actual textboxes.  The LabelRowHeight
    /// property controls the height of this row.
    /// Focus is limited to the setpoint textbox
    /// </summary>
    public partial class SetpointAndActual : UserControl, IQuantityProvidee, ISetpointAndActual
    {
        /// <summary>
        /// turn on/off controls for setpoint
        /// </summary>
        /// <param name="on">true gives us the setpoint textbox, false gives "Zone Off"</param>
        private void TurnSetpointOnOrOff(bool on)
        {
            // When CanTurnOff is false nothing is recorded or switched, and only the repaint below
            // happens.
            if (m_canTurnOff)
            {
                // The flag and event change only on a real transition. This keeps the repeated
                // calls from SetpointTurnedOn and the two checkbox handlers from raising
                // SetpointOnOff more than once.
                if (m_setpointZoneOn != on)
                {
                    m_setpointZoneOn = on;
                    // The field is updated before the event, so handlers that read
                    // SetpointTurnedOn see the new state. The controls have not been switched yet
                    // at this point.
                    SetpointOnOffChanged( );
                }

                // always set enabled, as appearance of textbox tells user that it's on/off
                txtSetpoint.Enabled = on;
                // so long as the off message isn't present, then we always
                // want the setpoint textbox to be visible, as the msg can also be disabled
                on |= lblSetpointZoneOff.Text == "@!";
                // Enabled was already set from the caller's value, so with the "@!" message the
                // text box stays shown but disabled and the message label stays hidden.
                lblSetpointZoneOff.Visible = !on;
                txtSetpoint.Visible = on;
                // The text box and the off label share pnlSetpoint, so whichever one is meant to
                // show is also brought to the top of the z-order.
                Control propControl =  (on ? (Control)txtSetpoint : (Control)lblSetpointZoneOff);
                propControl.BringToFront( );
            }

            Refresh();
        }

        /// <summary>
        /// turn on/off controls for actual
        /// </summary>
        /// <param name="on"></param>
        private void TurnActualOnOrOff(bool on)
        {
            if (m_canTurnOff)
            {
                if (on)
                {
                    lblActualZoneOff.Visible = false;
                    txtActual.Visible = true;
                    txtActual.BringToFront();
                }
                else
                {
                    lblActualZoneOff.Visible = true;
                    txtActual.Visible = false;
                    lblActualZoneOff.BringToFront();
                }

                // Unlike the setpoint path, ActualOnOff is raised after the controls have been
                // switched.
                if (m_actualZoneOn != on)
                {
                    m_actualZoneOn = on;
                    ActualOnOffChanged();
                }
            }

            // HasActual wins over the on/off state: both actual controls are hidden even though
            // the zone flag and ActualOnOff were already updated above.
            if (!HasActual)
            {
                lblActualZoneOff.Visible = false;
                txtActual.Visible = false;
            }

            Refresh();
        }

        /// <summary>
        /// determine control visibility, based on LabelLocation, ShowHeaders and ShowActualHeader
        /// </summary>
        void DetermineHeaderVisibility( )
        {
            if (ShowHeaders)
            {
                lblSetpointHeader.Visible = true;
                // The actual header shows only when both ShowHeaders and ShowActualHeader are
                // true.
                if (m_showActualHeaderColumn)
                    lblActualHeader.Visible = true;
                else
                    lblActualHeader.Visible = false;

                // The heading row is hidden by giving it height 0 rather than hiding it; 22 is the
                // height it gets back.
                HeadingRowHeight = 22F;
            }
            else
            {
                lblSetpointHeader.Visible = false;
                lblActualHeader.Visible = false;
                HeadingRowHeight = 0F;
            }

            Refresh( );
        }

        /// <summary>
        /// call this in situations where there is a lot of change to the control
        /// and you don't want the control to repaint itself for each change. Will
        /// probably cause portions of other windows to repaint if the control is
        /// not double buffered, but you still avoid some unnecessary redrawals
        /// </summary>
        /// <param name="control"></param>
        static public void SuspendControlRedraw(Control control)
        {
            if (control != null)
            {
                // Reading Handle on a control without one would create the handle, so redraw is
                // only switched on a live, undisposed handle.
                if ((!control.IsDisposed) && control.IsHandleCreated)
                {
                    // WM_SETREDRAW with wParam 0 stops the window from redrawing until it is
                    // turned back on.
                    const uint WM_SETREDRAW = 11;
                    // HandleRef keeps the control from being collected while the native call is in
                    // progress.
                    NativeMethods.SendMessage(new HandleRef(control, control.Handle),
                                     WM_SETREDRAW,
                                    (IntPtr)0,
                                    (IntPtr)0);
                }
            }
        }
        /// <summary>
        /// resume normal control redraw. 
        /// </summary>
        /// <param name="control"></param>
        static public void ResumeControlRedraw(Control control)
        {
            if (control != null)
            {
                if ((!control.IsDisposed) && control.IsHandleCreated)
                {
                    const uint WM_SETREDRAW = 11;
                    // wParam 1 turns redraw back on. The window does not repaint what changed
                    // meanwhile, hence the Refresh below. If Suspend was skipped because there was
                    // no handle, this is skipped too.
                    NativeMethods.SendMessage(new HandleRef(control, control.Handle),
                                     WM_SETREDRAW,
                                    (IntPtr)1,
                                    (IntPtr)0);
                    control.Refresh();
                }
            }
        }

        /// <summary>
        /// copies the contents of the QPInfo structure to the given control
        /// this is used in Specialize
        /// </summary>
        /// <param name="tb">textbox to work on</param>
        /// <param name="info">parameters for the quantity provider</param>
        void CopyQPInfo(TextBox tb, QPInfo info)
        {
            // Specialize applies this to both text boxes, then replaces the actual range and both
            // numeric formats.
            m_qtyProvider.SetUnitsType(tb, info.UnitsType);
            m_qtyProvider.SetAllowEmpty(tb, info.AllowEmpty);
            m_qtyProvider.SetAllowOverRange(tb, info.AllowOverRange);
            m_qtyProvider.SetDisplayMultiplier(tb, info.DisplayMultiplier);
            m_qtyProvider.SetDisplayOffset(tb, info.DisplayOffset);
            m_qtyProvider.SetDisplayUnits(tb, info.DisplayUnits);
            m_qtyProvider.SetEmptyPrompt(tb, info.EmptyPrompt);
            m_qtyProvider.SetNumericFormat(tb, info.NumericFormat);
            m_qtyProvider.SetRange(tb, info.MinValue, info.MaxValue);
            m_qtyProvider.SetProhibitDecimal(tb, info.ProhibitDecimal);
            Refresh();
        }

        /// private backing fields
        // textbox backcolors
        private Color m_setpointBackColor = SystemColors.Window;
        private Color m_actualBackColor = SystemColors.Control;

        // actual info (we store the setpoint info in txt field)
        private double m_actualMin = double.MinValue;
        private double m_actualMax = double.MaxValue;
        private string m_actualFormat = "0.#";

        // set point info
        private double m_setpointMin = double.MinValue;
        private double m_setpointMax = double.MaxValue;
        private string m_setpointFormat = "G5";

        // visibility status
        private bool m_setpointZoneOn = true;
        private bool m_actualZoneOn = true;
        private bool m_setpointEnabled = true;
        private bool m_hasActual = true;

        // visibility of control elements
        private bool m_showHeader = true;
        private bool m_showActualHeaderColumn = true;

        #region constructors
        /// <summary>
        /// constructor
        /// </summary>
        public SetpointAndActual()
        {
            InitializeComponent();

            // Set directly rather than through ActualBorderStyle, which would return at once
            // because the designer already chose None and so would not move Top.
            txtActual.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // always match control backcolor by default
            txtActual.BackColor = BackColor;

            // These replace the widths loaded from resources; the actual column keeps its resource
            // width.
            HeaderColumnWidth = 100f;
            SetpointColumnWidth = 100f;

            // always hooks up
            chkLeftSetpointText.CheckedChanged += new EventHandler(chkSetpoint_CheckedChanged);
            chkUpperSetpointText.CheckedChanged += new EventHandler(chkSetpoint_CheckedChanged);

            // always hook up
            txtSetpoint.GotFocus += new EventHandler(txtSetpoint_GotFocus);
            txtActual.GotFocus += new EventHandler(txtActual_GotFocus);

            txtSetpoint.DoubleClick += new EventHandler(txtSetpoint_DoubleClick);
            txtActual.DoubleClick += new EventHandler(txtActual_DoubleClick);
            txtSetpoint.KeyDown += new KeyEventHandler(txtSetpoint_KeyDown);
        }
        #endregion constructors

        #region properties
        #region control appearance
        /// <summary>
        /// Gets/sets the back color of the setpoint text box
        /// </summary>
        [DisplayName("SetpointBackColor"),
        Category("Setpoint And Actual"),
        Description("sets the background color of the Setpoint textbox")]
        public Color SetpointBackColor
        {
            get { return m_setpointBackColor; }
            set
            {
                // we can never see this, so don't allow it
                if (value == Color.Transparent) return;
                m_setpointBackColor = value;
                txtSetpoint.BackColor = m_setpointBackColor;

                // The provider is told too, so its own painting matches. Before Specialize, the
                // stored colour is passed on when Specialize runs.
                if (m_qtyProvider != null)
                    m_qtyProvider.SetBackground(txtSetpoint, m_setpointBackColor);
            }
        }
        /// <summary>
        /// Gets/sets the back color of the actual text box
        /// </summary>
        [DisplayName("ActualBackColor"),
        Category("Setpoint And Actual"),
        Description("sets the background color of the Actual textbox")]
        public Color ActualBackColor
        {
            get { return m_actualBackColor; }
            set
            {
                // we can never see this, so don't allow it
                if (value == Color.Transparent) return;
                m_actualBackColor = value;
                txtActual.BackColor = m_actualBackColor;

                if (m_qtyProvider != null)
                    m_qtyProvider.SetBackground(txtActual, m_actualBackColor);
            }
        }
        /// <summary>
        /// changes all text colors to be this color
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                txtActual.ForeColor = value;
                txtSetpoint.ForeColor = value;
            }
        }
        /// <summary>
        /// Gets/sets the text color for the setpoint text box.  Overrides the default of changing all 
        /// text at once with regular ForeColor
        /// </summary>
        [DisplayName("SetpointForeColor"),
        Category("Setpoint And Actual"),
        Description("sets the text color of the Setpoint textbox")]
        public Color SetpointForeColor
        {
            get { return txtSetpoint.ForeColor; }
            set { txtSetpoint.ForeColor = value; }
        }
        /// <summary>
        /// Gets/sets the text box forecolor for the actual box.  overrides setting of all text at once
        /// </summary>
        [DisplayName("ActualForeColor"),
        Category("Setpoint And Actual"),
        Description("sets the text color of the Actual textbox")]
        public Color ActualForeColor
        {
            get { return txtActual.ForeColor; }
            set { txtActual.ForeColor = value; }
        }
        /// <summary>
        /// Gets/sets the border style of the setpoint text box
        /// </summary>
        [DisplayName("SetpointBorderStyle"),
        Category("Setpoint And Actual"),
        Description("sets the border style of the Setpoint textbox")]
        public BorderStyle SetpointBorderStyle
        {
            get
            {
                return txtSetpoint.BorderStyle;
            }
            set
            {
                // An unchanged style returns early so Top is not moved again. A borderless box is
                // set borderThickness (3) pixels lower so its text lines up with a bordered box,
                // for which Top is 0.
                if (txtSetpoint.BorderStyle == value) return;
                switch (value)
                {
                    case BorderStyle.None:
                        txtSetpoint.Top = borderThickness;
                        break;
                    case BorderStyle.Fixed3D:
                    case BorderStyle.FixedSingle:
                        txtSetpoint.Top = 0;
                        break;
                    // Any value outside the three BorderStyle members is ignored, and both the
                    // style and Top keep their current values.
                    default:
                        return;
                }

                // The style is assigned only after Top, so the early return above leaves both
                // untouched.
                txtSetpoint.BorderStyle = value;
            }
        }
        /// <summary>
        /// Gets/sets the border style of the setpoint text box
        /// </summary>
        [DisplayName("ActualBorderStyle"),
        Category("Setpoint And Actual"),
        Description("sets the border style of the Actual textbox")]
        public BorderStyle ActualBorderStyle
        {
            get { return txtActual.BorderStyle; }

            set
            {
                // Same rules as SetpointBorderStyle: the same value is a no-op, None shifts Top
                // down by borderThickness, and unknown values are ignored.
                if (txtActual.BorderStyle == value) return;
                switch (value)
                {
                    case BorderStyle.None:
                        txtActual.Top = borderThickness;
                        break;
                    case BorderStyle.Fixed3D:
                    case BorderStyle.FixedSingle:
                        txtActual.Top = 0;
                        break;
                    default:
                        return;
                }
                txtActual.BorderStyle = value;
            }
        }
        /// <summary>
        /// event handler for DoubleClick() of the actual box.  This box does not normally have focus, but when it does we want
        /// to just select all
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtActual_DoubleClick(object sender, EventArgs e)
        {
            txtActual.SelectAll();
        }
        /// <summary>
        /// event handler for GotFocus of the actual box.  put the text into edit mode and highlight its content
        /// too bad this doesn't happen by default
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtActual_GotFocus(object sender, EventArgs e)
        {
            txtActual.SelectAll();
        }
        /// <summary>
        /// event handler for DoubleClick() of the setpoint box.  put the text into edit mode and highlight its content
        /// too bad this doesn't happen by default
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtSetpoint_DoubleClick(object sender, EventArgs e)
        {
            txtSetpoint.SelectAll();
        }
        /// <summary>
        /// event handler for GotFocus event of setpoint text box.  We objected to these events being brought up to the
        /// the hosting form, so we hook these events to capture them in user controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtSetpoint_GotFocus(object sender, EventArgs e)
        {
            txtSetpoint.SelectAll();
        }
        #endregion control appearance
        #region event handlers
        /// <summary>
        /// event handler for checked changed event of check box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void chkSetpoint_CheckedChanged(object sender, EventArgs e)
        {
            // The handler is shared by both checkboxes; a sender that is not a CheckBox is
            // ignored.
            CheckBox cb = sender as CheckBox;
            if (cb != null)
                TurnSetpointOnOrOff(cb.Checked);
        }
        /// <summary>
        /// event handler when a keydown happens in the setpoint textbox.  we handle the enter
        /// key so we can trigger the validation check
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtSetpoint_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs validation. Validated is raised on this control only when Validate
            // succeeds.
            if (e.KeyCode == Keys.Return)
            {
                ValidateChildren();
                if (Validate() == true)
                    OnValidated(new EventArgs());
            }
        }
        #endregion event handlers
        #region controls
        /// <summary>
        /// Gets a reference to the setpoint text box
        /// </summary>
        [Browsable(false)]
        public TextBox SetpointTextBox { get { return txtSetpoint; } }
        /// <summary>
        /// Gets a reference to actual text box
        /// </summary>
        [Browsable(false)]
        public TextBox ActualTextBox { get { return txtActual; } }
        /// <summary>
        /// Gets a reference to the label right by the setpoint text box
        /// </summary>
        [Browsable(false)]
        public Label SetpointLabel { get { return lblLeftSetpointText; } }
        /// <summary>
        /// gets a reference to the heading at the top of the setpoint column
        /// </summary>
        [Browsable(false)]
        public Label SetpointHeader { get { return lblSetpointHeader; } }
        /// <summary>
        /// gets reference to the actual header control
        /// </summary>
        [Browsable(false)]
        public Label ActualHeader { get { return lblActualHeader; } }
        #endregion controls
        #region quantity provider and formatting
        /// <summary>
        /// Specialization: Get the information we need to work with a QuantityProvider
        /// </summary>
        /// <param name="qtyProvider">a quantity provider</param>
        /// <param name="info">QPInfo structure containing info about what prompt, precision, min and max values to display</param>
        public void Specialize(QuantityProvider qtyProvider, QPInfo info)
        {
            // A null provider or null info returns silently and leaves the control unchanged.
            if (qtyProvider == null) return;
            if (info == null) return;
            // components is created by InitializeComponent, but it is recreated here if missing so
            // the provider always has an owner.
            if (components == null) components = new System.ComponentModel.Container();
            // Only one provider may ever be attached. Calling again with the same provider is
            // allowed and reapplies the info; a different provider throws.
            if (m_qtyProvider != null)
                if (m_qtyProvider != qtyProvider)
                    throw new InvalidOperationException("SetpointAndActual: attempting to change the QuantityProvider object");
            // Added only on the first attach, so the provider goes into components once. Disposing
            // this control then disposes the provider along with it.
            if (m_qtyProvider == null)
                components.Add(qtyProvider);
            m_qtyProvider = qtyProvider;
            CopyQPInfo(txtSetpoint, info);
            CopyQPInfo(txtActual, info);

            // CopyQPInfo gave the actual box the setpoint range from info. Here the actual box
            // gets its own range back, so only the setpoint takes info's limits.
            m_qtyProvider.SetRange(txtActual, m_actualMin, m_actualMax);
            // These fields are kept in step with the provider so the
            // SetpointMinimum/SetpointMaximum getters match what was applied.
            m_setpointMin = info.MinValue;
            m_setpointMax = info.MaxValue;
            m_qtyProvider.SetBackground(txtActual, m_actualBackColor);
            m_qtyProvider.SetBackground(txtSetpoint, m_setpointBackColor);
            // formatting
            m_qtyProvider.SetNumericFormat(txtActual, m_actualFormat);
            m_qtyProvider.SetNumericFormat(txtSetpoint, m_setpointFormat);

            // set this last, as the above may reset the value
            m_qtyProvider.SetRawValue(txtActual, m_actual);
            m_qtyProvider.SetRawValue(txtSetpoint, m_setpoint);
        }
        /// <summary>
        /// set numeric format for both setpoint and actual text boxes
        /// </summary>
        public string NumericFormat
        {
            // Write-only. This does nothing before Specialize and does not touch m_setpointFormat
            // or m_actualFormat. After Specialize, the format getters read back from the provider,
            // so they reflect this value.
            set
            {
                if (m_qtyProvider != null)
                {
                    m_qtyProvider.SetNumericFormat(txtSetpoint, value);
                    m_qtyProvider.SetNumericFormat(txtActual, value);
                }
            }
        }
        #endregion quantity provider and formatting
        #region setpoint properties
        /// <summary>
        /// Gets/sets if the Setpoint textbox is read only.
        /// note that by just setting readonly true won't change
        /// the appearance.   The setpoint text box could be black on
        /// a grey background, which appears the same as ReadOnly would
        /// set it
        /// </summary>
        [DisplayName("ReadOnly"),
        Category("Setpoint And Actual"),
        Description("sets whether user can edit the Setpoint"),
        DefaultValue(false)]
        public bool ReadOnly
        {
            get { return txtSetpoint.ReadOnly; }
            set
            {
                txtSetpoint.ReadOnly = value;

                // Redraw is suspended so the colour and border changes below paint once instead of
                // twice.
                SuspendControlRedraw(this);
                if (value)
                {
                    // A read-only setpoint takes the control's background and loses its border, so
                    // it looks like static text.
                    SetpointBackColor = this.BackColor;
                    SetpointBorderStyle = BorderStyle.None;
                }
                else
                {
                    SetpointBorderStyle = BorderStyle.Fixed3D;
                    SetpointBackColor = m_setpointBackColor;
                }
                ResumeControlRedraw(this);
            }
        }
        /// <summary>
        /// the raw value of the setpoint
        /// </summary>
        [DisplayName("Setpoint"),
        Category("Setpoint And Actual"),
        Description("raw value of the Setpoint")]
        public double Setpoint
        {
            get
            {
                // Once a provider exists, the cached field is refreshed from the text box, so user
                // edits are returned. Before that, the last assigned value is returned and the
                // text is not parsed.
                if (m_qtyProvider != null)
                    m_setpoint = m_qtyProvider.GetRawValue(txtSetpoint);
                return m_setpoint;
            }
            set
            {
                // Without a provider, the value is formatted directly. With "G5", 12.345678 shows
                // as "12.346". With "0.#", the actual 12.345 shows as "12.3" and 7 shows as "7".
                m_setpoint = value;
                if (m_qtyProvider != null)
                    m_qtyProvider.SetRawValue(txtSetpoint, value);
                else
                    txtSetpoint.Text = value.ToString(m_setpointFormat);
            }
        }
        /// <summary>
        /// Gets/sets the maximum value of the Setpoint 
        /// </summary>
        [DisplayName("SetpointMaximum"),
        Category("Setpoint And Actual"),
        Description("maximum value of the Setpoint"),
        DefaultValue(double.MaxValue)]
        public double SetpointMaximum
        {
            get { return m_setpointMax; }
            set
            {
                m_setpointMax = value;
                if (m_qtyProvider != null)
                    m_qtyProvider.SetMaximumValue(txtSetpoint, m_setpointMax);
            }
        }
        /// <summary>
        /// Gets/sets the minimum value of the Setpoint 
        /// </summary>
        [DisplayName("SetpointMinimum"),
        Category("Setpoint And Actual"),
        Description("minimum value of the Setpoint"),
        DefaultValue(double.MinValue)]
        public double SetpointMinimum
        {
            get { return m_setpointMin; }
            set
            {
                m_setpointMin = value;
                if (m_qtyProvider != null)
                    m_qtyProvider.SetMinimumValue(txtSetpoint, m_setpointMin);
            }
        }
        /// <summary>
        /// Sets both setpoint min and max in one call.  normally these are
        /// set elsewhere
        /// </summary>
        /// <param name="minValue">minimum value of the setpoint range</param>
        /// <param name="maxValue">maximum value of the setpoint range</param>
        public void SetSetpointRange(double minValue, double maxValue)
        {
            SetpointMinimum = minValue; SetpointMaximum = maxValue;
        }
        /// <summary>
        /// Gets/sets the numeric format of the Setpoint that the control displays
        /// </summary>
        [DisplayName("SetpointNumericFormat"),
        Category("Setpoint And Actual"),
        Description("format string for displaying the Setpoint"),
        DefaultValue("G5")]
        public string SetpointNumericFormat
        {
            get
            {
                if (m_qtyProvider != null)
                    m_setpointFormat = m_qtyProvider.GetNumericFormat(txtSetpoint);
                return m_setpointFormat;
            }
            set
            {
                m_setpointFormat = value;
                if (m_qtyProvider != null)
                    m_qtyProvider.SetNumericFormat(txtSetpoint, value);
            }
        }
        #endregion setpoint properties
        #region actual properties
        /// <summary>
        /// Gets/sets the raw value of the actual 
        /// </summary>
        [DisplayName("Actual"),
        Category("Setpoint And Actual"),
        Description("raw value of the actual")]
        public double Actual
        {
            get
            {
                if (m_qtyProvider != null)
                    m_actual = m_qtyProvider.GetRawValue(txtActual);
                return m_actual;
            }
            set
            {
                m_actual = value;
                if (m_qtyProvider != null)
                    m_qtyProvider.SetRawValue(txtActual, value);
                else
                    txtActual.Text = value.ToString(m_actualFormat);
            }
        }
        /// <summary>
        /// Gets/sets maximum value of actual 
        /// </summary>
        [DisplayName("ActualMaximum"),
        Category("Setpoint And Actual"),
        Description("maximum value of the Actual"),
        DefaultValue(double.MaxValue)]
        public double ActualMaximum
        {
            get { return m_actualMax; }
            set
            {
                m_actualMax = value;
                if (m_qtyProvider != null)
                    m_qtyProvider.SetMaximumValue(txtActual, m_actualMax);
            }
        }
        /// <summary>
        /// Gets/sets minimum value of actual 
        /// </summary>
        [DisplayName("ActualMinimum"),
        Category("Setpoint And Actual"),
        Description("minimum value of the Actual"),
        DefaultValue(double.MinValue)]
        public double ActualMinimum
        {
            get { return m_actualMin; }
            set
            {
                m_actualMin = value;
                if (m_qtyProvider != null)
                    m_qtyProvider.SetMinimumValue(txtActual, m_actualMin);
            }
        }
        /// <summary>
        /// Gets/sets numeric format for actual
        /// </summary>
        [DisplayName("ActualNumericFormat"),
        Category("Setpoint And Actual"),
        Description("format string for displaying the Actual"),
        DefaultValue("0.#")]
        public string ActualNumericFormat
        {
            get
            {
                if (m_qtyProvider != null)
                    m_actualFormat = m_qtyProvider.GetNumericFormat(txtActual);
                return m_actualFormat;
            }
            set
            {
                m_actualFormat = value;
                if (m_qtyProvider != null)
                    m_qtyProvider.SetNumericFormat(txtActual, value);
            }
        }
        #endregion actual properties
        #region misc properties
        /// <summary>
        /// gets/sets whether we should have an actual textbox
        /// </summary>
        [DisplayName("HasActual"),
        Category("Setpoint And Actual"),
        Description("sets whether the actual is displayed"),
        DefaultValue(true)]
        public bool HasActual
        {
            get { return m_hasActual; }
            set
            {
                // Only the text box is toggled here; TurnActualOnOrOff also checks HasActual and
                // hides both actual controls.
                m_hasActual = value;
                txtActual.Visible = value;
                Refresh();
            }
        }
        /// <summary>
        /// Gets/sets if we enable the setpoint and the associated checkbox(if one is relevant)
        /// </summary>
        [DisplayName("SetpointEnabled"),
        Category("Setpoint And Actual"),
        Description("sets whether the setpoint and associated checkbox are enabled"),
        DefaultValue(true)]
        public bool SetpointEnabled
        {
            get { return m_setpointEnabled; }
            set
            {
                // TurnSetpointOnOrOff also sets txtSetpoint.Enabled, so whichever runs last
                // decides.
                m_setpointEnabled = value;
                txtSetpoint.Enabled = value;
                chkLeftSetpointText.Enabled = value;
                chkUpperSetpointText.Enabled = value;
                lblLeftSetpointText.Enabled = value;
                lblUpperSetpointText.Enabled = value;
                lblSetpointZoneOff.Enabled = value;
            }
        }
        /// <summary>
        /// get/set the ToolTip text.  set means that each of the controls
        /// (the label, the checkbox and the setpoint textbox) get the same tooltip 
        /// </summary>
        [DisplayName("ToolTipText"),
        Category("Setpoint And Actual"),
        Description("sets any tooltip for the control"),
        Localizable(true),
        Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor)),
        DefaultValue("")]
        public string ToolTipText
        {
            // The getter reads the left label only. The setter gives all of them the same text, so
            // any of them would do.
            get { return tTip.GetToolTip(lblLeftSetpointText); }
            set
            {
                tTip.SetToolTip(lblLeftSetpointText, value);
                tTip.SetToolTip(chkLeftSetpointText, value);
                tTip.SetToolTip(lblUpperSetpointText, value);
                tTip.SetToolTip(chkUpperSetpointText, value);
                // The control itself also gets the tooltip, but the two text boxes do not.
                tTip.SetToolTip(this, value);
            }
        }
        /// <summary>
        /// text for the setpoint label.  this method used to hide the base class's
        /// text property... key problem is it's too generic.
        /// </summary>
        [DisplayName("SetpointText"),
        Category("Setpoint And Actual"),
        Description("sets the Setpoint's label"),
        Localizable(true),
        DefaultValue("")]
        public string SetpointText
        {
            // This delegates to Text, so both property names write the same four controls.
            get { return Text; }
            set { Text = value; }
        }
        /// <summary>
        ///  Text for the row label
        /// </summary>
        public override string Text
        {
            get
            {
                return lblLeftSetpointText.Text;
            }
            // Both label/checkbox pairs carry the text, so switching LabelLocation or CanTurnOff
            // needs no text copy.
            set
            {
                // both checkbox and label should have same text
                lblLeftSetpointText.Text = value;
                chkLeftSetpointText.Text = value;
                lblUpperSetpointText.Text = value;
                chkUpperSetpointText.Text = value;
            }
        }
        /// <summary>
        /// Gets/sets the text displayed when the setpoint zone is Off
        /// </summary>
        [DisplayName("SetpointOffMessage"),
        Category("Setpoint And Actual"),
        Description("sets the text displayed when the setpoint zone is Off (if '@!', then show but disable data entry)"),
        Localizable(true),
        DefaultValue("")]
        public string SetpointOffMessage
        {
            // "@!" keeps the setpoint text box shown, but disabled, while the zone is off.
            get { return lblSetpointZoneOff.Text; }
            set { lblSetpointZoneOff.Text = value; }
        }
        /// <summary>
        /// Gets/sets the text displayed when the actual zone is Off
        /// </summary>
        [DisplayName("ActualOffMessage"),
        Category("Setpoint And Actual"),
        Description("sets the text displayed when the actual zone is Off"),
        Localizable(true),
        DefaultValue("")]
        public string ActualOffMessage
        {
            get { return lblActualZoneOff.Text; }
            set { lblActualZoneOff.Text = value; }
        }
        /// <summary>
        /// Gets/sets the text displayed at the top of the column containing the actual values
        /// </summary>
        [DisplayName("HeaderActualText"),
        Category("Setpoint And Actual"),
        Description("sets the text displayed in the actuals header area"),
        Localizable(true),
        DefaultValue("")]
        public string HeaderActualText
        {
            get { return lblActualHeader.Text; }
            set { lblActualHeader.Text = value; }
        }
        /// <summary>
        /// Gets/sets the text displayed at the top of the column containing the setpoint values
        /// </summary>
        [DisplayName("HeaderSetpointText"),
        Category("Setpoint And Actual"),
        Description("sets the text displayed in the setpoints header area"),
        Localizable(true),
        DefaultValue("")]
        public string HeaderSetpointText
        {
            get { return lblSetpointHeader.Text; }
            set { lblSetpointHeader.Text = value; }
        }
        /// <summary>
        /// Gets/sets whether we show the Actual column's header
        /// </summary>
        [DisplayName("ShowActualHeader"),
        Category("Setpoint And Actual"),
        Description("set whether the actual header is displayed if ShowHeaders is true"),
        DefaultValue(true)]
        public bool ShowActualHeader
        {
            get
            {
                return m_showActualHeaderColumn;
            }
            set
            {
                m_showActualHeaderColumn = value;
                DetermineHeaderVisibility();
            }
        }
        /// <summary>
        /// Gets/sets if we have header text visible on the control
        /// </summary>
        [DisplayName("ShowHeaders"),
        Category("Setpoint And Actual"),
        Description("set whether actual and setpoint headers are displayed"),
        DefaultValue(true)]
        public bool ShowHeaders
        {
            get
            {
                return m_showHeader;
            }
            set
            {
                m_showHeader = value;
                DetermineHeaderVisibility();
                // ShowHeadersChanged is raised on every assignment, even when the value is
                // unchanged.
                OnShowHeadersChanged();
            }
        }
        /// <summary>
        /// CanTurnOff property determines whether the control is capable of turning the
        /// setpoint zone and the actuals zone on and off.  You must have a form with the
        /// proper control on it to use the on/off functionality in this control.
        /// When CanTurnOff is set to true, we show a checkbox next to the setpoint label OR a
        /// regular label in the place where the CheckBox goes. The label should be the setpoint
        /// label and the checkbox is an optical illusion to look like "if checkbox is checked, then
        /// turn on setpoint zone". You have to handle the events connected to the CheckBox
        /// to get this work. In the method in which we handle the checkbox changed event, call
        /// TurnSetpointOnOrOff to change this control to look turned on or turned off. You also need
        /// to get the actual zone on and off events. If form access to this control is even slightly
        /// slow, you can use the OnOff events to change the state of the controls on the form, who
        /// will then do the work of making the control its current state.
        /// Since we want it to look like you turn the actual off by turning the setpoint off, then
        /// you need to handle the checkbook checked changed event on this control and call the ActualTurnOnOrOff
        /// when the checkbox state changes.
        /// </summary>
        [DisplayName("CanTurnOff"),
        Category("Setpoint And Actual"),
        Description("set whether a checkbox is displayed to turn setpoint/actual on/off"),
        DefaultValue(false)]
        public bool CanTurnOff
        {
            get
            {
                return m_canTurnOff;
            }
            set
            {
                // The field must be assigned before the two calls below, because they do nothing
                // unless m_canTurnOff is true. Enabling it resets both zones to on, which raises
                // the on/off events if a zone was off.
                m_canTurnOff = value;
                TurnSetpointOnOrOff(true);
                TurnActualOnOrOff(true);
                // The same checkbox/label choice is made in the LabelLocation setter; keep the two
                // in step. Only the pair for the current location is shown, and the other pair is
                // always hidden.
                if (LabelLocation == SetpointLabelLocation.Left)
                {
                    chkLeftSetpointText.Visible = CanTurnOff;
                    lblLeftSetpointText.Visible = !CanTurnOff;

                    chkUpperSetpointText.Visible = false;
                    lblUpperSetpointText.Visible = false;
                }
                else
                {
                    chkUpperSetpointText.Visible = CanTurnOff;
                    lblUpperSetpointText.Visible = !CanTurnOff;

                    chkLeftSetpointText.Visible = false;
                    lblLeftSetpointText.Visible = false;
                }
                Refresh();
            }
        }
        /// <summary>
        /// On/off state of the setpoint zone
        /// </summary>
        [DisplayName("SetpointTurnedOn"),
        Category("Setpoint And Actual"),
        Description("on/off state of the setpoint zone"),
        DefaultValue(true)]
        public bool SetpointTurnedOn
        {
            get { return m_setpointZoneOn; }
            set
            {
                // Setting Checked below raises CheckedChanged, which calls TurnSetpointOnOrOff
                // again with the same value. The change check there makes sure SetpointOnOff is
                // raised only once. When CanTurnOff is false, the checkboxes still change but the
                // zone flag does not.
                TurnSetpointOnOrOff(value);
                chkLeftSetpointText.Checked = value;
                chkUpperSetpointText.Checked = value;
            }
        }
        /// <summary>
        /// On/off state of the actual zone
        /// </summary>
        [DisplayName("ActualTurnedOn"),
        Category("Setpoint And Actual"),
        Description("on/off state of the actual zone"),
        DefaultValue(true)]
        public bool ActualTurnedOn
        {
            get { return m_actualZoneOn; }
            set { TurnActualOnOrOff(value); }
        }
#endregion misc properties
        #region events

        void OnLabelLocationChanged()
        {
            if (LabelLocationChanged != null)
                LabelLocationChanged(this, new EventArgs());
        }

        /// <summary>
        /// Label location change event
        /// </summary>
        [Description("Label Location Changed Event"),
        Category("Setpoint And Actual"),
        DisplayName("LabelLocationChanged")]
        public event SetpointLabelLocationChangedEvent LabelLocationChanged;

        void OnShowHeadersChanged()
        {
            if (ShowHeadersChanged != null)
                ShowHeadersChanged(this, new EventArgs());
        }

        /// <summary>
        /// Show Headers Changed event
        /// </summary>
        [Description("Show Headers Changed Event"),
        Category("Setpoint And Actual"),
        DisplayName("ShowHeadersChanged")]
        public event ShowHeadersChangedEvent ShowHeadersChanged;

        void SetpointOnOffChanged()
        {
            if (SetpointOnOff != null)
                SetpointOnOff(this, new EventArgs());
        }
        /// <summary>
        /// Setpoint On Off event
        /// </summary>
        [Description("Setpoint On Off Event"),
        Category("Setpoint And Actual"),
        DisplayName("SetpointOnOff")]
        public event SetpointOnOffEvent SetpointOnOff;

        void ActualOnOffChanged()
        {
            if (ActualOnOff != null)
                ActualOnOff(this, new EventArgs());
        }

        /// <summary>
        ///  Actual On Off event
        /// </summary>
        [Description("Actual On Off Event"),
        Category("Setpoint And Actual"),
        DisplayName("ActualOnOff")]
        public event ActualOnOffEvent ActualOnOff;
#endregion events
        #region appearance properties
        /// <summary>
        /// Gets/sets the pixel width of the setpoint textbox
        /// </summary>
        [DisplayName("SetpointBoxWidth"),
        Description("Width of setpoint textbox"),
        Category("Setpoint And Actual"),
        Localizable(true)]
        public int SetpointBoxWidth
        {
            get
            {
                return txtSetpoint.Width;
            }
            set
            {
                txtSetpoint.Width = value;
            }
        }
        /// <summary>
        ///  Gets/sets pixel width of the actuals textbox
        /// </summary>
        [DisplayName("ActualBoxWidth"),
        Description("Width of actual textbox"),
        Category("Setpoint And Actual"),
        Localizable(true)]
        public int ActualBoxWidth
        {
            get
            {
                return txtActual.Width;
            }
            set
            {
                txtActual.Width = value;
            }
        }
        /// <summary>
        /// Gets/sets the location of the setpoint text.  left means a single row, with setpoint name, setpoint
        /// textbox and actual textbox, in a row.  Top means setpoint label gets its own row above the row
        /// containing the setpoint and actual textboxes
        /// </summary>
        [DisplayName("LabelLocation"),
        Description("Set location of the setpoint label"),
        DefaultValue(SetpointLabelLocation.Left),
        Category("Setpoint And Actual")]
        public SetpointLabelLocation LabelLocation
        {
            get
            {
                return m_labelLocation;
            }
            set
            {
                m_labelLocation = value;
                // Left location: row 1, which holds the upper label, is collapsed to height 0.
                // Column 0 is given 100 again only if it was 0 and headers are shown.
                if (m_labelLocation == SetpointLabelLocation.Left)
                {
                    pnlLeftSetpointText.Visible = true;
                    // make row with setpoint label in it invisible
                    HeaderRowHeight = 0F;
                    // if headers are shown and the width is 0
                    // make it some reasonable amount
                    if (HeaderColumnWidth == 0F)
                    {
                        if (ShowHeaders == true)
                            HeaderColumnWidth = 100F;
                    }

                    chkLeftSetpointText.Visible = CanTurnOff;
                    lblLeftSetpointText.Visible = !CanTurnOff;

                    chkUpperSetpointText.Visible = false;
                    lblUpperSetpointText.Visible = false;
                }
                else
                {
                    pnlUpperSetpointText.Visible = true;

                    // Top location: column 0 is collapsed to width 0 instead of hiding its panel.
                    // Row 1 is given 22 again only if it was 0 and headers are shown.
                    HeaderColumnWidth = 0F;
                    // if headers are shown and the height is 0
                    // make it some reasonable amount
                    if (HeaderRowHeight == 0F)
                    {
                        if (ShowHeaders == true)
                            HeaderRowHeight = 22F;
                    }

                    chkUpperSetpointText.Visible = CanTurnOff;
                    lblUpperSetpointText.Visible = !CanTurnOff;

                    chkLeftSetpointText.Visible = false;
                    lblLeftSetpointText.Visible = false;
                }
                Refresh();
                // LabelLocationChanged is raised on every assignment, even when the value is
                // unchanged.
                OnLabelLocationChanged();
            }
        }
        /// <summary>
        /// Gets/sets the width of the "Header column" (left side with header text)
        /// </summary>
        [DisplayName("HeaderColumnWidth"),
        Description("Width of the Label Column"),
        Category("Setpoint And Actual"),
        Localizable(true)]
        public float HeaderColumnWidth
        {
            // Column indexes follow the table layout: 0 is the left label, 1 is the setpoint and 2
            // is the actual.
            get { return tblSetpointAndActual.ColumnStyles[0].Width; }
            set { tblSetpointAndActual.ColumnStyles[0].Width = value; }
        }
        /// <summary>
        ///  Gets/sets the width of the setpoint column
        /// </summary>
        [DisplayName("SetpointColumnWidth"),
        Description("Width of the Setpoint Column"),
        Category("Setpoint And Actual"),
        Localizable(true)]
        public float SetpointColumnWidth
        {
            get { return tblSetpointAndActual.ColumnStyles[1].Width; }
            set { tblSetpointAndActual.ColumnStyles[1].Width = value; }
        }
        /// <summary>
        /// Gets/sets the width of the actual column
        /// </summary>
        [DisplayName("ActualColumnWidth"),
        Description("Width of the actual Column"),
        Category("Setpoint And Actual"),
        Localizable(true)]
        public float ActualColumnWidth
        {
            get { return tblSetpointAndActual.ColumnStyles[2].Width; }
            set { tblSetpointAndActual.ColumnStyles[2].Width = value; }
        }
        /// <summary>
        /// Gets/sets the height of the first row containing the column headers
        /// </summary>
        [DisplayName("HeadingRowHeight"),
        Description("Height of the heading row"),
        Category("Setpoint And Actual"),
        Localizable(true)]
        public float HeadingRowHeight
        {
            // Row 0 holds the column headings. It is not the same as HeaderRowHeight, which is row
            // 1 with the upper setpoint label.
            get { return tblSetpointAndActual.RowStyles[0].Height; }
            set { tblSetpointAndActual.RowStyles[0].Height = value; }
        }
        /// <summary>
        /// Gets/sets the height of the row containing the setpoint label (only if LabelLocation = SetpointLabelLocation.Top)
        /// </summary>
        [DisplayName("HeaderRowHeight"),
        Description("if LableLocation = Top, the height of the label row"),
        Category("Setpoint And Actual"),
        Localizable(true)]
        public float HeaderRowHeight
        {
            get { return tblSetpointAndActual.RowStyles[1].Height; }
            set { tblSetpointAndActual.RowStyles[1].Height = value; }
        }
        /// <summary>
        /// Gets/sets the height of the row containing the setpoint value, actual value, etc...
        /// </summary>
        [DisplayName("SetpointRowHeight"),
        Description("Height of the row containing the setpoint value"),
        Category("Setpoint And Actual"),
        Localizable(true)]
        public float SetpointRowHeight
        {
            // Row 2 holds the setpoint and actual boxes together with the left label panel.
            get { return tblSetpointAndActual.RowStyles[2].Height; }
            set { tblSetpointAndActual.RowStyles[2].Height = value; }
        }
    }
#endregion appearance properties
    #endregion properties
}
