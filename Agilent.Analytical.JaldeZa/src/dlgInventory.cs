using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Agilent.Analytical.JaldeZa
{
	/// <summary>
	/// Shows the inventory of one kind of consumable (columns, liners or syringes) and lets the
	/// user pick one item of it.
	/// </summary>
	public class dlgInventory : Form
	{
		/// <summary>
		/// Shows the inventory of T with the given item focused. Returns the item chosen with OK,
		/// or null when the dialog is cancelled or nothing is selected.
		/// </summary>
		public static T ShowInventory<T>(string title, T item) where T : GCItem
		{
			using (var items = new XPCollection<T>(DBAccess.session))
			using (var dlg = new dlgInventory(title, GCItem.GetHelpTopic<T>()))
			{
				items.DisplayableProperties = GCItem.GetDisplayItems<T>(false);
				dlg.grid.DataSource = items;
				GCItemType.SetupGrid(dlg.mainView);
				if (item != null)
				{
					int row = dlg.mainView.LocateByValue("Oid", item.Oid);
					if (row != int.MinValue)
						dlg.mainView.FocusedRowHandle = row;
				}
				if (dlg.ShowDialog() != DialogResult.OK)
					return null;
				int viewRow = dlg.mainView.FocusedRowHandle;
				if (viewRow == int.MinValue)
					return null;
				int modelRow = dlg.mainView.ViewRowHandleToDataSourceIndex(viewRow);
				if (modelRow < 0) return null;
				return items[modelRow];
			}
		}

		private dlgInventory(string title, HelpTopics helpTopic)
		{
			grid = new GridControl();
			mainView = new GridView();
			var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			var btnHelp = new Button { Text = "Help" };
			var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			var btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
			pnlButtons.Controls.AddRange(new Control[] { btnHelp, btnCancel, btnOK });
			grid.MainView = mainView;
			grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { mainView });
			mainView.GridControl = grid;
			grid.Dock = DockStyle.Fill;
			Controls.Add(grid);
			Controls.Add(pnlButtons);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Text = title;
			ClientSize = new System.Drawing.Size(640, 400);
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			btnHelp.Click += (s, e) => DBAccess.GetHelp(helpTopic);
			mainView.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
		}

		private readonly GridControl grid;
		private readonly GridView mainView;
	}
}
