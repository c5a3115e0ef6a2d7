/*
 * Persists grid view layouts and window bounds in the database as records keyed by a unique name,
 * and applies them again later. Save serializes a view's layout to a UTF-8 string and the
 * top-level window's bounds to an invariant rectangle string, then creates or updates the named
 * record and commits it. Restore reads the named record, falling back to the name with "Default"
 * appended, applies both values, and then re-focuses the master and detail rows that were selected
 * before. Holding Shift+Control makes Save write the Default record and makes Restore do nothing.
 * Row handles equal to int.MinValue mean "no row" throughout.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace Agilent.Analytical.JaldeZa {
  /// <summary>
  /// XPO persistent object. The setters go through SetPropertyValue so that the owning session
  /// tracks changes for CommitChanges.
  /// </summary>
  public class UILayout : XPObject {
    private static readonly string DefaultSuffix = "Default";
    private static RectangleConverter BoundsTranslator = new RectangleConverter();
    public UILayout() {
    }
    public UILayout(DevExpress.Xpo.Session session)
      : base(session) {
    }
    public override void AfterConstruction() {
      base.AfterConstruction();
    }

    /// <summary>
    /// The name is unique in the database, so Save looks up an existing record before creating a
    /// new one.
    /// </summary>
    [DevExpress.Xpo.Indexed(Unique = true)]
    public string Name {
      get {
        return m_name;
      }
      set {
        SetPropertyValue("Name", ref m_name, value);
      }
    }
    string m_name;

    /// <summary>
    /// Holds the serialized grid layout as text in a LONGTEXT column.
    /// </summary>
    [DevExpress.Xpo.DbType("LONGTEXT")]
    public string Layout {
      get {
        return m_layout;
      }
      set {
        SetPropertyValue("Layout", ref m_layout, value);
      }
    }
    string m_layout;
    
    /// <summary>
    /// Holds the RectangleConverter invariant string that Save writes and Restore parses.
    /// </summary>
    public string Bounds {
      get {
        return m_bounds;
      }
      set {
        SetPropertyValue("Bounds", ref m_bounds, value);
      }
    }
    string m_bounds;

    /// <summary>
    /// Targets the record that Save writes while Shift+Control is held.
    /// </summary>
    public static void RestoreDefault(string layoutName, GridView view) {
      Restore(layoutName + DefaultSuffix, view);
    }
    
    public static void Restore(string layoutName, GridView master) {
      if (Control.ModifierKeys == (Keys.Shift | Keys.Control)) {
        return;
      }
      if (master == null) {
        return;
      }
      try {
        // The focused part number and detail handle are captured before the layout is applied, so
        // the master row can be found again by value afterwards.
        var selectedDetailRow = int.MinValue;
        var selectedPartNumber = GCItemType.GetSelectedPartNumber(master);
        if (!string.IsNullOrEmpty(selectedPartNumber)) { // If there is no row selected, `master.GetVisibleDetailView()` will return null
          var detailView = master.GetVisibleDetailView(master.FocusedRowHandle) as GridView;
          if (detailView != null) {
            selectedDetailRow = detailView.FocusedRowHandle;
          }
        }
        using (var unitOfWork = DBAccess.WorkUnit) {
          var layouts = new XPCollection<UILayout>(unitOfWork);
          // All stored layouts are enumerated and searched in memory for the exact name, then for
          // the Default variant.
          var savedLayout = layouts.FirstOrDefault(l => l.Name == layoutName) ?? layouts.FirstOrDefault(l => l.Name == layoutName + DefaultSuffix);
          if (savedLayout == null) {
            return;
          }
          if (!string.IsNullOrEmpty(savedLayout.Layout)) {
            using (var stream = new MemoryStream(new UTF8Encoding().GetBytes(savedLayout.Layout))) {
              (master).RestoreLayoutFromStream(stream);
            }
          }
          if (!string.IsNullOrEmpty(savedLayout.Bounds)) {
            var topLevelControl = ((Control) (master).GridControl).TopLevelControl;
            if (topLevelControl != null) {
              topLevelControl.Bounds = (Rectangle) BoundsTranslator.ConvertFromInvariantString(savedLayout.Bounds);
            }
          }
        }

        master.ExpandAllGroups();
        if (!string.IsNullOrEmpty(selectedPartNumber)) {
          // LocateByValue yields int.MinValue when the part number is no longer present, which
          // makes the check below skip the detail restore.
          master.FocusedRowHandle = master.LocateByValue("PartNumber", selectedPartNumber);
        }
        if (selectedDetailRow != int.MinValue && master.FocusedRowHandle != int.MinValue) {
          // expand the master row, open its detail view, and restore selection of detail row
          master.ExpandMasterRow(master.FocusedRowHandle);

          var detailView = master.GetVisibleDetailView(master.FocusedRowHandle) as GridView;
          if (detailView != null) {
            // The detail row is restored by its old handle, not by value.
            detailView.FocusedRowHandle = selectedDetailRow;
          }
        }
      } catch (Exception ex) {
        // Any failure is shown to the user with its full text and is not rethrown.
        MessageBox.Show(ex.ToString());
      }
    }
    
    public static void SetSelection(GridView master, string masterFieldName, string masterValue, string detailFieldName, object detailValue) {
      if (string.IsNullOrEmpty(masterValue)) {
        return;
      }
      var index = master.LocateByValue(masterFieldName, masterValue);
      // When the row is hidden by the active filter or the find text, both are cleared and the
      // search is retried. They are put back only if the row still cannot be found, so a
      // successful match leaves the filter off.
      if (index == int.MinValue) {
        var filterEnabled = master.ActiveFilterEnabled;
        var filterText = master.FindFilterText;
        master.ActiveFilterEnabled = false;
        master.FindFilterText = string.Empty;
        index = master.LocateByValue(masterFieldName, masterValue);
        if (index == int.MinValue) {
          master.ActiveFilterEnabled = filterEnabled;
          master.FindFilterText = filterText;
          return;
        }
      }
      master.FocusedRowHandle = index;
      // A null detailValue only focuses the master row.
      if (detailValue == null) {
        return;
      }
      master.ExpandMasterRow(index);
      master.MakeRowVisible(index);
      var detailView = master.GetVisibleDetailView(index) as GridView;
      if (detailView == null) {
        return;
      }
      var subindex = detailView.LocateByValue(detailFieldName, detailValue);
      if (subindex == int.MinValue) {
        // When the detail value is absent, the expansion is undone.
        master.CollapseMasterRow(index);
        return;
      }
      detailView.FocusedRowHandle = subindex;
      detailView.MakeRowVisible(subindex);
    }
    
    public static void Save(string layoutName, DevExpress.XtraGrid.Views.Base.ColumnView view) {
      using (var stream = new MemoryStream()) {
        var topLevelControl = ((Control)view.GridControl).TopLevelControl;
        // The bounds are taken from the form that hosts the grid, or left empty when the grid has
        // no top-level control.
        var bounds = topLevelControl == null ? string.Empty : BoundsTranslator.ConvertToInvariantString(topLevelControl.Bounds);
        view.SaveLayoutToStream(stream);
        using (var unitOfWork = DBAccess.WorkUnit) {
          var layouts = new XPCollection<UILayout>(unitOfWork);
          if (Control.ModifierKeys == (Keys.Shift | Keys.Control)) {
            layoutName = layoutName + DefaultSuffix;
          }
          // load the requested layout or create one dynamically
          var savedLayout = layouts.FirstOrDefault(l => l.Name == layoutName) ?? new UILayout(unitOfWork) {Name = layoutName};
          // assign the properties
          savedLayout.Layout = new UTF8Encoding().GetString(stream.ToArray());
          savedLayout.Bounds = bounds;

          unitOfWork.CommitChanges();
        }
      }
    }

    /// <summary>
    /// Returns null unless a master row is focused and expanded and its detail view has a focused
    /// row. The detail's data source must be an XPCollection&lt;T&gt;, otherwise dvc is null and
    /// indexing throws.
    /// </summary>
    public static T GetSelectedInventoryItem<T>(GridView master) where T : GCItem {
      var selectedRow = master.FocusedRowHandle;
      if (selectedRow == int.MinValue) {
        return default(T); // no master row was selected
      }
      if (!master.GetMasterRowExpanded(selectedRow)) {
        return default(T); // nothing needs to be changed
      }
      var detailView = master.GetVisibleDetailView(selectedRow) as GridView;
      if (detailView == null) {
        return default(T); // no detail row
      }
      var selectedDetailRow = detailView.FocusedRowHandle;
      if (selectedDetailRow == int.MinValue) {
        return default(T); // no detail row is selected
      }
      // View handles follow the sort and grouping order, so the handle is mapped to the data
      // source index before indexing the collection.
      var selectedItemIndex = detailView.ViewRowHandleToDataSourceIndex(selectedDetailRow);
      var dvc = detailView.DataSource as XPCollection<T>;
      return dvc[selectedItemIndex] as T;
    }
  }
}
