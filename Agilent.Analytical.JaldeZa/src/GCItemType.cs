using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.Xpo;
using Agilent.Analytical.ColumnDB;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;

namespace Agilent.Analytical.JaldeZa {
	// GCItemType defines a standard set of product item properties and a corresponding interface to in integrate
	// with AgProductDB.
	/// <summary>
	/// GC Generic Database product definition base class
	/// </summary>
	/// <remarks>
	/// The product and inventory classes are comprised of a product definition subclass that inherits from GCItemType 
	/// and a corresponding inventory definition subclass that inherits from <see cref="ColumnType"/> in this example.
	/// The product definition class can stand alone or have any number of inventory items directly related to a single
	/// product definition. 
	/// 
	///	The class GCItemType implements <see cref="IProductDB`ProductDef" /> interface available from AgProductDB DLL.
	/// </remarks>
	/// <example>
	/// From the implementation in the ColumnDB derived subclass <see cref="ColumnType" />
	/// <c>public Column GetData(Column def)</c>
	/// <c>{</c>
	/// <c>	def.ID = ID;</c>
	/// <c>	def.Donotuse = donotuse;</c>
	/// <c>	base.GetData(def);</c>
	/// <c>	return def;</c>
	/// <c>}</c>
	/// <c>public void SetData(Column def)</c>
	/// <c>{</c>
	/// <c>	ID = def.ID;</c>
	/// <c>	Description = def.Description;</c>
	/// <c>	..etc</c>
	/// <c>}</c>
	/// 
	/// where <see cref="ColumnDef" /> is an XML serializable class that has the same base class as columns, liners, inlet septa etc.
	/// </example>
	[NonPersistent]
	public class GCItemType : XPCustomObject, IProductDB<ProductDef> {
		private string m_partNumber;
		private string m_mfgrName;
		private string m_description;
		private string m_comment;
		private string m_keywords;
		private bool m_favorite;
		private int m_howMany;
		private DateTime m_timestamp;

		public GCItemType(){}
		public GCItemType(Session session) : base(session) { }
		public override void AfterConstruction() { base.AfterConstruction(); }

		/// <summary>
		/// Use the rather lengthy resource identifier for the part number name for UI control creation
		/// </summary>
		[LocalizedDisplayName("LUPart"), Size(20), MemberDesignTimeVisibility(true), Key]
		public string PartNumber {
			get { return m_partNumber; }
			set { SetPropertyValue<string>("PartNumber", ref m_partNumber, value); }
		}
		[LocalizedDisplayName("LUMan"), Size(8), MemberDesignTimeVisibility(true)]
		public string MfgrName {
			get { return m_mfgrName; }
			set { SetPropertyValue<string>("MfgrName", ref m_mfgrName, value); }
		}
		[LocalizedDisplayName("LUDescription"), Size(37), MemberDesignTimeVisibility(true)]
		public string Description {
			get { return m_description; }
			set {
				// Truncates to 37 characters to match Size(37), so an over-long catalog
				// description is stored cut off rather than failing on save.
				if (value != null && value.Length > 37) {
					value = value.Substring(0, 37);
				}
				SetPropertyValue<string>("Description", ref m_description, value);
			}
		}
		[LocalizedDisplayName("LUComment"), Size(100)]
		public string Comment {
			get { return m_comment; }
			set { SetPropertyValue<string>("Comment", ref m_comment, value); }
		}
		[LocalizedDisplayName("LUKeywords"), Size(100)]
		public string Keywords {
			get { return m_keywords; }
			set { SetPropertyValue<string>("Keywords", ref m_keywords, value); }
		}
		[LocalizedDisplayName("LUFavorite")]
		public bool Favorite {
			get { return m_favorite; }
			set { SetPropertyValue<bool>("Favorite", ref m_favorite, value); }
		}
		/// <summary>
		/// NonPersistent, so the count is never written to the database and must be set again after
		/// each load.
		/// </summary>
		[LocalizedDisplayName("LUHowMany"), NonPersistent]
		public int HowMany {
			get { return m_howMany; }
			set { SetPropertyValue<int>("HowMany", ref m_howMany, value); }
		}
		[LocalizedDisplayName("LUEntered")]
		public DateTime Timestamp {
			get { return m_timestamp; }
			set { SetPropertyValue<DateTime>("Timestamp", ref m_timestamp, value); }
		}


		/// <summary>
		/// Stamps the save time in UTC just before the base save, so a Timestamp value set by the
		/// caller or copied in by UseDifferences is overwritten.
		/// </summary>
		protected override void OnSaving() {
			Timestamp = DateTime.UtcNow;
			base.OnSaving();
		}

		public override string ToString() {
			return string.Format("{0}", PartNumber);
		}

		// IProductDB`ProductDef interface members
		public virtual GCItemType CopyData(GCItemType source) {
			// Copies text fields only; Favorite, HowMany and Timestamp stay as they are on this
			// object.
			Comment = source.Comment;
			Description = source.Description;
			Keywords = source.Keywords;
			MfgrName = source.MfgrName;
			PartNumber = source.PartNumber;
			return this;
		}
		/// <summary>
		/// Compares only Description, maker and part number, so Comment and Keywords changes never
		/// count as differences.
		/// </summary>
		public virtual bool IsDifferent(GCItemType source) {
			if (Description != source.Description)
				return true;
			if (MfgrName != source.MfgrName)
				return true;
			if (PartNumber != source.PartNumber)
				return true;
			return false;
		}
		public virtual void UseDifferences(GCItemType source) {
			Description = source.Description;
			MfgrName = source.MfgrName;
			PartNumber = source.PartNumber;
			// Timestamp is copied from the source here but is replaced with the current UTC time
			// when the object is saved.
			Timestamp = source.Timestamp;
		}

