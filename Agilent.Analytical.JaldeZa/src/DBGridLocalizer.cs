using DevExpress.XtraGrid.Localization;

namespace Agilent.Analytical.JaldeZa {
	/// <summary>
	/// DBGridLocalizer derives from GridLocalizer since it is not a virtual class to override
	/// </summary>
	public class DBGridLocalizer : GridLocalizer {
		private DBGridLocalizer() { }
		private static readonly DBGridLocalizer TheDBGridLocalizer = new DBGridLocalizer();
		private static GridResLocalizer s_resourceLocalizer = null;
		public static void ReplaceGridLocalizer() {
			// Runs only once; later calls keep the first captured localizer, so this localizer
			// never wraps itself.
			if (s_resourceLocalizer == null) {
				// Assumes the active localizer is the resource one at the time of the first call;
				// any other type throws on the cast.
				s_resourceLocalizer = (GridResLocalizer)GridLocalizer.Active;
				GridLocalizer.Active = TheDBGridLocalizer;
			}
		}
		/// <summary>
		/// Needs ReplaceGridLocalizer to have run first, otherwise s_resourceLocalizer is null and
		/// this throws.
		/// </summary>
		public override string GetLocalizedString(GridStringId id) {
			string defval = base.GetLocalizedString(id);
			string localized = s_resourceLocalizer.GetLocalizedString(id);
			//if it is not the same as base object's default then it has been localized so return the resource localized string.
			if (localized != defval) return localized;
			//these are the ones we want to replace, use Lookup18N for easier access
			switch (id) {
				case GridStringId.FindControlClearButton: return Agilent.Analytical.ColumnDB.Lookup18N.GridClearButton;
				case GridStringId.FindControlFindButton: return Agilent.Analytical.ColumnDB.Lookup18N.GridFindButton;
				case GridStringId.MenuGroupPanelHide: return Agilent.Analytical.ColumnDB.Lookup18N.GridGroupPanelHide;
				case GridStringId.MenuGroupPanelShow: return Agilent.Analytical.ColumnDB.Lookup18N.GridGroupPanelShow;
				case GridStringId.MenuColumnAutoFilterRowShow: return Agilent.Analytical.ColumnDB.Lookup18N.GridColumnAutoFilterRowShow;
				case GridStringId.MenuColumnAutoFilterRowHide: return Agilent.Analytical.ColumnDB.Lookup18N.GridColumnAutoFilterRowHide;
				default: break;
			} //switch
			// Ids not listed fall back to the resource text, which here equals the default.
			return localized;
		}
	}
}
