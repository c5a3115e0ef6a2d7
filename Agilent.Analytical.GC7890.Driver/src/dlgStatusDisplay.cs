/*
 * Modal dialog that lets the user choose, order and check which status items are shown, plus three
 * colour choices. SelectStatusItems is the only public entry point: it builds the dialog from the
 * current settings, shows it, and returns a rebuilt StatusDisplayItems only when the user presses
 * OK. The constructor fills the checked list from installed items and the colour combo boxes from
 * KnownColor names. The Up/Down buttons reorder the list, and GetSelections reads back that visual
 * order together with each item's check state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;
using System.Diagnostics;

namespace Agilent.Analytical.GC7890.Driver
{
    public class dlgStatusDisplay : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblStatusItems;
        private Button btnSave;
        private Button btnCancel;
        private Button btnSelectAll;
        private GroupBox grpColors;
        private ComboBox cboHI;
        private Label lblHi;
        private ComboBox cboBG;
        private Label label1;
        private ComboBox cboFG;
        private Label lblFG;
        private Button btnClearAll;
        private GroupBox grpItems;
        private CheckedListBox chkOptions;
        private Button btnHelp;
        private DevExpress.XtraEditors.SimpleButton btnDown;
        private DevExpress.XtraEditors.SimpleButton btnUp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgStatusDisplay));
            this.lblStatusItems = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.grpColors = new System.Windows.Forms.GroupBox();
            this.cboHI = new System.Windows.Forms.ComboBox();
            this.lblHi = new System.Windows.Forms.Label();
            this.cboBG = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboFG = new System.Windows.Forms.ComboBox();
            this.lblFG = new System.Windows.Forms.Label();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.grpItems = new System.Windows.Forms.GroupBox();
            this.btnDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnUp = new DevExpress.XtraEditors.SimpleButton();
            this.chkOptions = new System.Windows.Forms.CheckedListBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.grpColors.SuspendLayout();
            this.grpItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStatusItems
            // 
            resources.ApplyResources(this.lblStatusItems, "lblStatusItems");
            this.lblStatusItems.Name = "lblStatusItems";
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSelectAll
            // 
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // grpColors
            // 
            this.grpColors.Controls.Add(this.cboHI);
            this.grpColors.Controls.Add(this.lblHi);
            this.grpColors.Controls.Add(this.cboBG);
            this.grpColors.Controls.Add(this.label1);
            this.grpColors.Controls.Add(this.cboFG);
            this.grpColors.Controls.Add(this.lblFG);
            resources.ApplyResources(this.grpColors, "grpColors");
            this.grpColors.Name = "grpColors";
            this.grpColors.TabStop = false;
            // 
            // cboHI
            // 
            this.cboHI.FormattingEnabled = true;
            resources.ApplyResources(this.cboHI, "cboHI");
            this.cboHI.Name = "cboHI";
            // 
            // lblHi
            // 
            resources.ApplyResources(this.lblHi, "lblHi");
            this.lblHi.Name = "lblHi";
            // 
            // cboBG
            // 
            this.cboBG.FormattingEnabled = true;
            resources.ApplyResources(this.cboBG, "cboBG");
            this.cboBG.Name = "cboBG";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cboFG
            // 
            this.cboFG.FormattingEnabled = true;
            resources.ApplyResources(this.cboFG, "cboFG");
            this.cboFG.Name = "cboFG";
            // 
            // lblFG
            // 
            resources.ApplyResources(this.lblFG, "lblFG");
            this.lblFG.Name = "lblFG";
            // 
            // btnClearAll
            // 
            resources.ApplyResources(this.btnClearAll, "btnClearAll");
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // grpItems
            // 
            this.grpItems.Controls.Add(this.btnDown);
            this.grpItems.Controls.Add(this.btnUp);
            this.grpItems.Controls.Add(this.chkOptions);
            this.grpItems.Controls.Add(this.btnClearAll);
            this.grpItems.Controls.Add(this.btnSelectAll);
            resources.ApplyResources(this.grpItems, "grpItems");
            this.grpItems.Name = "grpItems";
            this.grpItems.TabStop = false;
            // 
            // btnDown
            // 
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.LookAndFeel.SkinName = "Seven Classic";
            this.btnDown.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnDown.LookAndFeel.UseWindowsXPTheme = true;
            this.btnDown.Name = "btnDown";
            // 
            // btnUp
            // 
            this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.LookAndFeel.SkinName = "Seven Classic";
            this.btnUp.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnUp.LookAndFeel.UseWindowsXPTheme = true;
            this.btnUp.Name = "btnUp";
            // 
            // chkOptions
            // 
            this.chkOptions.CheckOnClick = true;
            this.chkOptions.FormattingEnabled = true;
            resources.ApplyResources(this.chkOptions, "chkOptions");
            this.chkOptions.Name = "chkOptions";
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // dlgStatusDisplay
            // 
            this.AcceptButton = this.btnSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.grpItems);
            this.Controls.Add(this.grpColors);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblStatusItems);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgStatusDisplay";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.dlgStatusDisplay_HelpRequested);
            this.grpColors.ResumeLayout(false);
            this.grpColors.PerformLayout();
            this.grpItems.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        static TraceSource tsGC = new TraceSource("GC7890:", SourceLevels.Off);

        /// <summary>
        /// selectedItems is replaced only on OK; on Cancel the caller keeps its original reference,
        /// even if it was null and the dialog worked from a default built internally.
        /// </summary>
        public static DialogResult SelectStatusItems(GCContextualMethod config, ref StatusDisplayItems selectedItems, bool showEasySamplePrepOptions)
        {
            DialogResult retVal;

            using (dlgStatusDisplay dlg = new dlgStatusDisplay(config, showEasySamplePrepOptions, selectedItems))
            {
                retVal = dlg.ShowDialog();
                if (retVal == DialogResult.OK)
                {
                    selectedItems = dlg.GetSelections();
                }
            }
            return retVal;
        }

        private dlgStatusDisplay()
        {
            InitializeComponent();
            // Shrinks the form by the colour group's height so it opens without room for that
            // group; the double-click handler adds the height back when the group is shown.
            this.Height -= grpColors.Height;
            this.DoubleClick += new EventHandler(dlgStatusDisplay_DoubleClick);
            this.btnUp.Click += new EventHandler(btnUp_Click);
            this.btnDown.Click += new EventHandler(btnDown_Click);
        }

        private dlgStatusDisplay(GCContextualMethod context, bool showEZSP, StatusDisplayItems settings)
            : this()
        {
            if (context != null && context.configuration != null && context.configuration.GCConfiguration != null)
            {
                bool bMethodInhibited = context.configuration.GCConfiguration.Fixed != null;
            }

            // A null settings argument is replaced by the defaults from MakeDefault(true) before
            // Update adjusts them for the context and the EZSP flag.
            if (settings == null)
                settings = StatusDisplayItems.MakeDefault(true);

            settings.Update(context, showEZSP);

            chkOptions.Items.Clear();
            foreach (StatusConfigItem item in settings.StatusConfigItems)
            {
                // Items not marked Installed never enter the list, so GetSelections never returns
                // them.
                if (!item.Installed)
                    continue;
                AddChoice(item);
            }
            chkOptions.SelectedIndex = 0;

            // size of checkitems listview needs to reflect the number of items
            System.Drawing.Rectangle rct = chkOptions.GetItemRectangle(chkOptions.Items.Count - 1);
            // Fits the list to its contents plus half a row of margin, e.g. a last item with
            // Bottom 150 and Height 15 gives 150 + 7 = 157.
            chkOptions.Height = rct.Bottom + rct.Height / 2;
            // If the fitted list would reach past the bottom of its group box, it is cut back to
            // fill only the space below its top.
            if (chkOptions.Bottom >= this.grpItems.Height)
                // give it as much space as we can
                chkOptions.Height = this.grpItems.Height - chkOptions.Top;

            LoadColorChoices(cboBG, settings.BGColor);
            LoadColorChoices(cboFG, settings.FGColor);
            LoadColorChoices(cboHI, settings.HIColor);
        }

        private void AddChoice(StatusConfigItem item)
        {
            // the chkOptions control stores items as objects, supporting ToString calls to show in the list box
            // we pass it a StatusConfigItem - which can be rendered - so we store directly the whole data structure.
            int index = chkOptions.Items.Add(item);
            chkOptions.SetItemChecked(index, item.ItemSelected);
        }

        /// <summary>
        /// Falls back to index 0 when initialChoice is null or does not exactly match a KnownColor
        /// name; the comparison is case-sensitive.
        /// </summary>
        private void LoadColorChoices(ComboBox cbo, string initialChoice)
        {
            int iSelect = 0;
            foreach (string color in Enum.GetNames(typeof(KnownColor)))
            {
                int index = cbo.Items.Add(color);
                if (color == initialChoice)
                    iSelect = index;
            }
            cbo.SelectedIndex = iSelect;
        }

        /// <summary>
        /// Returns every listed item, checked or not, each with ItemSelected updated to its check
        /// box; the colours are taken from the combo box text.
        /// </summary>
        private StatusDisplayItems GetSelections()
        {
            StatusDisplayItems retVal = new StatusDisplayItems();
            retVal.StatusConfigItems = new List<StatusConfigItem>();
            for (int i = 0; i < this.chkOptions.Items.Count; i++)
            {
                // the order is dictated by the visual order in the list box
                StatusConfigItem item = chkOptions.Items[i] as StatusConfigItem;
                // Writes onto the same StatusConfigItem objects the dialog was given, so the input
                // settings see the new flags too.
                item.ItemSelected = chkOptions.GetItemChecked(i);

                // we pass out those that are checked along with the order of them in the list
                retVal.StatusConfigItems.Add(item);
            }
            retVal.BGColor = cboBG.Text;
            retVal.FGColor = cboFG.Text;
            retVal.HIColor = cboHI.Text;
            return retVal;
        }

        private void CheckAllChoices(bool bChecked)
        {
            for (int i = 0; i < chkOptions.Items.Count; i++)
            {
                chkOptions.SetItemChecked(i, bChecked);
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            CheckAllChoices(true);
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            CheckAllChoices(false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // Moving up needs an item above it, so nothing selected (-1) or the first row (0) is
            // ignored.
            int iIndex = chkOptions.SelectedIndex;
            if (iIndex <= 0)
                return;

            // Item and check state are captured before RemoveAt, because removing an entry loses
            // its check mark; e.g. row 3 is removed and reinserted at 2 with its old state.
            object oItem = chkOptions.SelectedItem;
            bool bChecked = chkOptions.GetItemChecked(iIndex);
            chkOptions.Items.RemoveAt(iIndex--);
            chkOptions.Items.Insert(iIndex, oItem);
            chkOptions.SetItemChecked(iIndex, bChecked);
            chkOptions.SelectedIndex = iIndex;
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            int iIndex = chkOptions.SelectedIndex;
            // The last row, or no selection, cannot move down; otherwise the row at 2 moves to 3
            // the same way as in btnUp_Click.
            if (iIndex < 0 || iIndex >= chkOptions.Items.Count - 1)
                return;

            object oItem = chkOptions.SelectedItem;
            bool bChecked = chkOptions.GetItemChecked(iIndex);
            chkOptions.Items.RemoveAt(iIndex++);
            chkOptions.Items.Insert(iIndex, oItem);
            chkOptions.SetItemChecked(iIndex, bChecked);
            chkOptions.SelectedIndex = iIndex;
        }

        private void dlgStatusDisplay_DoubleClick(object sender, EventArgs e)
        {
            // Only an exact Ctrl+Shift combination toggles the colour group; any extra modifier
            // such as Alt prevents it.
            if (ModifierKeys == (Keys.Control | Keys.Shift))
            {
                grpColors.Visible = !grpColors.Visible;
                // The form height follows the visibility, so repeated toggles grow and shrink it
                // by the same amount.
                if (grpColors.Visible)
                    this.Height += grpColors.Height;
                else
                    this.Height -= grpColors.Height;

            }
        }

        #region Control Event Handling

        void dlgStatusDisplay_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 help requests open the same page as the Help button.
            btnHelp_Click(sender, hlpevent);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            HelpInfo.ShowDriverHelp(@"tasks/run/task_SetUpActuals.htm");
        }
        #endregion
    }
}
