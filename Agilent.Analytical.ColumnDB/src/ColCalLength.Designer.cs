using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.Analytical.ColumnDB
{
    partial class ColCalLength
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColCalLength));
            this.lblInstructions = new System.Windows.Forms.Label();
            this.lblManSpec = new System.Windows.Forms.Label();
            this.lblEstLength = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbManSpecValue = new System.Windows.Forms.TextBox();
            this.tbEstLength = new System.Windows.Forms.TextBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.SuspendLayout();
            // 
            // lblInstructions
            // 
            resources.ApplyResources(this.lblInstructions, "lblInstructions");
            this.lblInstructions.Name = "lblInstructions";
            // 
            // lblManSpec
            // 
            resources.ApplyResources(this.lblManSpec, "lblManSpec");
            this.lblManSpec.Name = "lblManSpec";
            // 
            // lblEstLength
            // 
            resources.ApplyResources(this.lblEstLength, "lblEstLength");
            this.lblEstLength.Name = "lblEstLength";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tbManSpecValue
            // 
            this.qtyProvider.SetA0_UnitsType(this.tbManSpecValue, Agilent.Analytical.UIShared.UnitsTypes.Length);
            this.tbManSpecValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tbManSpecValue, "tbManSpecValue");
            this.tbManSpecValue.Name = "tbManSpecValue";
            this.tbManSpecValue.ReadOnly = true;
            this.tbManSpecValue.TabStop = false;
            // 
            // tbEstLength
            // 
            this.qtyProvider.SetA0_UnitsType(this.tbEstLength, Agilent.Analytical.UIShared.UnitsTypes.Length);
            this.qtyProvider.SetAllowOverRange(this.tbEstLength, true);
            resources.ApplyResources(this.tbEstLength, "tbEstLength");
            this.qtyProvider.SetMaximumValue(this.tbEstLength, 1000D);
            this.qtyProvider.SetMinimumValue(this.tbEstLength, 0D);
            this.tbEstLength.Name = "tbEstLength";
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // ColCalLength
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tbManSpecValue);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblEstLength);
            this.Controls.Add(this.tbEstLength);
            this.Controls.Add(this.lblManSpec);
            this.Controls.Add(this.lblInstructions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColCalLength";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.Label lblManSpec;
        private System.Windows.Forms.TextBox tbEstLength;
        private System.Windows.Forms.Label lblEstLength;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox tbManSpecValue;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
    }
}
