namespace Agilent.Analytical.ColumnDB {
  using System;
  using System.Collections.Generic;
  using System.Text;
  using System.Windows.Forms;
  using Agilent.Analytical.UIShared;
  using DevExpress.Data;
  using DevExpress.Utils.Menu;
  using DevExpress.Xpo;
  using DevExpress.Xpo.DB.Exceptions;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraGrid.Columns;
  using DevExpress.XtraGrid.Localization;
  using DevExpress.XtraGrid.Views.Base;
  using DevExpress.XtraGrid.Views.Grid;

  /// <summary>
  /// Grid display of database items.
  /// </summary>
  public partial class DBItemDisplay : UserControl {

    /// <summary>
    /// Localization help
    /// </summary>
    /// <param name="lookup">Lookup key.</param>
    /// <returns>Localized resource if available.</returns>
    private static string localize(String lookup) {
      string result = Lookup18N.ResourceManager.GetString(lookup, Lookup18N.Culture);
      // A missing or empty resource falls back to the key itself, so a field with no resource
      // still shows its name.
      if (!String.IsNullOrEmpty(result))
        return result;
      return lookup;
    }

    /// <summary>
    /// Capture double click event.
    /// </summary>
    public event EventHandler<EventArgs> DoubleClicked;
    /// <summary>
    /// Null until LinkToDb runs. GetSelection returns null while it is null, and AddColumn depends
    /// on it being set.
    /// </summary>
    private XPBaseCollection m_items;

    /// <summary>
    /// Initialize the control.
    /// </summary>
    public DBItemDisplay() {
      InitializeComponent();

      // Avoid the built-in localized user interface.
      dbGrid.EmbeddedNavigator.TextStringFormat = "#{0} / {1}";
    }

    /// <summary>
    /// Show information from a data source
    /// </summary>
    /// <param name="dbItems">Data source</param>
    /// <returns>True if connected, false otherwise.</returns>
    public bool LinkToDb(XPBaseCollection dbItems) {
      // The wait cursor is restored on every exit, including the returns inside the catch blocks.
      using (new WaitCursor()) {
        try {
          // 1) Clear the view's columns.
          dbView.Columns.Clear();

          // 2) Load data. (Re)bind.
          m_items = dbItems;
          // With the column list empty, the grid creates one column per data source field. The
          // caption loop below works on those columns.
          dbGrid.DataSource = m_items;

          // 3) Rationalize the display of column names as captions.
          var headerSize =
            dbView.Appearance.HeaderPanel.CalcDefaultTextSize(dbGrid.CreateGraphics());
          // Leaves room for three lines of caption text plus 4 pixels. For example, a text height
          // of 13 gives 43.
          dbView.ColumnPanelRowHeight = (3 * headerSize.Height) + 4;
          foreach (GridColumn col in dbView.Columns) {
            // A "|" in the localized text marks a line break, so "Max|Temp" shows on two lines.
            col.Caption = localize(col.FieldName).Replace("|", "\r\n");
          }

          // 4) Make new columns match the caption.
          dbView.BestFitColumns();
          return true;
        }
        catch (UnableToCreateDBObjectException) {
          // Only failures to create or open the database are reported as false. Any other
          // exception reaches the caller.
          return false;
        }
        catch (UnableToOpenDatabaseException) {
          return false;
        }
      }
    }

    /// <summary>
    /// Must be called after LinkToDb has created a ModelNumberDisplayed column. The filter keeps
    /// only model numbers ending in "LTM".
    /// </summary>
    internal void SetLtmFilter() {
      dbView.Columns["ModelNumberDisplayed"].FilterInfo =
        new ColumnFilterInfo("[ModelNumberDisplayed] LIKE '%LTM'");
    }

    /// <summary>
    /// Set the user interface to show one item.
    /// </summary>
    /// <param name="keyValue">Primary key value</param>
    /// <param name="fieldName">Name of field containing primary key</param>
    public void SetSelection(string keyValue, string fieldName) {
      int index = dbView.LocateByValue(fieldName, keyValue);
      // Int32.MinValue means no row matched, and the focus is left unchanged.
      if (index == Int32.MinValue)
        return;
      dbView.FocusedRowHandle = index;
    }

    /// <summary>
    /// Get the row item that the Framework selected.
    /// </summary>
    /// <returns>Selected persistent object</returns>
    public XPLiteObject GetSelection() {
      if (m_items == null)
        return null;

      XPLiteObject result = null;

      try {
        int rowHandle = dbView.FocusedRowHandle;
        // Int32.MinValue means no focused row.
        if (rowHandle == Int32.MinValue)
          return null;
        // The row handle follows the view's sorting and filtering. It must be mapped to a data
        // source index before indexing the collection.
        int index = dbView.ViewRowHandleToDataSourceIndex(rowHandle);
        if (index < 0) return null;
        result = m_items.BaseIndexer(index) as XPLiteObject;
      }
      catch (Exception ex) {
        // Any failure is shown to the user and the method returns null.
        MessageBox.Show(ex.ToString(), "GetSelection Error!");
      }
      return result;
    }

