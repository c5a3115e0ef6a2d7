/*
 * Runs a modal dialog that takes a scanned or typed part number, looks it up and lets the user
 * record one consumable in inventory for a given GC. The lookup result decides which input group
 * is shown: column parts ask for a serial number and a position chosen from a list, while other
 * parts ask for a lot number and a front, back or no-install choice. Each field's Validated
 * handler reveals or enables the next step. The button that shows the part info and the wording of
 * the inventory button both follow from the install choice, and the final click builds the
 * inventory record through the column, liner or syringe helpers.
 */
using System;
using System.Windows.Forms;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.JaldeZa
{
    public class BarcodeWizard : Form
    {
        /// <summary>
        /// The form is built before the session check, so when there is no session it is only
        /// disposed and never shown.
        /// </summary>
        public static void Run(string gcSerialNumber)
        {
            using (var sv = new BarcodeWizard(gcSerialNumber))
            {
                if (DBAccess.session == null)
                    return;
                sv.ShowDialog();
            }
        }

        private BarcodeWizard()
        {
        }

        string GCSerialNumber { get; set; }
        ProductDef BarcodedPart { get; set; }

        private BarcodeWizard(string gcSerialNumber)
        {
            // The controls must exist before the handlers below are attached to them.
            InitializeComponent();
            GCSerialNumber = gcSerialNumber;

            Text = "Barcode Consumables for GC: " + gcSerialNumber;

            // Returning to the part number starts the wizard over: both input groups and the
            // button panel are hidden and both action buttons are disabled, so nothing can act on
            // the previously found part.
            txtPartNumber.GotFocus += delegate
                                          {
                                              grpColumn.Visible = false;
                                              grpNotColumn.Visible = false;
                                              pnlButtons.Visible = false;
                                              btnPart.Enabled = false;
                                              btnInventory.Enabled = false;
                                              btnInventory.Text = "Add to Inventory && Install";
                                              txtPartNumber.SelectAll();
                                          };

            // The lookup runs only when focus leaves the part number field, so the part is fetched
            // once per edit and not on every keystroke.
            txtPartNumber.Validated += delegate
                                           {
                                               var pn = txtPartNumber.Text.Trim();
                                               BarcodedPart = DBAccess.RetrieveIt(pn);
                                               // An unknown part keeps the user in the part number
                                               // field with the not-found label showing, and the
                                               // button panel stays hidden.
                                               if (BarcodedPart == null)
                                               {
                                                   lblPartFound.Visible = true;
                                                   txtPartNumber.Focus();
                                               }
                                               else
                                               {
                                                   lblPartFound.Visible = false;
                                                   pnlButtons.Visible = true;
                                                   var title = BarcodedPart.ToString();
                                                   // Column parts are told apart by type, and the same
                                                   // test picks the branch again in MakeInventoryItem,
                                                   // so the visible group and the saved record always
                                                   // agree.
                                                   if (BarcodedPart is ColumnDef)
                                                   {
                                                       grpColumn.Visible = true;
                                                       grpColumn.Text = title;
                                                       txtSerialNumber.Focus();
                                                       txtSerialNumber.SelectAll();
                                                   }
                                                   else
                                                   {
                                                       grpNotColumn.Visible = true;
                                                       grpNotColumn.Text = title;
                                                       txtLotNumber.Focus();
                                                       txtLotNumber.SelectAll();
                                                   }
                                               }
                                           };
            txtLotNumber.Validated += delegate
                                          {
                                              txtLotNumber.Text.Trim();
                                              // Choosing no-install by default leaves the install
                                              // button disabled until Front or Back is picked.
                                              rbNoInstall.Checked = true;
                                              rbNoInstall.Focus();
                                              btnInventory.Enabled = true;
                                          };
            txtSerialNumber.Validated += delegate
                                             {
                                                 var sn = txtSerialNumber.Text.Trim();
                                                 // Position resets to the first entry, which keeps
                                                 // btnPart disabled until another entry is chosen.
                                                 cboPosition.SelectedIndex = 0;
                                                 cboPosition.Focus();
                                                 // A blank serial number keeps the inventory button
                                                 // disabled; for example, "  " trims to "" and gives
                                                 // false.
                                                 btnInventory.Enabled = !string.IsNullOrEmpty(sn);
                                             };
            cboPosition.SelectedIndexChanged += delegate
                                                    {
                                                        // Only positions after the first entry allow the
                                                        // install button, and the label of the inventory
                                                        // button follows.
                                                        btnPart.Enabled = cboPosition.SelectedIndex > 0;
                                                        LabelInstallButton();
                                                    };
            // All three radio buttons share one handler, which reacts only to the button that
            // becomes checked.
            rbNoInstall.CheckedChanged += rbNoInstall_CheckedChanged;
            rbFront.CheckedChanged += rbNoInstall_CheckedChanged;
            rbBack.CheckedChanged += rbNoInstall_CheckedChanged;

            btnDone.Click += delegate { DialogResult = DialogResult.Cancel; };
            btnInventory.Click += delegate { MakeInventoryItem(); };
            btnPart.Click += delegate
                                 {
                                     MessageBox.Show(BarcodedPart.ShowObject(),
                                                     "Download the part number info to the GC: ");
                                 };
        }

        /// <summary>
        /// Sets whether install is possible from the radio button that just became checked, then
        /// relabels the inventory button.
        /// </summary>
        void rbNoInstall_CheckedChanged(object sender, EventArgs e)
        {
            var rb = sender as RadioButton;
            // Switching radio buttons raises CheckedChanged on both the old and the new button, so
            // the unchecked one is ignored to avoid acting twice.
            if (rb == null || !rb.Checked)
            {
                return;
            }
            btnPart.Enabled = rb != rbNoInstall;
            LabelInstallButton();
        }

        /// <summary>
        /// The doubled ampersand shows a literal "&amp;" in WinForms button text, because a single
        /// "&amp;" marks a mnemonic key.
        /// </summary>
        void LabelInstallButton()
        {
            btnInventory.Text = btnPart.Enabled
                                    ? "Add to Inventory && Install"
                                    : "Add to Inventory";
        }

        /// <summary>
        /// Creates the inventory record for the found part. It depends on BarcodedPart being set,
        /// which is the case whenever the button panel is visible.
        /// </summary>
        private void MakeInventoryItem()
        {
            var pn = BarcodedPart.PartNumber;

            object item;
            int position;
            if (BarcodedPart is ColumnDef)
            {
                var serial = txtSerialNumber.Text.Trim();
                // For columns the combo box index itself is the position number passed on, so the
                // order of its items matters.
                position = cboPosition.SelectedIndex;
                item = Column.RetrieveColumn(pn, serial, GCSerialNumber, position);
            }
            else
            {
                var lot = txtLotNumber.Text.Trim();
                // Front maps to 1, Back to 2 and no install to 0; for example, with Back checked
                // the result is shown under the caption "Position 2".
                position = rbFront.Checked ? 1 : (rbBack.Checked ? 2 : 0);
                // Any non-column part that is not a liner is treated as a syringe.
                if (BarcodedPart is LinerDef)
                    item = Liner.RetrieveLiner(pn, lot, GCSerialNumber, position);
                else
                    item = Syringe.RetrieveSyringe(pn, lot, GCSerialNumber, position);
            }
            MessageBox.Show(item.ShowObject(), "Position " + Convert.ToString(position));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (BarcodeWizard));
            lblPartNumber = new Label();
            txtPartNumber = new TextBox();
            lblPartFound = new Label();
            grpNotColumn = new GroupBox();
            lblLotNumber = new Label();
            txtLotNumber = new TextBox();
            rbNoInstall = new RadioButton();
            rbBack = new RadioButton();
            rbFront = new RadioButton();
            pnlButtons = new Panel();
            btnPart = new Button();
            btnInventory = new Button();
            btnDone = new Button();
            grpColumn = new GroupBox();
            lblPosition = new Label();
            cboPosition = new ComboBox();
            lblSerialNumber = new Label();
            txtSerialNumber = new TextBox();
            grpNotColumn.SuspendLayout();
            pnlButtons.SuspendLayout();
            grpColumn.SuspendLayout();
            SuspendLayout();
            // 
            // lblPartNumber
            // 
            resources.ApplyResources(lblPartNumber, "lblPartNumber");
            lblPartNumber.Name = "lblPartNumber";
            // 
            // txtPartNumber
            // 
            resources.ApplyResources(txtPartNumber, "txtPartNumber");
            txtPartNumber.Name = "txtPartNumber";
            // 
            // lblPartFound
            // 
            resources.ApplyResources(lblPartFound, "lblPartFound");
            lblPartFound.Name = "lblPartFound";
            // 
            // grpNotColumn
            // 
            grpNotColumn.Controls.Add(lblLotNumber);
            grpNotColumn.Controls.Add(txtLotNumber);
            grpNotColumn.Controls.Add(rbNoInstall);
            grpNotColumn.Controls.Add(rbBack);
            grpNotColumn.Controls.Add(rbFront);
            resources.ApplyResources(grpNotColumn, "grpNotColumn");
            grpNotColumn.Name = "grpNotColumn";
            grpNotColumn.TabStop = false;
            // 
            // lblLotNumber
            // 
            resources.ApplyResources(lblLotNumber, "lblLotNumber");
            lblLotNumber.Name = "lblLotNumber";
            // 
            // txtLotNumber
            // 
            resources.ApplyResources(txtLotNumber, "txtLotNumber");
            txtLotNumber.Name = "txtLotNumber";
            // 
            // rbNoInstall
            // 
            resources.ApplyResources(rbNoInstall, "rbNoInstall");
            rbNoInstall.Name = "rbNoInstall";
            rbNoInstall.TabStop = true;
            rbNoInstall.UseVisualStyleBackColor = true;
            // 
            // rbBack
            // 
            resources.ApplyResources(rbBack, "rbBack");
            rbBack.Name = "rbBack";
            rbBack.TabStop = true;
            rbBack.UseVisualStyleBackColor = true;
            // 
            // rbFront
            // 
            resources.ApplyResources(rbFront, "rbFront");
            rbFront.Name = "rbFront";
            rbFront.TabStop = true;
            rbFront.UseVisualStyleBackColor = true;
            // 
            // pnlButtons
            // 
            pnlButtons.Controls.Add(btnPart);
            pnlButtons.Controls.Add(btnInventory);
            resources.ApplyResources(pnlButtons, "pnlButtons");
            pnlButtons.Name = "pnlButtons";
            // 
            // btnPart
            // 
            resources.ApplyResources(btnPart, "btnPart");
            btnPart.Name = "btnPart";
            btnPart.UseVisualStyleBackColor = true;
            // 
            // btnInventory
            // 
            resources.ApplyResources(btnInventory, "btnInventory");
            btnInventory.Name = "btnInventory";
            btnInventory.UseVisualStyleBackColor = true;
            // 
            // btnDone
            // 
            resources.ApplyResources(btnDone, "btnDone");
            btnDone.Name = "btnDone";
            btnDone.UseVisualStyleBackColor = true;
            // 
            // grpColumn
            // 
            grpColumn.Controls.Add(lblPosition);
            grpColumn.Controls.Add(cboPosition);
            grpColumn.Controls.Add(lblSerialNumber);
            grpColumn.Controls.Add(txtSerialNumber);
            resources.ApplyResources(grpColumn, "grpColumn");
            grpColumn.Name = "grpColumn";
            grpColumn.TabStop = false;
            // 
            // lblPosition
            // 
            resources.ApplyResources(lblPosition, "lblPosition");
            lblPosition.Name = "lblPosition";
            // 
            // cboPosition
            // 
            cboPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPosition.FormattingEnabled = true;
            cboPosition.Items.AddRange(new object[]
                                           {
                                               resources.GetString("cboPosition.Items"),
                                               resources.GetString("cboPosition.Items1"),
                                               resources.GetString("cboPosition.Items2"),
                                               resources.GetString("cboPosition.Items3"),
                                               resources.GetString("cboPosition.Items4"),
                                               resources.GetString("cboPosition.Items5"),
                                               resources.GetString("cboPosition.Items6")
                                           });
            resources.ApplyResources(cboPosition, "cboPosition");
            cboPosition.Name = "cboPosition";
            // 
            // lblSerialNumber
            // 
            resources.ApplyResources(lblSerialNumber, "lblSerialNumber");
            lblSerialNumber.Name = "lblSerialNumber";
            // 
            // txtSerialNumber
            // 
            resources.ApplyResources(txtSerialNumber, "txtSerialNumber");
            txtSerialNumber.Name = "txtSerialNumber";
            // 
            // BarcodeWizard
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblPartFound);
            Controls.Add(grpColumn);
            Controls.Add(btnDone);
            Controls.Add(pnlButtons);
            Controls.Add(grpNotColumn);
            Controls.Add(txtPartNumber);
            Controls.Add(lblPartNumber);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BarcodeWizard";
            grpNotColumn.ResumeLayout(false);
            grpNotColumn.PerformLayout();
            pnlButtons.ResumeLayout(false);
            grpColumn.ResumeLayout(false);
            grpColumn.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private Label lblPartNumber;
        private TextBox txtPartNumber;
        private Label lblPartFound;
        private GroupBox grpNotColumn;
        private Label lblLotNumber;
        private TextBox txtLotNumber;
        private RadioButton rbNoInstall;
        private RadioButton rbBack;
        private RadioButton rbFront;
        private Panel pnlButtons;
        private Button btnPart;
        private Button btnInventory;
        private Button btnDone;
        private GroupBox grpColumn;
        private Label lblPosition;
        /// <summary>
        /// Its SelectedIndex is used directly as the column position number in MakeInventoryItem.
        /// </summary>
        private ComboBox cboPosition;
        private Label lblSerialNumber;
        private TextBox txtSerialNumber;
    }
}
