namespace Agilent.Analytical.UIShared
{
	partial class SetpointAndActual
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if  ( disposing && components != null )
				components.Dispose( );

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent( )
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetpointAndActual));
            this.lblLeftSetpointText = new System.Windows.Forms.Label();
            this.txtSetpoint = new System.Windows.Forms.TextBox();
            this.txtActual = new System.Windows.Forms.TextBox();
            this.chkLeftSetpointText = new System.Windows.Forms.CheckBox();
            this.lblSetpointZoneOff = new System.Windows.Forms.Label();
            this.lblActualZoneOff = new System.Windows.Forms.Label();
            this.tTip = new System.Windows.Forms.ToolTip(this.components);
            this.tblSetpointAndActual = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLeftSetpointText = new System.Windows.Forms.Panel();
            this.pnlSetpoint = new System.Windows.Forms.Panel();
            this.pnlActual = new System.Windows.Forms.Panel();
            this.pnlUpperSetpointText = new System.Windows.Forms.Panel();
            this.chkUpperSetpointText = new System.Windows.Forms.CheckBox();
            this.lblUpperSetpointText = new System.Windows.Forms.Label();
            this.lblSetpointHeader = new System.Windows.Forms.Label();
            this.lblActualHeader = new System.Windows.Forms.Label();
            this.tblSetpointAndActual.SuspendLayout();
            this.pnlLeftSetpointText.SuspendLayout();
            this.pnlSetpoint.SuspendLayout();
            this.pnlActual.SuspendLayout();
            this.pnlUpperSetpointText.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLeftSetpointText
            // 
            resources.ApplyResources(this.lblLeftSetpointText, "lblLeftSetpointText");
            this.lblLeftSetpointText.Name = "lblLeftSetpointText";
            // 
            // txtSetpoint
            // 
            resources.ApplyResources(this.txtSetpoint, "txtSetpoint");
            this.txtSetpoint.Name = "txtSetpoint";
            // 
            // txtActual
            // 
            this.txtActual.BackColor = System.Drawing.SystemColors.Control;
            this.txtActual.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtActual, "txtActual");
            this.txtActual.Name = "txtActual";
            this.txtActual.ReadOnly = true;
            this.txtActual.TabStop = false;
            // 
            // chkLeftSetpointText
            // 
            resources.ApplyResources(this.chkLeftSetpointText, "chkLeftSetpointText");
            this.chkLeftSetpointText.Name = "chkLeftSetpointText";
            this.chkLeftSetpointText.UseVisualStyleBackColor = true;
            // 
            // lblSetpointZoneOff
            // 
            resources.ApplyResources(this.lblSetpointZoneOff, "lblSetpointZoneOff");
            this.lblSetpointZoneOff.Name = "lblSetpointZoneOff";
            // 
            // lblActualZoneOff
            // 
            resources.ApplyResources(this.lblActualZoneOff, "lblActualZoneOff");
            this.lblActualZoneOff.Name = "lblActualZoneOff";
            // 
            // tblSetpointAndActual
            // 
            resources.ApplyResources(this.tblSetpointAndActual, "tblSetpointAndActual");
            this.tblSetpointAndActual.Controls.Add(this.pnlLeftSetpointText, 0, 2);
            this.tblSetpointAndActual.Controls.Add(this.pnlSetpoint, 1, 2);
            this.tblSetpointAndActual.Controls.Add(this.pnlActual, 2, 2);
            this.tblSetpointAndActual.Controls.Add(this.pnlUpperSetpointText, 1, 1);
            this.tblSetpointAndActual.Controls.Add(this.lblSetpointHeader, 1, 0);
            this.tblSetpointAndActual.Controls.Add(this.lblActualHeader, 2, 0);
            this.tblSetpointAndActual.Name = "tblSetpointAndActual";
            // 
            // pnlLeftSetpointText
            // 
            this.pnlLeftSetpointText.Controls.Add(this.lblLeftSetpointText);
            this.pnlLeftSetpointText.Controls.Add(this.chkLeftSetpointText);
            resources.ApplyResources(this.pnlLeftSetpointText, "pnlLeftSetpointText");
            this.pnlLeftSetpointText.Name = "pnlLeftSetpointText";
            // 
            // pnlSetpoint
            // 
            this.pnlSetpoint.Controls.Add(this.txtSetpoint);
            this.pnlSetpoint.Controls.Add(this.lblSetpointZoneOff);
            resources.ApplyResources(this.pnlSetpoint, "pnlSetpoint");
            this.pnlSetpoint.Name = "pnlSetpoint";
            // 
            // pnlActual
            // 
            this.pnlActual.Controls.Add(this.txtActual);
            this.pnlActual.Controls.Add(this.lblActualZoneOff);
            resources.ApplyResources(this.pnlActual, "pnlActual");
            this.pnlActual.Name = "pnlActual";
            // 
            // pnlUpperSetpointText
            // 
            this.tblSetpointAndActual.SetColumnSpan(this.pnlUpperSetpointText, 2);
            this.pnlUpperSetpointText.Controls.Add(this.chkUpperSetpointText);
            this.pnlUpperSetpointText.Controls.Add(this.lblUpperSetpointText);
            resources.ApplyResources(this.pnlUpperSetpointText, "pnlUpperSetpointText");
            this.pnlUpperSetpointText.Name = "pnlUpperSetpointText";
            // 
            // chkUpperSetpointText
            // 
            resources.ApplyResources(this.chkUpperSetpointText, "chkUpperSetpointText");
            this.chkUpperSetpointText.Name = "chkUpperSetpointText";
            this.chkUpperSetpointText.UseVisualStyleBackColor = true;
            // 
            // lblUpperSetpointText
            // 
            resources.ApplyResources(this.lblUpperSetpointText, "lblUpperSetpointText");
            this.lblUpperSetpointText.Name = "lblUpperSetpointText";
            // 
            // lblSetpointHeader
            // 
            resources.ApplyResources(this.lblSetpointHeader, "lblSetpointHeader");
            this.lblSetpointHeader.Name = "lblSetpointHeader";
            // 
            // lblActualHeader
            // 
            resources.ApplyResources(this.lblActualHeader, "lblActualHeader");
            this.lblActualHeader.Name = "lblActualHeader";
            // 
            // SetpointAndActual
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblSetpointAndActual);
            this.Name = "SetpointAndActual";
            this.tblSetpointAndActual.ResumeLayout(false);
            this.tblSetpointAndActual.PerformLayout();
            this.pnlLeftSetpointText.ResumeLayout(false);
            this.pnlLeftSetpointText.PerformLayout();
            this.pnlSetpoint.ResumeLayout(false);
            this.pnlSetpoint.PerformLayout();
            this.pnlActual.ResumeLayout(false);
            this.pnlActual.PerformLayout();
            this.pnlUpperSetpointText.ResumeLayout(false);
            this.pnlUpperSetpointText.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        // effectively a const. control layout uses this to set the border of the setpoint textbox.
        // textboxes don't draw the border themselves.  The border width can't change, without
        // completely redoing the control layout
        const int borderThickness = 3;
        // private members
        private System.Windows.Forms.Label lblLeftSetpointText;
        private System.Windows.Forms.TextBox txtSetpoint;
        private System.Windows.Forms.TextBox txtActual;
        private System.Windows.Forms.CheckBox chkLeftSetpointText;
        private System.Windows.Forms.Label lblSetpointZoneOff;
        private System.Windows.Forms.Label lblActualZoneOff;
        private System.Windows.Forms.ToolTip tTip;
        private System.Windows.Forms.TableLayoutPanel tblSetpointAndActual;
        private System.Windows.Forms.Panel pnlLeftSetpointText;
        private System.Windows.Forms.Panel pnlSetpoint;
        private System.Windows.Forms.Panel pnlActual;
        private System.Windows.Forms.Panel pnlUpperSetpointText;
        private System.Windows.Forms.CheckBox chkUpperSetpointText;
        private System.Windows.Forms.Label lblUpperSetpointText;
        private System.Windows.Forms.Label lblSetpointHeader;
        private System.Windows.Forms.Label lblActualHeader;
        // private backing fields
        private bool m_canTurnOff = false;
        private QuantityProvider m_qtyProvider = null;
        private SetpointLabelLocation m_labelLocation = SetpointLabelLocation.Left;
        private double m_actual = 0.0;
        private double m_setpoint = 0.0;
    }
}