    /// <summary>
    /// Add a new column to the database.
    /// </summary>
    /// <param name="info">Column data to add</param>
    public void AddColumn(ColumnDescription info) {
      if (info == null)
        return;

      // m_items must be a generic collection whose first type argument is the persistent class,
      // and LinkToDb must have set it.
      Type tColl = m_items.GetType();
      Type t = tColl.GetGenericArguments()[0];
      // The persistent class needs a constructor that takes a Session, and it must implement
      // IColumnDB.
      XPLiteObject aColumn = Activator.CreateInstance(t, m_items.Session) as XPLiteObject;
      IColumnDB cColumn = aColumn as IColumnDB;
      cColumn.SetData(info);
      aColumn.Save();
      int index = m_items.BaseAdd(aColumn);
      // BaseAdd returns a data source index, which has to be turned into a row handle before it
      // can be focused.
      dbView.FocusedRowHandle = dbView.GetRowHandle(index);
    }

    /// <summary>
    /// Delete the selected row item.
    /// </summary>
    public void DeleteSelection() {
      // A row must be selected; MaybeDeleteSelection checks this first.
      GetSelection().Delete();
    }

    /// <summary>
    /// Delete the selected row item after the user confirms.
    /// </summary>
    public void MaybeDeleteSelection() {
      // If nothing is selected, or the item is not an IColumnDB, nothing happens.
      var cdb = GetSelection() as IColumnDB;
      if (cdb == null)
        return;
      // The column summary is the message text, and the confirmation question is the caption.
      var result = MessageBox.Show(
        cdb.ToString(),
        Lookup18N.CAL_MSG_AreYouSureAboutDelete,
        MessageBoxButtons.YesNo
        );
      if (result == DialogResult.Yes) {
        DeleteSelection();
      }
    }

    /// <summary>
    /// Raise DoubleClicked upon double click in the grid.
    /// </summary>
    /// <param name="sender">Who cares</param>
    /// <param name="e">Still don't care</param>
    private void HandleDoubleClick(object sender, EventArgs e) {
      if (DoubleClicked != null)
        DoubleClicked(this, e);
    }

    /// <summary>
    /// Hide some items of the column and group menus.
    /// </summary>
    /// <param name="sender">Who cares.</param>
    /// <param name="e">Still don't care a whit.</param>
    private void dbView_ShowGridMenu(object sender, PopupMenuShowingEventArgs e) {
      if (e.Menu == null)
        return;
      // The column menu loses its filter, clear-filter and clear-sorting items, and the group menu
      // loses clear-sorting. Other menus are left as they are.
      switch (e.MenuType) {
        case GridMenuType.Column:
          SuppressMenuItem(e.Menu, GridStringId.MenuColumnFilter);
          SuppressMenuItem(e.Menu, GridStringId.MenuColumnClearFilter);
          SuppressMenuItem(e.Menu, GridStringId.MenuColumnClearSorting);
          break;
        case GridMenuType.Group:
          SuppressMenuItem(e.Menu, GridStringId.MenuColumnClearSorting);
          break;
      }
    }

    /// <summary>
    /// Make a menu item invisible.
    /// </summary>
    /// <param name="menu">Menu in which to find it.</param>
    /// <param name="id">Menu identifier code</param>
    private void SuppressMenuItem(DXPopupMenu menu, GridStringId id) {
      foreach (DXMenuItem item in menu.Items) {
        // Items are matched by the grid's active localized caption, so this works in any language
        // as long as those captions are not changed. Only the first match is hidden.
        if (item.Caption ==
          GridLocalizer.Active.GetLocalizedString(id)) {
          item.Visible = false;
          break;
        }
      }
    }

    /// <summary>
    /// Get rid of the "NULL" filter option.
    /// </summary>
    /// <param name="sender">Still don't care.</param>
    /// <param name="e">The same.</param>
    private void dbView_ShowFilterPopupListBox(object sender,
      FilterPopupListBoxEventArgs e) {
      // The blank, non-blank and custom entries are removed.
      RemoveFilterItem(e.ComboBox.Items, GridStringId.PopupFilterBlanks);
      RemoveFilterItem(e.ComboBox.Items, GridStringId.PopupFilterNonBlanks);
      RemoveFilterItem(e.ComboBox.Items, GridStringId.PopupFilterCustom);
      FilterItem item = FindFilterItem(e.ComboBox.Items, GridStringId.PopupFilterAll);
      if (item != null) {
        // The item is found by the grid's own text before being relabeled with this library's
        // text.
        item.Text = Lookup18N.PopupFilterAll;
      }
    }

    /// <summary>
    /// Edit the filter pop-up list.
    /// </summary>
    /// <param name="items">Items to consider editting away.</param>
    /// <param name="id">Identifier code.</param>
    private void RemoveFilterItem(ComboBoxItemCollection items, GridStringId id) {
      // The break ends the loop right after Remove. Enumerating the collection any further after
      // changing it would fail.
      foreach (FilterItem item in items) {
        if (item.Text ==
          GridLocalizer.Active.GetLocalizedString(id)) {
          items.Remove(item);
          break;
        }
      }
    }

    /// <summary>
    /// Find the filter item with the localized text of an identifier.
    /// </summary>
    /// <param name="items">Items to inspect.</param>
    /// <param name="id">I.d code.</param>
    /// <returns>The found item, or null.</returns>
    private FilterItem FindFilterItem(ComboBoxItemCollection items, GridStringId id) {
      foreach (FilterItem item in items) {
        if (item.Text ==
          GridLocalizer.Active.GetLocalizedString(id)) {
          return item;
        }
      }
      return null;
    }
  }
}
