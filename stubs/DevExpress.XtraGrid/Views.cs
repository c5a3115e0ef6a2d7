// Stand-in for the DevExpress XtraGrid views (BaseView, ColumnView, GridView) and grid localizer, written from their callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public class ViewFilter
    {
        readonly ColumnView view;
        string nonColumn = string.Empty;
        internal ViewFilter(ColumnView view) { this.view = view; }
        public string NonColumnFilter { get => nonColumn; set { nonColumn = value ?? string.Empty; view.RefreshData(); } }
    }
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prev, int focused) { PrevFocusedRowHandle = prev; FocusedRowHandle = focused; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class OptionsBehavior { public bool Editable { get; set; } = true; public bool AllowIncrementalSearch { get; set; } public bool ReadOnly { get; set; } }
    public class OptionsFilter { public bool AllowColumnMRUFilterList { get; set; } = true; public bool AllowFilterEditor { get; set; } = true; public bool AllowMRUFilterList { get; set; } = true; }
    public class OptionsMenu { public bool EnableFooterMenu { get; set; } = true; public bool EnableColumnMenu { get; set; } = true; public bool EnableGroupPanelMenu { get; set; } = true; }
    public class OptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; public bool MultiSelect { get; set; } }
    public class OptionsView
    {
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
    }
    public class OptionsLayoutColumns { public bool StoreAppearance { get; set; } public bool StoreAllOptions { get; set; } public bool StoreLayout { get; set; } = true; }
    public class OptionsLayout { public bool StoreAppearance { get; set; } public bool StoreAllOptions { get; set; } public bool StoreDataSettings { get; set; } = true; public OptionsLayoutColumns Columns { get; } = new OptionsLayoutColumns(); }
    public class OptionsFind { public bool AlwaysVisible { get; set; } public bool ShowCloseButton { get; set; } = true; }
    public class OptionsDetail { public bool ShowDetailTabs { get; set; } = true; public bool EnableMasterViewMode { get; set; } = true; }
    public class ViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public object DataSource { get; private set; }
        public event EventHandler DoubleClick;
        internal void RaiseDoubleClick() => DoubleClick?.Invoke(this, EventArgs.Empty);
        internal virtual void SetSource(object source) { DataSource = source; }
        /// <summary>
        /// Both do nothing in this stub. In the library, changes made between BeginInit and EndInit
        /// are held back until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Rows of the data source after filter, find text and sort; row handle = position in that list.</summary>
    public class ColumnView : BaseView
    {
        internal DataGridView Dgv;
        List<object> rows = new List<object>();
        int focused = int.MinValue;
        string viewFilter = string.Empty, find = string.Empty;
        bool filterEnabled = true;
        GridColumn sortColumn;
        bool sortDesc, autoColumns;

        public ColumnView() { Columns = new GridColumnCollection(this); ActiveFilter = new ViewFilter(this); }
        public GridColumnCollection Columns { get; }
        public ViewFilter ActiveFilter { get; }
        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public OptionsFilter OptionsFilter { get; } = new OptionsFilter();
        public OptionsMenu OptionsMenu { get; } = new OptionsMenu();
        public OptionsSelection OptionsSelection { get; } = new OptionsSelection();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsLayout OptionsLayout { get; } = new OptionsLayout();
        public OptionsFind OptionsFind { get; } = new OptionsFind();
        public ViewAppearances Appearance { get; } = new ViewAppearances();
        public GridColumn FocusedColumn { get; set; }
        public int RowCount => rows.Count;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        internal List<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();

        IList Source => DataSource as IList ?? (DataSource as IListSource)?.GetList();

        internal override void SetSource(object source)
        {
            base.SetSource(source);
            if (autoColumns) { Columns.Clear(); autoColumns = false; }
            if (source is IBindingList bl) bl.ListChanged += (s, e) => { if (DataSource == s) RefreshData(); };
            RefreshData();
        }

        PropertyDescriptorCollection ItemProperties()
        {
            if (DataSource is ITypedList tl) return tl.GetItemProperties(null);
            var first = Source?.Cast<object>().FirstOrDefault();
            return first == null ? new PropertyDescriptorCollection(null) : TypeDescriptor.GetProperties(first);
        }
        internal static bool IsDetail(PropertyDescriptor p) => typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(string) && !p.PropertyType.IsArray;
        internal List<PropertyDescriptor> DetailProperties() => ItemProperties().Cast<PropertyDescriptor>().Where(IsDetail).ToList();

        /// <summary>Creates columns for the data source fields when there are none; binds descriptors to columns.</summary>
        void PopulateColumns()
        {
            var props = ItemProperties();
            if (Columns.Count == 0 && props.Count > 0)
                autoColumns = true;
            if (Columns.Count == 0)
                foreach (PropertyDescriptor p in props)
                    if (!IsDetail(p)) Columns.Add(new GridColumn { FieldName = p.Name, Name = "col" + p.Name.Replace(".", ""), Visible = true });
            foreach (var c in Columns) c.Property = props[c.FieldName];
        }

        object Field(object row, string name)
        {
            var p = Columns.ColumnByFieldName(name)?.Property ?? ItemProperties()[name];
            if (p != null) return p.GetValue(row);
            foreach (var part in name.Split('.'))
            {
                if (row == null) return null;
                row = TypeDescriptor.GetProperties(row)[part]?.GetValue(row);
            }
            return row;
        }

        public virtual void RefreshData()
        {
            PopulateColumns();
            object keep = GetRow(focused);
            var all = Source?.Cast<object>() ?? Enumerable.Empty<object>();
            if (filterEnabled)
            {
                var crit = new[] { ActiveFilterString, ActiveFilter.NonColumnFilter }.Where(s => !string.IsNullOrWhiteSpace(s)).Select(CriteriaOperator.Parse).ToList();
                all = all.Where(r => crit.All(c => c.Fit(n => Field(r, n))));
            }
            if (!string.IsNullOrEmpty(find))
            {
                var words = find.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var vis = VisibleColumns;
                all = all.Where(r => words.All(w => vis.Any(c => (c.DisplayFormat.GetDisplayText(Field(r, c.FieldName)) ?? "").IndexOf(w, StringComparison.CurrentCultureIgnoreCase) >= 0)));
            }
            if (sortColumn != null)
            {
                Func<object, object> key = r => Field(r, sortColumn.FieldName);
                var cmp = Comparer<object>.Create((a, b) => a == null ? (b == null ? 0 : -1) : b == null ? 1 : a is IComparable ca && a.GetType() == b.GetType() ? ca.CompareTo(b) : string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture));
                all = sortDesc ? all.OrderByDescending(key, cmp) : all.OrderBy(key, cmp);
            }
            rows = all.ToList();
            int idx = keep == null ? -1 : rows.IndexOf(keep);
            focused = idx >= 0 ? idx : rows.Count > 0 ? Math.Min(Math.Max(focused, 0), rows.Count - 1) : int.MinValue;
            Redraw();
        }

        bool drawing;
        internal void Redraw()
        {
            if (Dgv == null || drawing) return;
            drawing = true;
            try
            {
                var vis = VisibleColumns;
                if (Dgv.Columns.Count != vis.Count || vis.Where((c, i) => (GridColumn)Dgv.Columns[i].Tag != c).Any())
                {
                    Dgv.Columns.Clear();
                    foreach (var c in vis)
                        Dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = c.FieldName, Tag = c, Width = c.Width, SortMode = DataGridViewColumnSortMode.Programmatic });
                }
                foreach (DataGridViewColumn dc in Dgv.Columns)
                {
                    var c = (GridColumn)dc.Tag;
                    dc.HeaderText = c.GetCaption();
                    dc.ReadOnly = !OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit || c.Property == null || c.Property.IsReadOnly;
                    dc.HeaderCell.SortGlyphDirection = c == sortColumn ? (sortDesc ? SortOrder.Descending : SortOrder.Ascending) : SortOrder.None;
                }
                Dgv.Rows.Clear();
                if (Dgv.Columns.Count > 0) Dgv.RowCount = rows.Count;
                if (focused >= 0 && focused < rows.Count && Dgv.Columns.Count > 0) Dgv.CurrentCell = Dgv.Rows[focused].Cells[0];
                Dgv.Invalidate();
                GridControl?.EmbeddedNavigator.UpdateText();
            }
            finally { drawing = false; }
        }

        internal void Attach(DataGridView dgv)
        {
            if (Dgv == dgv) return;
            Dgv = dgv;
            dgv.Tag = this;
            dgv.CellValueNeeded += (s, e) => { if (dgv.Tag == this && e.RowIndex < rows.Count) e.Value = GetRowCellDisplayText(e.RowIndex, (GridColumn)dgv.Columns[e.ColumnIndex].Tag); };
            dgv.CellValuePushed += (s, e) => { if (dgv.Tag == this) SetRowCellValue(e.RowIndex, (GridColumn)dgv.Columns[e.ColumnIndex].Tag, e.Value); };
            dgv.CellValidating += (s, e) =>
            {
                if (dgv.Tag != this || !dgv.IsCurrentCellInEditMode) return;
                FocusedColumn = (GridColumn)dgv.Columns[e.ColumnIndex].Tag;
                var a = new BaseContainerValidateEditorEventArgs(e.FormattedValue);
                ValidatingEditor?.Invoke(this, a);
                if (!a.Valid) { e.Cancel = true; dgv.Rows[e.RowIndex].ErrorText = a.ErrorText; } else dgv.Rows[e.RowIndex].ErrorText = null;
            };
            dgv.CurrentCellChanged += (s, e) =>
            {
                if (dgv.Tag != this || drawing || dgv.CurrentCell == null) return;
                FocusedColumn = (GridColumn)dgv.Columns[dgv.CurrentCell.ColumnIndex].Tag;
                FocusedRowHandle = dgv.CurrentCell.RowIndex;
            };
            dgv.CellDoubleClick += (s, e) => { if (dgv.Tag == this && e.RowIndex >= 0) RaiseDoubleClick(); };
            dgv.ColumnHeaderMouseClick += (s, e) =>
            {
                if (dgv.Tag != this) return;
                var c = (GridColumn)dgv.Columns[e.ColumnIndex].Tag;
                if (e.Button == MouseButtons.Right) { ShowColumnMenu(c, dgv.PointToClient(Cursor.Position)); return; }
                if (!c.OptionsColumn.AllowSort) return;
                // This stub keeps only one sort column, and a header click replaces it. The
                // library can sort by several columns at once, adding one with a Shift click.
                sortDesc = sortColumn == c && !sortDesc;
                sortColumn = c;
                RefreshData();
            };
            dgv.RowHeaderMouseClick += (s, e) => { if (dgv.Tag == this) OnRowHeaderClick(e.RowIndex); };
            Redraw();
        }
        internal virtual void OnRowHeaderClick(int row) { }
        internal virtual void ShowColumnMenu(GridColumn c, Point at) { }
        internal void Sort(GridColumn c, bool? desc) { sortColumn = desc == null ? null : c; sortDesc = desc == true; RefreshData(); }

        public int FocusedRowHandle
        {
            get => focused;
            set
            {
                int v = value >= 0 && value < rows.Count ? value : int.MinValue;
                if (v == focused) return;
                int prev = focused;
                focused = v;
                bool was = drawing;
                drawing = true;
                try
                {
                    // the first read of BindingContext makes one, which moves the DataGridView's current cell to the first row
                    if (v >= 0 && GridControl != null && DataSource != null && GridControl.BindingContext != null && DataSource is IList src)
                    {
                        var cm = GridControl.BindingContext[DataSource];
                        int i = src.IndexOf(rows[v]);
                        if (i >= 0 && i < cm.Count) cm.Position = i;
                    }
                    if (Dgv != null && !was && v >= 0 && Dgv.Columns.Count > 0 && Dgv.RowCount > v)
                        Dgv.CurrentCell = Dgv.Rows[v].Cells[Math.Max(0, Dgv.CurrentCell?.ColumnIndex ?? 0)];
                }
                finally { drawing = was; }
                GridControl?.EmbeddedNavigator.UpdateText();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, v));
            }
        }

        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        public object GetFocusedRow() => GetRow(focused);
        public int ViewRowHandleToDataSourceIndex(int rowHandle) { var r = GetRow(rowHandle); return r == null ? -1 : Source.IndexOf(r); }
        public int GetRowHandle(int dataSourceIndex) { var s = Source; return s == null || dataSourceIndex < 0 || dataSourceIndex >= s.Count ? int.MinValue : Find(s[dataSourceIndex]); }
        int Find(object r) { int i = rows.IndexOf(r); return i < 0 ? int.MinValue : i; }
        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRow(rowHandle) is object r && column != null ? Field(r, column.FieldName) : null;
        public object GetRowCellValue(int rowHandle, string fieldName) => GetRow(rowHandle) is object r ? Field(r, fieldName) : null;
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(focused, column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(focused, fieldName);
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => column.DisplayFormat.GetDisplayText(GetRowCellValue(rowHandle, column));
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var r = GetRow(rowHandle);
            if (r == null || column?.Property == null || column.Property.IsReadOnly) return;
            var t = Nullable.GetUnderlyingType(column.Property.PropertyType) ?? column.Property.PropertyType;
            if (value is string s && t != typeof(string))
                value = string.IsNullOrEmpty(s) ? null : t.IsEnum ? Enum.Parse(t, s) : TypeDescriptor.GetConverter(t).ConvertFromString(null, CultureInfo.CurrentCulture, s);
            column.Property.SetValue(r, value);
        }
        /// <summary>Row handle of the first row whose field equals the value, or int.MinValue.</summary>
        public int LocateByValue(string fieldName, object value)
        {
            for (int i = 0; i < rows.Count; i++) if (Equals(Field(rows[i], fieldName), value)) return i;
            return int.MinValue;
        }

        public string ActiveFilterString
        {
            get => string.Join(" And ", Columns.Select(c => c.FilterInfo.FilterString).Concat(new[] { viewFilter }).Where(s => !string.IsNullOrWhiteSpace(s)));
            set { viewFilter = value ?? string.Empty; foreach (var c in Columns) c.FilterInfo = null; RefreshData(); }
        }
        public bool ActiveFilterEnabled { get => filterEnabled; set { filterEnabled = value; RefreshData(); } }
        public string FindFilterText
        {
            get => find;
            set
            {
                find = value ?? string.Empty;
                if (GridControl != null && GridControl.MainView == this && GridControl.FindBox.Text != find) GridControl.FindBox.Text = find;
                RefreshData();
            }
        }
        public void ShowFindPanel() { if (GridControl == null) return; GridControl.FindPanel.Visible = true; GridControl.FindBox.Focus(); }
        public void HideFindPanel() { if (GridControl != null && !OptionsFind.AlwaysVisible) GridControl.FindPanel.Visible = false; }
        public void ClearColumnsFilter() { foreach (var c in Columns) c.FilterInfo = null; viewFilter = string.Empty; RefreshData(); }

        /// <summary>Writes columns (order, visibility, width, filter), sort, filter and find text as XML.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            // This XML has this stub's own shape, not the layout format the library writes, so
            // saved layouts don't carry over between the two.
            new XElement("Layout", new XAttribute("filter", viewFilter), new XAttribute("find", find),
                new XAttribute("sort", sortColumn?.FieldName ?? ""), new XAttribute("desc", sortDesc),
                Columns.Select(c => new XElement("Column", new XAttribute("field", c.FieldName), new XAttribute("visible", c.Visible),
                    new XAttribute("index", c.VisibleIndex), new XAttribute("width", Dgv?.Columns[c.FieldName]?.Width ?? c.Width),
                    new XAttribute("filter", c.FilterInfo.FilterString)))).Save(stream);
        }
        public void RestoreLayoutFromStream(Stream stream)
        {
            var x = XElement.Load(stream);
            foreach (var e in x.Elements("Column"))
            {
                var c = Columns.ColumnByFieldName((string)e.Attribute("field"));
                if (c == null) continue;
                c.Width = (int)e.Attribute("width");
                c.VisibleIndex = (bool)e.Attribute("visible") ? (int)e.Attribute("index") : -1;
                c.FilterInfo = new ColumnFilterInfo((string)e.Attribute("filter"));
            }
            viewFilter = (string)x.Attribute("filter") ?? "";
            find = (string)x.Attribute("find") ?? "";
            sortColumn = Columns.ColumnByFieldName((string)x.Attribute("sort") ?? "");
            sortDesc = (bool?)x.Attribute("desc") ?? false;
            if (Dgv != null) Dgv.Columns.Clear();
            RefreshData();
        }
        public void BestFitColumns()
        {
            if (Dgv == null) return;
            // BestFitMaxRowCount is ignored here, and all rows are measured. In the library, a
            // positive value limits how many rows best fit looks at.
            Dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            foreach (DataGridViewColumn dc in Dgv.Columns) ((GridColumn)dc.Tag).Width = dc.Width;
        }
        public void MakeRowVisible(int rowHandle) { if (Dgv != null && rowHandle >= 0 && rowHandle < Dgv.RowCount) Dgv.FirstDisplayedScrollingRowIndex = rowHandle; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum GridMenuType { User, Summary, Column, Group, Row }
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType type, DXPopupMenu menu, GridColumn column) { MenuType = type; Menu = menu; Column = column; }
        public GridMenuType MenuType { get; }
        public DXPopupMenu Menu { get; set; }
        public GridColumn Column { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public class FilterListBox { public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection(); }
    public class FilterPopupListBoxEventArgs : EventArgs
    {
        public FilterPopupListBoxEventArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; }
        public FilterListBox ComboBox { get; } = new FilterListBox();
    }
    public delegate void FilterPopupListBoxEventHandler(object sender, FilterPopupListBoxEventArgs e);
    public class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex) { RowHandle = rowHandle; RelationIndex = relationIndex; }
        public int RowHandle { get; }
        public int RelationIndex { get; }
    }
    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);

    /// <summary>Grid view; a master row whose object has a list property expands into a detail view shown below.</summary>
    public class GridView : ColumnView
    {
        int expanded = int.MinValue;
        GridView detail;
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int BestFitMaxRowCount { get; set; } = -1;
        public OptionsDetail OptionsDetail { get; } = new OptionsDetail();
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event FilterPopupListBoxEventHandler ShowFilterPopupListBox;
        public event CustomMasterRowEventHandler MasterRowExpanded;
        public event CustomMasterRowEventHandler MasterRowCollapsed;

        public override void RefreshData()
        {
            base.RefreshData();
            if (Dgv != null && ColumnPanelRowHeight > 0) Dgv.ColumnHeadersHeight = ColumnPanelRowHeight;
        }
        /// <summary>
        /// This does nothing in this stub, which has no grouping. In the library, it expands every
        /// group row.
        /// </summary>
        public void ExpandAllGroups() { }
        public bool GetMasterRowExpanded(int rowHandle) => rowHandle == expanded && rowHandle != int.MinValue;
        public BaseView GetVisibleDetailView(int rowHandle) => GetMasterRowExpanded(rowHandle) ? detail : null;
        public void ExpandMasterRow(int rowHandle)
        {
            var row = GetRow(rowHandle);
            // Only the first list property ever becomes a detail, and the events always report
            // relation index 0. The library can show several relations as detail tabs;
            // OptionsDetail.ShowDetailTabs has no effect here.
            var rel = DetailProperties().FirstOrDefault();
            if (row == null || rel == null || GridControl == null) return;
            // This stub allows only one expanded master row at a time. By default, the library
            // lets several master rows stay expanded together.
            if (expanded != int.MinValue) CollapseMasterRow(expanded);
            expanded = rowHandle;
            detail = new GridView(GridControl) { Name = Name + "Detail" };
            detail.OptionsBehavior.Editable = OptionsBehavior.Editable;
            detail.SetSource(rel.GetValue(row));
            GridControl.ViewCollection.Add(detail);
            GridControl.ShowDetail(detail);
            MasterRowExpanded?.Invoke(this, new CustomMasterRowEventArgs(rowHandle, 0));
        }
        public void CollapseMasterRow(int rowHandle)
        {
            if (!GetMasterRowExpanded(rowHandle)) return;
            GridControl?.ViewCollection.Remove(detail);
            GridControl?.ShowDetail(null);
            detail = null;
            expanded = int.MinValue;
            MasterRowCollapsed?.Invoke(this, new CustomMasterRowEventArgs(rowHandle, 0));
        }
        internal override void OnRowHeaderClick(int row)
        {
            if (GetMasterRowExpanded(row)) CollapseMasterRow(row); else ExpandMasterRow(row);
        }

        internal override void ShowColumnMenu(GridColumn c, Point at)
        {
            string L(GridStringId id) => GridLocalizer.Active.GetLocalizedString(id);
            var menu = new DXPopupMenu();
            menu.Items.Add(new DXMenuItem(L(GridStringId.MenuColumnSortAscending), (s, e) => Sort(c, false)));
            menu.Items.Add(new DXMenuItem(L(GridStringId.MenuColumnSortDescending), (s, e) => Sort(c, true)));
            menu.Items.Add(new DXMenuItem(L(GridStringId.MenuColumnClearSorting), (s, e) => Sort(c, null)));
            menu.Items.Add(new DXMenuItem(L(GridStringId.MenuColumnFilter), (s, e) => ShowFilterList(c)) { Enabled = c.OptionsFilter.AllowFilter });
            menu.Items.Add(new DXMenuItem(L(GridStringId.MenuColumnClearFilter), (s, e) => c.FilterInfo = null));
            menu.Items.Add(new DXMenuItem(L(GridStringId.MenuColumnBestFit), (s, e) => BestFitColumns()));
            menu.Items.Add(new DXMenuItem(L(GridStringId.MenuColumnFindFilterShow), (s, e) => ShowFindPanel()));
            var a = new PopupMenuShowingEventArgs(GridMenuType.Column, menu, c);
            PopupMenuShowing?.Invoke(this, a);
            if (a.Allow && a.Menu != null) a.Menu.Show(Dgv, at);
        }

        /// <summary>Drop-down of the column's values; choosing one filters the column.</summary>
        void ShowFilterList(GridColumn c)
        {
            string L(GridStringId id) => GridLocalizer.Active.GetLocalizedString(id);
            var a = new FilterPopupListBoxEventArgs(c);
            a.ComboBox.Items.Add(new FilterItem(L(GridStringId.PopupFilterAll), null));
            a.ComboBox.Items.Add(new FilterItem(L(GridStringId.PopupFilterCustom), null));
            a.ComboBox.Items.Add(new FilterItem(L(GridStringId.PopupFilterBlanks), "[" + c.FieldName + "] = null"));
            a.ComboBox.Items.Add(new FilterItem(L(GridStringId.PopupFilterNonBlanks), "[" + c.FieldName + "] <> null"));
            var values = (DataSource as IList)?.Cast<object>().Select(r => GetValue(r, c)).Where(v => v != null).Distinct().OrderBy(v => v.ToString()).ToList() ?? new List<object>();
            foreach (var v in values) a.ComboBox.Items.Add(new FilterItem(c.DisplayFormat.GetDisplayText(v), v));
            ShowFilterPopupListBox?.Invoke(this, a);
            var strip = new ContextMenuStrip();
            foreach (FilterItem fi in a.ComboBox.Items)
            {
                var item = fi;
                strip.Items.Add(item.Text, null, (s, e) =>
                {
                    if (item.Value == null) c.FilterInfo = null;
                    else if (item.Value is string crit && crit.StartsWith("[")) c.FilterInfo = new ColumnFilterInfo(crit);
                    else c.FilterInfo = new ColumnFilterInfo("[" + c.FieldName + "] = " + Literal(item.Value));
                });
            }
            strip.Show(Cursor.Position);
        }
        object GetValue(object row, GridColumn c) => c.Property?.GetValue(row);
        static string Literal(object v) => v is string || v is DateTime || v is Enum ? "'" + Convert.ToString(v, CultureInfo.InvariantCulture).Replace("'", "''") + "'"
            : v is bool b ? (b ? "true" : "false") : Convert.ToString(v, CultureInfo.InvariantCulture);
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>Result of a grid hit test.</summary>
    public class GridHitInfo
    {
        public int RowHandle { get; set; } = int.MinValue;
        public Columns.GridColumn Column { get; set; }
        public bool InRow => RowHandle != int.MinValue;
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId
    {
        FindControlFindButton, FindControlClearButton, MenuGroupPanelShow, MenuGroupPanelHide, MenuColumnAutoFilterRowShow, MenuColumnAutoFilterRowHide,
        MenuColumnFilter, MenuColumnClearFilter, MenuColumnClearSorting, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnBestFit,
        MenuColumnFindFilterShow, PopupFilterAll, PopupFilterCustom, PopupFilterBlanks, PopupFilterNonBlanks,
    }
    /// <summary>Texts of the grid's own user interface; Active may be replaced by a derived localizer.</summary>
    public class GridLocalizer
    {
        static GridLocalizer active;
        public static GridLocalizer Active { get => active ?? (active = new GridResLocalizer()); set => active = value; }
        static readonly Dictionary<GridStringId, string> texts = new Dictionary<GridStringId, string>
        {
            { GridStringId.FindControlFindButton, "Find" }, { GridStringId.FindControlClearButton, "Clear" },
            { GridStringId.MenuGroupPanelShow, "Show Group By Box" }, { GridStringId.MenuGroupPanelHide, "Hide Group By Box" },
            { GridStringId.MenuColumnAutoFilterRowShow, "Show Auto Filter Row" }, { GridStringId.MenuColumnAutoFilterRowHide, "Hide Auto Filter Row" },
            { GridStringId.MenuColumnFilter, "Filter..." }, { GridStringId.MenuColumnClearFilter, "Clear Filter" },
            { GridStringId.MenuColumnClearSorting, "Clear Sorting" }, { GridStringId.MenuColumnSortAscending, "Sort Ascending" },
            { GridStringId.MenuColumnSortDescending, "Sort Descending" }, { GridStringId.MenuColumnBestFit, "Best Fit" },
            { GridStringId.MenuColumnFindFilterShow, "Show Find Panel" }, { GridStringId.PopupFilterAll, "(All)" },
            { GridStringId.PopupFilterCustom, "(Custom)" }, { GridStringId.PopupFilterBlanks, "(Blanks)" }, { GridStringId.PopupFilterNonBlanks, "(Non blanks)" },
        };
        public virtual string GetLocalizedString(GridStringId id) => texts.TryGetValue(id, out var s) ? s : id.ToString();
    }
    public class GridResLocalizer : GridLocalizer { }
}
