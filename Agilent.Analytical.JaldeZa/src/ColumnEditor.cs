/*
 * A modal Windows Forms dialog that creates or edits one GC column record, laid out as packed,
 * capillary or composite (a grid of up to four segments). The static entry points build the editor
 * and call SetInfo to load the caller's record into the text boxes and grid, then show the dialog.
 * On OK, UpdatedColumnInfo writes the fields back into that same object. The edit entry points
 * then compare it with a copy taken before editing, in CheckColumnChanges, which can reset serial
 * number and calibration or update the GCColumn row in the database. While the dialog is open,
 * OnChangedColumnType moves the main dimensions between the text boxes and the grid's Main row,
 * and m_mainInGrid records which of the two holds them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Agilent.Analytical.ColumnDB;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.JaldeZa
{
	public partial class ColumnEditor : Form
	{
		/// <summary>
		/// Last accepted length for each grid row, indexed by ECCSegment value, with NaN meaning
		/// the row is empty. It is filled from the grid when Composite is selected and updated by
		/// dgCCSegments_CellValidated, which uses it to revert a rejected entry.
		/// </summary>
		private double[] m_segmentLengths = { Double.NaN, Double.NaN, Double.NaN, Double.NaN };

		/// <summary>
		/// Fixed at construction; it decides which type buttons are enabled, whether the grid has
		/// two or four rows, and whether the inputs are locked.
		/// </summary>
		protected ColumnType columnType;
		/// <summary>
		/// The record being edited, which is the caller's own object. For a new column it stays
		/// null until OK passes validation, so GetNewColumn returns null on Cancel.
		/// </summary>
		private Column m_colInfo;
		/// <summary>
		/// The same object as m_colInfo when it is a ColumnEx, or a fresh ColumnEx preset by
		/// GetNewCompositeColumn. When it is null, Load hides the Composite option; Cancel sets it
		/// to null.
		/// </summary>
		private ColumnEx m_colInfoEx;
		/// <summary>
		/// True when the main segment's current values live in the grid's Main row rather than the
		/// capillary text boxes, so OnChangedColumnType copies values only when this flips.
		/// </summary>
		private Boolean m_mainInGrid;

		/// <summary>
		/// Default zone list for the grid's zone combos. For non-LTM grids the last name is offered
		/// only on the Main row; RepairLtmColumn uses the last index as the heater.
		/// </summary>
		public static string[] HeatingZones = new string[] { "Oven", "External", "Valve Box", "Aux 1", "Aux 2", "Aux 3", "LTM" }; 
		/// <summary>
		/// Runs only after OK. A descriptive change unhooks the column; otherwise, a length change
		/// either clears the serial number (non-78xx) or becomes an actual-length calibration
		/// (78xx). Example for 78xx: start nominal 30, user enters 29.5, so NominalLength goes back
		/// to 30, ActualLength becomes 29.5 and the mode is LENGTH_ONLY.
		/// </summary>
		private static void CheckColumnChanges(Column infoAtStart, Column info, Boolean is78xx)
		{
			Boolean breakingChange = BreakingChanges(infoAtStart, info);
			// Finds the stored column with the same serial number; FirstOrDefault yields null when
			// there is none.
			GCColumn col = (from c in new XPCollection<GCColumn>(DBAccess.session)
							where c.SerialNumber == info.SerialNumber
							select c).FirstOrDefault();
			// Counts as installed only while the stored row still has the location and GC recorded
			// in the starting copy.
			Boolean isInstalled = (col != null) && (col.Location == infoAtStart.Location && col.GCSerialNumber == infoAtStart.GCSerialNumber);

			if (breakingChange)
			{
				if (isInstalled)
				{
					// The database row is detached and saved before UnhookColumn changes the
					// in-memory record.
					col.Location = 0;
					col.Save();
				}
				UnhookColumn(infoAtStart, info);
				return;
			}

			if (LengthChanged(infoAtStart, info, is78xx) == false)
				return;

			if (is78xx == false)
			{
				info.SerialNumber = String.Empty;
				return;
			}

			// Holds the length the user entered, because the next line puts the starting nominal
			// length back.
			double nominalLengthUM = info.NominalLength;
			info.NominalLength = infoAtStart.NominalLength;
			info.ActualLength = nominalLengthUM;
			info.ActualDiameter = info.NominalDiameter;
			// Re-entering the starting nominal length gives UNCALIBRATED. Example: start nominal
			// 30 and actual 29.5, user enters 30, so ActualLength becomes 30 and calibration is
			// cleared.
			info.CalibrationMode = QPInfo.ApproximatelyEqual(nominalLengthUM, info.NominalLength)
										? CalibrationModeID.UNCALIBRATED
										: CalibrationModeID.LENGTH_ONLY;
			if (isInstalled)
			{
				// The installed row takes its diameter from its catalog item rather than from the
				// edited record.
				col.ActualDiameter = col.CatalogItem.Diameter;
				col.ActualLength = nominalLengthUM;
				col.CalibrationDate = info.CalibrationDateTime = DateTime.UtcNow;
				col.Save();
			}
		}
		/// <summary>
		/// True when any descriptive field differs: numbers compared with ApproximatelyEqual,
		/// strings exactly. Nominal length is left out because LengthChanged handles it.
		/// </summary>
		private static Boolean BreakingChanges(Column A, Column B)
		{
			return A.Description != B.Description ||
				   QPInfo.ApproximatelyEqual(A.FilmThickness, B.FilmThickness) == false ||
				   A.Manufacturer != B.Manufacturer ||
				   QPInfo.ApproximatelyEqual(A.MaxTemp, B.MaxTemp) == false ||
				   QPInfo.ApproximatelyEqual(A.MinTemp, B.MinTemp) == false ||
				   QPInfo.ApproximatelyEqual(A.NominalDiameter, B.NominalDiameter) == false ||
				   A.PartNumber != B.PartNumber ||
				   QPInfo.ApproximatelyEqual(A.ProgMaxTemp, B.ProgMaxTemp) == false;
		}
		/// <summary>
		/// For 78xx, SetInfo shows ActualLength in the length box, so the entered value, now in
		/// NominalLength, is also compared with the starting ActualLength.
		/// </summary>
		private static Boolean LengthChanged(Column atStart, Column atEnd, Boolean is78xx)
		{
			Boolean value = QPInfo.ApproximatelyEqual(atStart.NominalLength, atEnd.NominalLength) == false;
			if (is78xx == true)
				value |= QPInfo.ApproximatelyEqual(atStart.ActualLength, atEnd.NominalLength) == false;
			return value;
		}
		/// <summary>
		/// Applies only to part numbers found in the GCColumnType catalog. It drops the serial
		/// number and calibration, and if the part number was not edited it also blanks part number
		/// and manufacturer.
		/// </summary>
		private static void UnhookColumn(Column infoAtStart, Column info)
		{
			if (DBAccess.IsCatalogItem<GCColumnType>(infoAtStart.PartNumber) == false)
				return;

			info.SerialNumber = String.Empty;
			info.ActualDiameter = info.NominalDiameter;
			info.ActualLength = info.NominalLength;
			info.CalibrationMode = CalibrationModeID.UNCALIBRATED;
			if (info.PartNumber == infoAtStart.PartNumber)
				info.PartNumber = info.Manufacturer = String.Empty;
		}
		/// <summary>
		/// SetInfo is not called, so m_colInfo stays null unless OK succeeds; UpdatedColumnInfo
		/// then creates a ColumnEx for it.
		/// </summary>
		public static Column GetNewColumn(Boolean isMsLtm = false)
		{
			using (ColumnEditor editor = new ColumnEditor(isMsLtm))
			{
				editor.ShowDialog();
				return editor.m_colInfo;
			}
		}
		public static ColumnEx GetNewCompositeColumn()
		{
			return GetNewCompositeColumn(HeatingZones);
		}
		/// <summary>
		/// Presetting m_colInfoEx makes the Composite option available on Load and gives
		/// UpdatedColumnInfo the object to fill. The Cancel button nulls it, so the caller gets
		/// null.
		/// </summary>
		public static ColumnEx GetNewCompositeColumn(String[] zoneNames)
		{
			using (ColumnEditor editor = new ColumnEditor(zoneNames))
			{
				editor.m_colInfoEx = new ColumnEx();
				editor.ShowDialog();
				return editor.m_colInfoEx;
			}
		}
		/// <summary>
		/// Upper length limit for the In, Out and Seg2 rows in dgCCSegments_CellValidated and their
		/// tooltips; the Main row uses LengthRange.Hi.
		/// </summary>
		private const Double m_maxSegmentLength = 10.0; 
		/// <summary>
		/// Fallback length and diameter, used for packed columns and whenever a copied value is
		/// zero or negative.
		/// </summary>
		private const Double m_defaultLength = 25.0;
		private const Double m_defaultDiameter = 0.00032;
		/// <summary>
		/// The editor fills the caller's object directly, so the copy keeps the starting values for
		/// CheckColumnChanges. Results other than OK, including Ignore from Inventory, return
		/// without any checks. The last argument is true when the record is a ColumnEx.
		/// </summary>
		public static DialogResult EditGCColumn(Column info)
		{
			using (ColumnEditor editor = new ColumnEditor(false))
			{
				Column infoAtStart = new Column(info);
				editor.SetInfo(info);
				DialogResult result = editor.ShowDialog();
				if (result != System.Windows.Forms.DialogResult.OK)
					return result;

				CheckColumnChanges(infoAtStart, info, editor.m_colInfoEx != null);

				return result;
			}
		}
		public static DialogResult EditGCColumn(ColumnEx infoEx, String[] zoneNames)
		{
			return EditGCColumn(infoEx, zoneNames, false);
		}
		public static DialogResult EditGCColumn(ColumnEx infoEx, String[] zoneNames, Boolean isMsLtm)
		{
			return EditGCColumn(infoEx, zoneNames, isMsLtm ? ColumnType.LTM : ColumnType.Standard);
		}
		public static DialogResult EditGCColumn(ColumnEx infoEx, String[] zoneNames, ColumnType columnType)
		{
			// A locked record opened as Standard is treated as CityNotLTM, so its inputs are
			// disabled and the lock warning is shown.
			if (columnType == ColumnType.Standard && infoEx.Locked)
				columnType = ColumnType.CityNotLTM;

			using (ColumnEditor editor = new ColumnEditor(zoneNames, columnType))
			{
				Column infoAtStart = new ColumnEx(infoEx);
				editor.SetInfo(infoEx);
				DialogResult result = editor.ShowDialog();
				if (result != System.Windows.Forms.DialogResult.OK)
					return result;

				CheckColumnChanges(infoAtStart, infoEx, editor.m_colInfoEx != null);

				return result;
			}
		}
		/// <summary>
		/// columnType is set before SetupCompositeGrid, which reads it. The SetRange calls below
		/// replace the ranges set in InitializeComponent; for example, the minimum temperature
		/// becomes -90 up to MaxTempRange.Lo.
		/// </summary>
		private ColumnEditor(String[] zoneNames, ColumnType columnType)
		{
			InitializeComponent();
			this.columnType = columnType;

			SetupCompositeGrid(zoneNames);
			SetMaximumSizes();
			btnCancel.Click += btnCancel_Click;
			btnHelp.Click += btnHelp_Click;
			btnInventory.Click += btnInventory_Click;
			btnOk.Click += btnOk_Click;
			Load += ColumnEditor_Load;
			dgCCSegments.CellValidated += dgCCSegments_CellValidated;
			dgCCSegments.CellToolTipTextChanged += dgCCSegments_CellToolTipTextChanged;
			HelpRequested += btnHelp_Click;

			qtyProvider.StartupBinding();

			qtyProvider.SetRange(tbMaxTemperature, ColumnDescription.MaxTempRange.Lo, ColumnDescription.MaxTempRange.Hi);
			qtyProvider.SetRange(txtProgramMax, ColumnDescription.MaxTempRange.Lo, ColumnDescription.MaxTempRange.Hi);
			qtyProvider.SetRange(txtMinTemperature, -90.0, ColumnDescription.MaxTempRange.Lo);

			qtyProvider.SetRange(tbLength, ColumnDescription.LengthRange.Lo, ColumnDescription.LengthRange.Hi);	// (m)
			qtyProvider.SetNumericFormat(tbLength, "F2");

			qtyProvider.SetRange(tbDiameter, ColumnDescription.DiameterRange.Lo, ColumnDescription.DiameterRange.Hi);
			qtyProvider.SetNumericFormat(tbDiameter, "F0");

			qtyProvider.SetRange(tbFilmThickness, ColumnDescription.FilmRange.Lo, ColumnDescription.FilmRange.Hi);
			qtyProvider.SetNumericFormat(tbFilmThickness, "F2");

			// Starting values for a new column: capillary, default length and diameter, zero film,
			// and temperatures 350, 400 and -60.
			rbCapillary.Checked = true;
			qtyProvider.SetRawValue(tbFilmThickness, 0.0);
			qtyProvider.SetRawValue(tbLength, m_defaultLength);
			qtyProvider.SetRawValue(tbDiameter, m_defaultDiameter);
			qtyProvider.SetRawValue(tbMaxTemperature, 350.0);
			qtyProvider.SetRawValue(txtProgramMax, 400.0);
			qtyProvider.SetRawValue(txtMinTemperature, -60.0);

			// Hidden until SetInfo runs; btnHelp_Click uses its visibility to tell editing from
			// creating.
			btnInventory.Visible = false;

			switch (this.columnType)
			{
				// Locked types disable all descriptive and dimension inputs and show the warning
				// label. The grid's Main row is locked separately, in SetupCompositeGrid or
				// SetGridRow.
				case ColumnType.OutsideCity:
				case ColumnType.CityNotLTM:
					tbDescription.Enabled =
						tbDiameter.Enabled =
						tbFilmThickness.Enabled =
						tbLength.Enabled =
						tbMaxTemperature.Enabled =
						txtMinTemperature.Enabled =
						txtProgramMax.Enabled =
						tbModelNumber.Enabled =
						cboManufacturer.Enabled =
						btnInventory.Enabled = false;

					lblLockWarning.Visible = lblLockWarning.Enabled = true;
					break;

				case ColumnType.Standard:
				case ColumnType.LTM:
				default:
					btnInventory.Enabled = true;
					break;
			}
		}
		private ColumnEditor(String[] zoneNames, Boolean isMsLtm) : this(zoneNames, isMsLtm ? ColumnType.LTM : ColumnType.Standard) { }
		private ColumnEditor(String[] zoneNames) : this(zoneNames, false) { }
		private ColumnEditor(Boolean isMsLtm = false) : this(HeatingZones, isMsLtm) { }
		/// <summary>
		/// Values are grid row indexes and m_segmentLengths indexes, so Out is the third row and
		/// Seg2 the fourth. AuxSegments uses its own order: In 0, Out 1, Seg2 2.
		/// </summary>
		private enum ECCSegment
		{
			In = 0,
			Main = 1,
			Seg2 = 3,
			Out = 2,
		}
		/// <summary>
		/// Capillary and Packed are enabled only for Standard. The rows are created with zero
		/// dimensions so that headers and zone lists exist before SetInfo fills values.
		/// </summary>
		private void SetupCompositeGrid(String[] zoneNames)
		{
			pnlOptions.Visible = true;
			rbCapillary.Enabled = (columnType == ColumnType.Standard);
			rbPacked.Enabled = (columnType == ColumnType.Standard);
			rbComposite.Enabled = true;

			qtyProvider.SetRange(ccLength, ColumnDescription.LengthRange.Lo, ColumnDescription.LengthRange.Hi);
			qtyProvider.SetDGNumericFormat(ccLength, "0.##");
			if (columnType != ColumnType.LTM)
				qtyProvider.SetDGAllowOverRange(ccLength, true);
			qtyProvider.SetRange(ccDiameter, ColumnDescription.DiameterRange.Lo, ColumnDescription.DiameterRange.Hi);
			qtyProvider.SetDGNumericFormat(ccDiameter, "0");
			qtyProvider.SetDGAllowOverRange(ccDiameter, true);
			qtyProvider.SetRange(ccFilmThickness, ColumnDescription.FilmRange.Lo, ColumnDescription.FilmRange.Hi);
			qtyProvider.SetDGNumericFormat(ccFilmThickness, "0.##");
			qtyProvider.SetDGAllowOverRange(ccFilmThickness, true);
			dgCCSegments.TopLeftHeaderCell.Value = Agilent.Analytical.UIShared.i18N.Segment;
			if (columnType == ColumnType.LTM)
			{
				// LTM columns have only In and Main rows.
				dgCCSegments.RowCount = 2;
				SetGridRow(ECCSegment.In, 0.0, 0.0, 0.0, 0, i18N.InSegment, zoneNames);
				SetGridRow(ECCSegment.Main, 0.0, 0.0, 0.0, 0, i18N.MainSegment, zoneNames);
			}
			else
			{
				dgCCSegments.RowCount = 4;
				SetGridRow(ECCSegment.In, 0.0, 0.0, 0.0, 0, i18N.InSegment, zoneNames);
				SetGridRow(ECCSegment.Main, 0.0, 0.0, 0.0, 0, i18N.MainSegment, zoneNames);
				if (columnType == ColumnType.OutsideCity)
				{
					dgCCSegments.Rows[(Int32) ECCSegment.Main].ReadOnly = true;
				}
				SetGridRow(ECCSegment.Seg2, 0.0, 0.0, 0.0, 0, i18N.Segment2, zoneNames);
				SetGridRow(ECCSegment.Out, 0.0, 0.0, 0.0, 0, i18N.OutSegment, zoneNames);
			}
		}
		private void SetMaximumSizes()
		{
			// Text limits come from the database field sizes, so entries fit the stored columns.
			cboManufacturer.MaxLength = DBAccess.GetSizeAttribute<GCColumnType>("MfgrName");
			tbModelNumber.MaxLength = DBAccess.GetSizeAttribute<GCColumnType>("PartNumber");
			tbDescription.MaxLength = DBAccess.GetSizeAttribute<GCColumnType>("Description");
		}
		/// <summary>
		/// A non-empty segmentName (setup only) sets the row header and fills the zone list; later
		/// calls pass null and only set values. A zone beyond the list falls back to 0: with the
		/// seven default names, non-main rows hold six, so HeaterID 6 shows the first zone. An
		/// out-of-range length clears the row instead.
		/// </summary>
		private void SetGridRow(ECCSegment segmentRow, Double length, Double diameter, Double film, int zone, String segmentName, String[] zoneNames)
		{
			Int32 row = (Int32) segmentRow;
			DataGridViewComboBoxCell cboCell = dgCCSegments[ccZone.Index, row] as DataGridViewComboBoxCell;

			if (String.IsNullOrEmpty(segmentName) == false)
			{
				dgCCSegments.Rows[row].HeaderCell.Value = segmentName;
				if (columnType == ColumnType.LTM)
				{
					// An LTM row gets a single zone: the second name for Main, the first for In.
					cboCell.Items.Add(zoneNames[(segmentRow == ECCSegment.Main) ? 1 : 0]);
				}
				else
				{
					cboCell.Items.AddRange(zoneNames);
					if (segmentRow != ECCSegment.Main)
						cboCell.Items.Remove(zoneNames[zoneNames.Length - 1]); // not allowed for non-main segments
				}
			}

			if (cboCell.Items.Count <= 0)
				return;

			if (zone >= cboCell.Items.Count)
				zone = 0;
			cboCell.Value = cboCell.Items[zone];

			if (IsValidLength(length))
			{
				qtyProvider.SetDGRawValue(ccLength, row, length);
				qtyProvider.SetDGRawValue(ccDiameter, row, diameter);
				qtyProvider.SetDGRawValue(ccFilmThickness, row, film);
				// A locked record keeps its Main row read-only in every cell.
				if (segmentRow == ECCSegment.Main && m_colInfo.Locked)
				{
					dgCCSegments[ccLength.Index, row].ReadOnly = true;
					dgCCSegments[ccDiameter.Index, row].ReadOnly = true;
					dgCCSegments[ccFilmThickness.Index, row].ReadOnly = true;
					dgCCSegments[ccZone.Index, row].ReadOnly = true;
				}
			}
			else
			{
				ClearGridRow(row);
			}
		}
		private void SetGridRow(ECCSegment segmentRow, ColumnSegmentDescription segment)
		{
			// Null names are passed so the zone lists built at setup are kept.
			if (segment == null)  // Packed columns will have null segments.
				return;

			SetGridRow(segmentRow,
					   segment.NominalLength,
					   segment.NominalDiameter,
					   segment.FilmThickness,
					   segment.HeaterId,
					   null, null);
		}
		/// <summary>
		/// A null length cell marks the segment as unused; UpdatedColumnInfo skips such rows.
		/// </summary>
		private void ClearGridRow(Int32 row)
		{
			dgCCSegments[ccLength.Index, row].Value = null;
			dgCCSegments[ccDiameter.Index, row].Value = null;
			dgCCSegments[ccFilmThickness.Index, row].Value = null;
			QuantityProvider.FlagBackground(dgCCSegments[ccLength.Index, row], true);
			QuantityProvider.FlagBackground(dgCCSegments[ccDiameter.Index, row], true);
			QuantityProvider.FlagBackground(dgCCSegments[ccFilmThickness.Index, row], true);
		}
		private Boolean IsValidLength(Double length)
		{
			return length.IsBetween(ColumnDescription.LengthRange.Lo, ColumnDescription.LengthRange.Hi);
		}
		/// <summary>
		/// Used for non-Standard types. An already composite record is left alone; otherwise it is
		/// marked composite, and one with no length gets a 20 m main segment, the default diameter,
		/// the last zone as heater and a new first auxiliary segment.
		/// </summary>
		private void RepairLtmColumn()
		{
			if (m_colInfoEx.IsComposite)  // i.e., is not a repair
				return;

			m_colInfoEx.IsComposite = true;
			if (m_colInfoEx.NominalLength <= 0.0)
			{
				m_colInfoEx.NominalLength = 20.0; // m
				m_colInfoEx.NominalDiameter = m_defaultDiameter;
				m_colInfoEx.HeaterID = HeatingZones.Length - 1;
				m_colInfoEx.AuxSegments[0] = new ColumnSegmentDescription(1, m_defaultDiameter, 0, 0);
			}
		}
		/// <summary>
		/// A null record leaves the new-column defaults in place. Packed is detected by a nominal
		/// length of exactly zero; Capillary stays checked from the constructor unless Composite is
		/// chosen below.
		/// </summary>
		private void SetInfo(Column info)
		{
			if (info == null)
				return;

			m_colInfo =	info;
			m_colInfoEx = info as ColumnEx;
			if (columnType != ColumnType.Standard)
			{
				RepairLtmColumn();
			}

			btnInventory.Visible = true;
			Text = Lookup18N.EDIT_GCCOLUMN;

			qtyProvider.SetRawValue(tbMaxTemperature, info.MaxTemp);
			qtyProvider.SetRawValue(txtProgramMax, info.ProgMaxTemp);
			qtyProvider.SetRawValue(txtMinTemperature, info.MinTemp);

			rbPacked.Checked = (info.NominalLength == 0.0);  // packed, no dimensions
			if (rbPacked.Checked)
			{
				if (info.Locked == true)
					rbCapillary.Enabled = rbComposite.Enabled = false;

				qtyProvider.SetRawValue(tbLength, m_defaultLength);
				qtyProvider.SetRawValue(tbDiameter, m_defaultDiameter);
				qtyProvider.SetRawValue(tbFilmThickness, 0.0);
				// The hidden boxes and Main row get defaults so that switching away from Packed
				// starts from usable values.
				SetGridRow(ECCSegment.Main, m_defaultLength, m_defaultDiameter, 0.0, 0, null, null);
			}
			else
			{
				if (info.Locked == true)
					rbPacked.Enabled = false;

				// A ColumnEx shows its actual (calibrated) length; a plain Column shows its
				// nominal length.
				Double dimension = m_colInfoEx == null ? info.NominalLength : info.ActualLength;
				qtyProvider.SetRawValue(tbLength, dimension);
				qtyProvider.SetRawValue(tbDiameter, info.NominalDiameter);
				qtyProvider.SetRawValue(tbFilmThickness, info.FilmThickness);
				SetGridRow(ECCSegment.Main, dimension, info.NominalDiameter, info.FilmThickness, info.HeaterID, null, null);
				// Composite, non-Standard or locked ColumnEx records are shown in the grid.
				m_mainInGrid = ((m_colInfoEx != null) && ((m_colInfoEx.IsComposite == true) || (columnType != ColumnType.Standard) || (m_colInfoEx.Locked == true)));
				if (m_mainInGrid)
				{
					rbComposite.Checked = true;
					SetGridRow(ECCSegment.In, m_colInfoEx.AuxSegments[0]);
					if (columnType != ColumnType.LTM)
					{
						SetGridRow(ECCSegment.Out, m_colInfoEx.AuxSegments[1]);
						SetGridRow(ECCSegment.Seg2, m_colInfoEx.AuxSegments[2]);
					}
				}
			}

			tbModelNumber.Text = info.PartNumber;
			cboManufacturer.Text = info.Manufacturer;
			tbDescription.Text = info.Description;
			// The suffix is appended to the existing title once per editor, since SetInfo runs
			// once.
			grpAdditionalInfo.Text += String.Format(" ({0})", Lookup18N.Optional);
		}
		/// <summary>
		/// The dialog stays open when validation or conversion fails.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			if (UpdatedColumnInfo() == true)
			{
				DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
			}
		}
		private Boolean UpdatedColumnInfo()
		{
			// Holds the label of the field being read, so the catch message can name it; the
			// blank-field checks append it.
			String lastEditedTextbox = " " + Lookup18N.CAL_ERR_CantBeBlank;
			
			try // any conversion mishaps
			{
				// The range check comes before anything is written, so a rejected entry leaves
				// the column (and, for a new column, the null result) as it was.
				if (!qtyProvider.AreOK())
				{
					MessageBox.Show(this, Lookup18N.INVALID_PARAMETERS, Text);
					return false;
				}
				// Only a new column requires manufacturer, part number and description.
				if (m_colInfo == null)
				{
					if (cboManufacturer.Text.Trim() == String.Empty)
					{
						MessageBox.Show(lblManufacturer.Text + lastEditedTextbox);
						return false;
					}
					if (tbModelNumber.Text.Trim() == String.Empty)
					{
						MessageBox.Show(lblModelNumber.Text + lastEditedTextbox);
						return false;
					}
					if (tbDescription.Text.Trim() == String.Empty)
					{
						MessageBox.Show(lblDescription.Text + lastEditedTextbox);
						return false;
					}
					// A new composite column uses the preset ColumnEx; otherwise a new ColumnEx is
					// made.
					m_colInfo = (m_colInfoEx == null) ? new ColumnEx() : m_colInfoEx;
				}
				m_colInfo.PartNumber = tbModelNumber.Text.Trim();
				m_colInfo.Manufacturer = cboManufacturer.Text.Trim();
				m_colInfo.Description = tbDescription.Text;
				lastEditedTextbox = lblMaxTemperature.Text;
				m_colInfo.MaxTemp = qtyProvider.GetRawValue(tbMaxTemperature);
				m_colInfo.ProgMaxTemp = qtyProvider.GetRawValue(txtProgramMax);
				m_colInfo.MinTemp = qtyProvider.GetRawValue(txtMinTemperature);

				// The composite flag is cleared first; only the composite branch can set it again.
				if (m_colInfoEx != null)
					m_colInfoEx.IsComposite = false;							// Reset the bit.
				if (rbPacked.Checked)
				{
					m_colInfo.NominalLength = 0.0;		// These are zero for a packed column.
					m_colInfo.NominalDiameter = 0.0;
					m_colInfo.FilmThickness = 0.0;
					m_colInfo.ActualDiameter = 0.0;
					m_colInfo.ActualLength = 0.0;
					// Packed columns lose their calibration: the date goes back to
					// DBAccess.BaseDate and the mode to UNCALIBRATED.
					m_colInfo.CalibrationDateTime = DBAccess.BaseDate;
					m_colInfo.CalibrationMode = CalibrationModeID.UNCALIBRATED;
				}
				else if (rbCapillary.Checked)
				{
					lastEditedTextbox = lblLength.Text;
					// Rounded to 2, 6 and 8 decimals, so 25.456 is stored as 25.46.
					m_colInfo.NominalLength = Math.Round(qtyProvider.GetRawValue(tbLength), 2);
					lastEditedTextbox = lblDiamete.Text;
					m_colInfo.NominalDiameter = Math.Round(qtyProvider.GetRawValue(tbDiameter), 6);
					lastEditedTextbox = lblFilmThickness.Text;
					m_colInfo.FilmThickness = Math.Round(qtyProvider.GetRawValue(tbFilmThickness), 8);
				}
				else if (rbComposite.Checked)
				{
					// m_colInfoEx is present here because Composite is shown only when it is set.
					m_colInfoEx.IsComposite = true;
					DataGridViewComboBoxCell cboCell = dgCCSegments[ccZone.Index, (Int32) ECCSegment.Main] as DataGridViewComboBoxCell;
					m_colInfo.NominalLength = Math.Round(qtyProvider.GetDGRawValue(ccLength, (Int32) ECCSegment.Main), 2);
					m_colInfo.NominalDiameter = Math.Round(qtyProvider.GetDGRawValue(ccDiameter, (Int32) ECCSegment.Main), 6);
					m_colInfo.FilmThickness = Math.Round(qtyProvider.GetDGRawValue(ccFilmThickness, (Int32) ECCSegment.Main), 8);
					// The heater is the selected zone's index in this row's list. Only the last
					// name is removed from the other rows, so their indexes still match positions
					// in zoneNames.
					m_colInfo.HeaterID = cboCell.Items.IndexOf(cboCell.Value);

					// Rows with a null length are skipped, leaving that auxiliary segment
					// unchanged.
					if (dgCCSegments[ccLength.Index, (Int32) ECCSegment.In].Value != null)
					{
						cboCell = dgCCSegments[ccZone.Index, (Int32) ECCSegment.In] as DataGridViewComboBoxCell;
						m_colInfoEx.AuxSegments[0].NominalLength = Math.Round(qtyProvider.GetDGRawValue(ccLength, (Int32) ECCSegment.In), 2);
						m_colInfoEx.AuxSegments[0].NominalDiameter = Math.Round(qtyProvider.GetDGRawValue(ccDiameter, (Int32) ECCSegment.In), 6);
						m_colInfoEx.AuxSegments[0].FilmThickness = Math.Round(qtyProvider.GetDGRawValue(ccFilmThickness, (Int32) ECCSegment.In), 8);
						m_colInfoEx.AuxSegments[0].HeaterId = cboCell.Items.IndexOf(cboCell.Value);
					}
					if (columnType == ColumnType.LTM)
					{
						// An LTM Main list holds one name, the second zone, so its index would be
						// 0; it is set to 1 instead to match zoneNames.
						m_colInfo.HeaterID = 1;
					}
					else
					{
						if (dgCCSegments[ccLength.Index, (Int32) ECCSegment.Out].Value != null)
						{
							cboCell = dgCCSegments[ccZone.Index, (Int32) ECCSegment.Out] as DataGridViewComboBoxCell;
							m_colInfoEx.AuxSegments[1].NominalLength = Math.Round(qtyProvider.GetDGRawValue(ccLength, (Int32) ECCSegment.Out), 2);
							m_colInfoEx.AuxSegments[1].NominalDiameter = Math.Round(qtyProvider.GetDGRawValue(ccDiameter, (Int32) ECCSegment.Out), 6);
							m_colInfoEx.AuxSegments[1].FilmThickness = Math.Round(qtyProvider.GetDGRawValue(ccFilmThickness, (Int32) ECCSegment.Out), 8);
							m_colInfoEx.AuxSegments[1].HeaterId = cboCell.Items.IndexOf(cboCell.Value);
						}
						if (dgCCSegments[ccLength.Index, (Int32) ECCSegment.Seg2].Value != null)
						{
							cboCell = dgCCSegments[ccZone.Index, (Int32) ECCSegment.Seg2] as DataGridViewComboBoxCell;
							m_colInfoEx.AuxSegments[2].NominalLength = Math.Round(qtyProvider.GetDGRawValue(ccLength, (Int32) ECCSegment.Seg2), 2);
							m_colInfoEx.AuxSegments[2].NominalDiameter = Math.Round(qtyProvider.GetDGRawValue(ccDiameter, (Int32) ECCSegment.Seg2), 6);
							m_colInfoEx.AuxSegments[2].FilmThickness = Math.Round(qtyProvider.GetDGRawValue(ccFilmThickness, (Int32) ECCSegment.Seg2), 8);
							m_colInfoEx.AuxSegments[2].HeaterId = cboCell.Items.IndexOf(cboCell.Value);
						}
					}
					m_colInfoEx.CheckForComposite();						// Sets the bit, if necessary.
				}
			}
			catch (Exception ex)
			{
				// Fields assigned before the failure stay changed on m_colInfo. Holding Ctrl also
				// shows the exception text.
				MessageBox.Show(Lookup18N.CAL_ERR_enter_value + " " + lastEditedTextbox, Text);
				if (ModifierKeys == Keys.Control)
					MessageBox.Show(ex.Message, "Error Details", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Nulling it makes GetNewCompositeColumn return null.
			m_colInfoEx = null;
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}
		private void btnHelp_Click(object sender, EventArgs e)
		{
			DBAccess.GetHelp(btnInventory.Visible ? HelpTopics.EditGCColumn : HelpTopics.DefineNewGCColumn);
		}
		private void btnInventory_Click(object sender, EventArgs e)
		{
			// Closes with Ignore without writing anything; EditGCColumn passes Ignore back to the
			// caller unchecked.
			DialogResult = System.Windows.Forms.DialogResult.Ignore;
			Close();
		}
		private void ColumnEditor_Load(Object sender, EventArgs e)
		{
			// Composite is offered only for an edited ColumnEx or a new composite column.
			if (m_colInfoEx == null)
			{
				rbComposite.Visible = false;
				rbComposite.Enabled = false;
			}
			else
			{
				rbComposite.CheckedChanged += OnChangedColumnType;
			}

			// Handlers are attached here, after SetInfo, so the buttons checked in SetInfo do not
			// trigger transfers. The explicit call then sets up the panels for the current choice.
			rbCapillary.CheckedChanged += OnChangedColumnType;
			rbPacked.CheckedChanged += OnChangedColumnType;
			OnChangedColumnType(rbCapillary.SelectedRadioButton(), EventArgs.Empty);
		}

		/// <summary>
		/// Both the unchecked and the newly checked button raise this, and the unchecked one is
		/// ignored, so the body runs once per switch. It shows the matching panel, sizes the form
		/// to the layout height, and then copies the main dimensions between the boxes and the grid
		/// if m_mainInGrid says they live elsewhere.
		/// </summary>
		private void OnChangedColumnType(Object sender, EventArgs e)
		{
			RadioButton button = sender as RadioButton;
			if (button == null || button.Checked == false)
				return;

			gbCapColDimensions.Visible = gbCapColDimensions.Enabled = rbCapillary.Checked;
			grpComposite.Top = gbCapColDimensions.Top;
			grpComposite.Visible = grpComposite.Enabled = rbComposite.Checked;

			Size newSize = ClientSize;
			newSize.Height = layout.Height;
			ClientSize = newSize;
			Refresh();

			Double length;
			if (rbCapillary.Checked)
			{
				if (m_mainInGrid)				// Do the translation only when the box needs to change.
				{
					length = qtyProvider.GetDGRawValue(ccLength, (Int32) ECCSegment.Main);
					// Zero or negative values become defaults, while film thickness is copied as
					// it is. Example: a grid length of 0 fills the box with 25.
					if (length <= 0.0)
						length = m_defaultLength;
					qtyProvider.SetRawValue(tbLength, length);

					length = qtyProvider.GetDGRawValue(ccDiameter, (Int32) ECCSegment.Main);
					if (length <= 0.0)
						length = m_defaultDiameter;
					qtyProvider.SetRawValue(tbDiameter, length);

					length = qtyProvider.GetDGRawValue(ccFilmThickness, (Int32) ECCSegment.Main);
					qtyProvider.SetRawValue(tbFilmThickness, length);
				}
				tbLength.Select();
				m_mainInGrid = false;
			}
			else if (rbPacked.Checked)
			{
				// Packed leaves m_mainInGrid unchanged, so a later switch still knows where the
				// values are.
				tbMaxTemperature.Select();
			}
			else if (rbComposite.Checked)
			{
				if (m_mainInGrid == false)
				{
					length = qtyProvider.GetRawValue(tbLength);
					if (length <= 0.0)
						length = m_defaultLength;
					qtyProvider.SetDGRawValue(ccLength, (Int32) ECCSegment.Main, length);

					length = qtyProvider.GetRawValue(tbDiameter);
					if (length <= 0.0)
						length = m_defaultDiameter;
					qtyProvider.SetDGRawValue(ccDiameter, (Int32) ECCSegment.Main, length);

					length = qtyProvider.GetRawValue(tbFilmThickness);
					qtyProvider.SetDGRawValue(ccFilmThickness, (Int32) ECCSegment.Main, length);
				}
				// Snapshots each row's length as the fallback for later edits: a 30 m Main row
				// stores 30, and an empty row stores NaN.
				foreach (DataGridViewRow row in dgCCSegments.Rows)
				{
					m_segmentLengths[row.Index] = (row.Cells[ccLength.Index].Value == null)
												? Double.NaN
												: qtyProvider.GetDGRawValue(ccLength, row.Index);
				}
				dgCCSegments.Select();
				m_mainInGrid = true;

				Utility.RollupDGV(dgCCSegments);
				// The group is sized to the grid's bottom edge.
				grpComposite.Height = dgCCSegments.Bottom;
			}
		}
		/// <summary>
		/// Handles only the length column. A blank entry clears a non-main row, while on the Main
		/// row it restores the last accepted length. Lengths outside LengthRange.Lo to the row's
		/// limit revert to the stored value. Example: Out row with no prior length, user types 12,
		/// over the limit of 10, so the row is cleared. Accepted rows get zero diameter and film
		/// where those are empty.
		/// </summary>
		private void dgCCSegments_CellValidated(Object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex != ccLength.Index)
				return;

			Double length = qtyProvider.GetDGRawValue(ccLength, e.RowIndex);
			DataGridViewCell dgCell = dgCCSegments[e.ColumnIndex, e.RowIndex];
			// An emptied cell still being edited is treated as zero.
			if (dgCell.IsInEditMode && String.IsNullOrEmpty(dgCell.EditedFormattedValue as String))
				length = 0.0;
			if (length == 0.0)
			{
				if (e.RowIndex != (Int32) ECCSegment.Main)
				{
					ClearGridRow(e.RowIndex);
					return;
				}
				length = m_segmentLengths[(Int32) ECCSegment.Main];
			}
			Double maxLength = (e.RowIndex == (Int32) ECCSegment.Main)
							 ? ColumnDescription.LengthRange.Hi
							 : m_maxSegmentLength;
			if (length.GTE(ColumnDescription.LengthRange.Lo) == false ||
				length.LTE(maxLength) == false)
			{
				length = m_segmentLengths[e.RowIndex];  // Reset it to what the user didn't say he wanted.  ;o)
			}
			else
			{
				m_segmentLengths[e.RowIndex] = length;
			}
			if (Double.IsNaN(length))
			{
				ClearGridRow(e.RowIndex);
				return;
			}
			// Writes back the length that was kept, which may be the restored value rather than
			// the typed one.
			qtyProvider.SetDGRawValue(ccLength, e.RowIndex, length);	// Can be changed by a post-edit.
			if (dgCCSegments[ccDiameter.Index, e.RowIndex].Value == null)
			{
				qtyProvider.SetDGRawValue(ccDiameter, e.RowIndex, 0.0);
			}
			if (dgCCSegments[ccFilmThickness.Index, e.RowIndex].Value == null)
			{
				qtyProvider.SetDGRawValue(ccFilmThickness, e.RowIndex, 0.0);
			}
		}
		/// <summary>
		/// For non-main length cells, the text after the tip's last space is replaced with the
		/// formatted 10-unit limit, so the tip shows the segment limit instead of the column limit.
		/// </summary>
		private void dgCCSegments_CellToolTipTextChanged(Object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex != ccLength.Index || e.RowIndex == (Int32) ECCSegment.Main)
				return;

			DataGridViewCell cell = dgCCSegments[e.ColumnIndex, e.RowIndex];
			String tip = cell.ToolTipText;			
			if (String.IsNullOrEmpty(tip) == false)
			{
				tip = tip.Remove(tip.LastIndexOf(' ') + 1) + Units.LongLengthUnits.FormatDisplay(m_maxSegmentLength, false);
				cell.ToolTipText = tip;
			}
		}
	}
}