		/// <summary>
		/// Produces one line per changed field, for example "Part: 123 ==&gt; 456", using the
		/// translated field name.
		/// </summary>
		protected static readonly string fmtChange = "{0}: {1} ==> {2}";
		public virtual string ShowDifferences(GCItemType source) {
			StringBuilder s = new StringBuilder();
			if (PartNumber != source.PartNumber)
				s.AppendFormat(fmtChange, Lookup18N.LUPart, PartNumber, source.PartNumber).AppendLine();
			if (MfgrName != source.MfgrName)
				s.AppendFormat(fmtChange, Lookup18N.LUMan, MfgrName, source.MfgrName).AppendLine();
			if (Description != source.Description)
				s.AppendFormat(fmtChange, Lookup18N.LUDescription, Description, source.Description).AppendLine();
			return s.ToString();
		}
		public string GetKeyValue() { return PartNumber; }

		public ProductDef GetData() {
			return GetData(new ProductDef());
		}
		public ProductDef GetData(ProductDef def) {
			def.PartNumber = PartNumber;
			def.Description = Description;
			def.Manufacturer = MfgrName;
			return def;
		}
		/// <summary>
		/// Keywords are loaded from the definition but GetData never writes them back, so the round
		/// trip is one-way for keywords.
		/// </summary>
		public void SetData(ProductDef def) {
			PartNumber = def.PartNumber;
			Description = def.Description;
			MfgrName = def.Manufacturer;
			Keywords = def.Keywords;
		}

		// Grid utilities for Detail views and inventory views
		public static readonly int BestFitColumnsRowCount = 10;
		public virtual void SetTypeColumnFormats(DevExpress.XtraGrid.Views.Base.ColumnView view) {
			// Throws if the view has no Timestamp column, because the indexer returns null for an
			// unknown field name.
			view.Columns["Timestamp"].DisplayFormat.Format = DBAccess.LocalTimeFmt;
		}
		static DevExpress.XtraGrid.ViewOperationEventHandler ch;
		public static void SetupGrid(GridView view) {
			view.BestFitMaxRowCount = BestFitColumnsRowCount;
			DBAccess.SetupTimestampColumn(view, "Timestamp");
			// Each detail view created later gets the same timestamp, hidden-Oid and read-only
			// setup as the main view. A new handler is added on every SetupGrid call, so calling
			// it twice on one grid runs the setup twice per view.
			view.GridControl.ViewRegistered += (s, e) => {
				GridView registeredView = e.View as GridView;
				DBAccess.SetupTimestampColumn(registeredView, "Timestamp");

				GridColumn oidcol = registeredView.Columns.ColumnByFieldName("Oid");
				if (oidcol != null) {
					oidcol.Visible = false;
					oidcol.OptionsColumn.ShowInCustomizationForm = false;
				}
                // Must run after the registered view has its columns, otherwise columns added
                // later stay editable.
                SetReadOnlyColumns(registeredView);
			};
            SetReadOnlyColumns(view);
		}
		public static void SetReadOnlyColumns(ColumnView view)
        {
                foreach (GridColumn col in view.Columns)
                {
                    // Only the listed fields stay editable; every other column, including any
                    // added by subclasses, is made read-only.
                    col.OptionsColumn.AllowEdit = col.FieldName == "Comment" || col.FieldName == "ActualLength" || col.FieldName == "Favorite" || col.FieldName == "FormFactor" || col.FieldName == "LotNumber" || col.FieldName == "Keywords";
                }
		}

		public static bool IsDetailSelection(GridControl grid) {
			// True when a detail or child view has focus rather than the main view.
			return grid.FocusedView != grid.MainView;
		}
		public static string GetSelectedPartNumber(GridView view) {
			int viewRow = view.FocusedRowHandle;
			// int.MinValue is the grid's invalid row handle, meaning no row is focused.
			if (viewRow == int.MinValue) return null;
			int modelRow = view.ViewRowHandleToDataSourceIndex(viewRow);
			if (modelRow < 0) return null;
			XPBaseCollection model = view.DataSource as XPBaseCollection;
			// Assumes the data source is an XPO collection; the row index is converted from a view
			// handle to a source index so sorting and grouping don't pick the wrong item.
			GCItemType item = model.BaseIndexer(modelRow) as GCItemType;
			if (item != null)
				return item.PartNumber;
			return null;
		}
		public static string GetSelectedItemName(GridControl grid) {
			// pick which row is selected based on grid's focused view active
			if (IsDetailSelection(grid)) {
				GridView view = grid.FocusedView as GridView;
				if (view != null) {
					int viewRow = view.FocusedRowHandle;
					if (viewRow != int.MinValue) {
						// In a detail view the row is identified by its serial number, falling
						// back to the Oid when there is no SerialNumber column.
						GridColumn column = view.Columns.ColumnByFieldName("SerialNumber");
						if (column == null)
							column = view.Columns.ColumnByFieldName("Oid");
						if (column != null)
							return string.Format(Lookup18N.DBMSG_FmtID, view.GetFocusedRowCellValue(column));
					}
				}
			}
			// When the main view has focus, or the detail row cannot be identified, the main
			// view's part number is used.
			return GetSelectedPartNumber(grid.MainView as GridView);
		}
	}
}
