namespace Agilent.Analytical.GC7890.Driver
{
    partial class RCUIAutoConfig
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RCUIAutoConfig));
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.chkManual = new System.Windows.Forms.CheckBox();
            this.optIPAddress = new System.Windows.Forms.RadioButton();
            this.optHostName = new System.Windows.Forms.RadioButton();
            this.txtHostName = new System.Windows.Forms.TextBox();
            this.cmbKeyboardLock = new System.Windows.Forms.ComboBox();
            this.lblKeypadLock = new System.Windows.Forms.Label();
            this.tpDetails = new System.Windows.Forms.ToolTip(this.components);
            this.licenseInputICF = new Agilent.Analytical.UIShared.LicenseInput();
            this.SuspendLayout();
            // 
            // txtIPAddress
            // 
            resources.ApplyResources(this.txtIPAddress, "txtIPAddress");
            this.txtIPAddress.Name = "txtIPAddress";
            // 
            // chkManual
            // 
            resources.ApplyResources(this.chkManual, "chkManual");
            this.chkManual.Name = "chkManual";
            this.tpDetails.SetToolTip(this.chkManual, resources.GetString("chkManual.ToolTip"));
            this.chkManual.UseVisualStyleBackColor = true;
            // 
            // optIPAddress
            // 
            resources.ApplyResources(this.optIPAddress, "optIPAddress");
            this.optIPAddress.Name = "optIPAddress";
            this.optIPAddress.TabStop = true;
            this.optIPAddress.UseVisualStyleBackColor = true;
            // 
            // optHostName
            // 
            resources.ApplyResources(this.optHostName, "optHostName");
            this.optHostName.Name = "optHostName";
            this.optHostName.TabStop = true;
            this.optHostName.UseVisualStyleBackColor = true;
            // 
            // txtHostName
            // 
            resources.ApplyResources(this.txtHostName, "txtHostName");
            this.txtHostName.Name = "txtHostName";
            // 
            // cmbKeyboardLock
            // 
            this.cmbKeyboardLock.FormattingEnabled = true;
            resources.ApplyResources(this.cmbKeyboardLock, "cmbKeyboardLock");
            this.cmbKeyboardLock.Name = "cmbKeyboardLock";
            // 
            // lblKeypadLock
            // 
            resources.ApplyResources(this.lblKeypadLock, "lblKeypadLock");
            this.lblKeypadLock.Name = "lblKeypadLock";
            // 
            // licenseInputICF
            // 
            this.licenseInputICF.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.licenseInputICF.HeadingFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            resources.ApplyResources(this.licenseInputICF, "licenseInputICF");
            this.licenseInputICF.LicenseFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.licenseInputICF.License = null;
            this.licenseInputICF.Name = "licenseInputICF";
            this.licenseInputICF.ValidProductIds = new short[] {
        ((short)(7300)),
        ((short)(7301))};
            // 
            // RCUIAutoConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.licenseInputICF);
            this.Controls.Add(this.lblKeypadLock);
            this.Controls.Add(this.cmbKeyboardLock);
            this.Controls.Add(this.optHostName);
            this.Controls.Add(this.txtHostName);
            this.Controls.Add(this.optIPAddress);
            this.Controls.Add(this.chkManual);
            this.Controls.Add(this.txtIPAddress);
            this.Name = "RCUIAutoConfig";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.CheckBox chkManual;
        private System.Windows.Forms.RadioButton optIPAddress;
        private System.Windows.Forms.RadioButton optHostName;
        private System.Windows.Forms.TextBox txtHostName;
        private System.Windows.Forms.ComboBox cmbKeyboardLock;
        private System.Windows.Forms.Label lblKeypadLock;
        private System.Windows.Forms.ToolTip tpDetails;
    }
}
