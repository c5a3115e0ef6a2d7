#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

#endregion Using Directives


namespace Agilent.Analytical.Als.SamplingDiagram
{
    /// <summary>
    /// TrayUI class
    /// Three 50 vial subtrays arranged right to left in ascending trays 1 - 50  - 51-100 - 101-150
    /// </summary>
    public class TrayUI : UserControl, IVialHolderUI
    {
        #region Constructors

        /// <summary>
        /// TrayUI class constructor 
        /// </summary>
        public TrayUI()
        {
            // InitializeComponent sets every Offset to 0, so the real offsets must be assigned
            // after it or all three sub trays would keep 0. The values 0, 50 and 100 match the
            // vial ranges each sub tray is sent below: 1-50, 51-100 and 101-150.
            InitializeComponent();
            subTrayUIEx3.Offset = 100;
            subTrayUIEx2.Offset = 50;
            subTrayUIEx1.Offset = 0;
        }

        /// <summary>
        /// Method to set the background color of a specific sub tray.
        /// </summary>
        /// <param name="subTray">sub tray number</param>
        /// <param name="c">color</param>
        public void SetSubtrayBackgroundColor(int subTray, Color c)
        {
            // The index counts layout columns from the left, not vial order: 0 is subTrayUIEx3
            // (vials 101-150) and 2 is subTrayUIEx1 (vials 1-50).
            switch (subTray)
            {
                case 0:
                    subTrayUIEx3.TrayBackgroundColor = c;
                    break;
                case 1:
                    subTrayUIEx2.TrayBackgroundColor = c;
                    break;
                case 2:
                    subTrayUIEx1.TrayBackgroundColor = c;
                    break;
                default:
                    // Any index other than 0, 1 or 2 throws instead of being ignored.
                    throw new ArgumentOutOfRangeException("subTray", "Must be between 0-2");
            }
        }

        /// <summary>
        /// Method GetUserControl the UI
        /// </summary>
        public UserControl GetUserControl()
        {
            return this;
        }


        /// <summary>
        /// Method to set the background color of a vial
        /// should always call this method from the main UI thread (BeginInvoke())
        /// </summary>
        /// <param name="vialNum">vial position (trayNum)</param>
        /// <param name="color">new color</param>
        /// <returns>
        /// True if the new color was applied successfully
        /// False if new color was not applied successfully
        /// </returns>
        public bool SetVialColor(int vialNum, Color color)
        {
            // Stays false for a vial number outside 1-150, so such calls are ignored rather than
            // thrown.
            bool status = false;

            if (ValidTrayVialNum(vialNum))
            {
                // The three ranges do not overlap, so exactly one sub tray is called, with a local
                // number 1-50. For example, vial 73 goes to subTrayUIEx2 as 23 and vial 150 goes
                // to subTrayUIEx3 as 50.
                if (vialNum < 51
                    && vialNum > 0)
                {
                    status = subTrayUIEx1.SetBackColor(vialNum, color);
                }
                if (vialNum < 101
                    && vialNum > 50)
                {
                    status = subTrayUIEx2.SetBackColor(vialNum - 50, color);
                }
                if (vialNum < 151
                    && vialNum > 100)
                {
                    status = subTrayUIEx3.SetBackColor(vialNum - 100, color);
                }
            }

            return status;        
        }


        /// <summary>
        /// Method to set the status color of a vial
        /// should always call this method from the main UI thread (BeginInvoke())
        /// </summary>
        /// <param name="vialNum">vial position (trayNum)</param>
        /// <param name="color">status color</param>
        /// <returns>
        /// True if the new color was applied successfully
        /// False if new color was not applied successfully
        /// </returns>
        public bool SetVialStatus(int vialNum, Color color)
        {
            // Same range check and 1-50 mapping as SetVialColor; out-of-range numbers return
            // false.
            bool status = false;

            if (ValidTrayVialNum(vialNum))
            {
                if (vialNum < 51
                    && vialNum > 0)
                {
                    status = subTrayUIEx1.SetBackColor(vialNum, color);
                }
                if (vialNum < 101
                    && vialNum > 50)
                {
                    status = subTrayUIEx2.SetBackColor(vialNum - 50, color);
                }
                if (vialNum < 151
                    && vialNum > 100)
                {
                    status = subTrayUIEx3.SetBackColor(vialNum - 100, color);
                }
            }

            return status;
        }

        /// <summary>
        /// Check if vialNum is valid
        /// </summary>
        /// <param name="vialNum">vial number between 1 and 150</param>
        /// <returns></returns>
        private bool ValidTrayVialNum(int vialNum)
        {
            // Inclusive range 1-150, the same as Util.MIN_VIALS_TR and Util.MAX_VIALS_TR; 0 and
            // negatives are rejected.
            if (vialNum > 0 && vialNum < 151)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Method to set the vial blinking ON/OFF
        /// Blinking is not supported by the tray
        /// </summary>
        /// <param name="vialNum">vial position (trayNum)</param>
        /// <param name="blinking">whether the vial should blink or not</param>
        /// <returns>
        /// Always false, the vial is not updated
        /// </returns>
        public bool SetVialBlinking(int vialNum, bool blinking)
        {
            // Returns false for every vial number, valid or not, and changes nothing.
            return false;
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Method to set the vial tooltip
        /// should always call this method from the main UI thread (BeginInvoke())
        /// </summary>
        /// <param name="vialNum">vial position (trayNum)</param>
        /// <param name="tooltip">tooltip text</param>
        /// <returns>
        /// True if the control was found and updated
        /// False if the control was not found or not updated
        /// </returns>
        public bool SetVialTooltip(int vialNum, string tooltip)
        {
            bool status = false;

            // Same range check and mapping as SetVialColor; the tooltip text is passed on
            // unchanged, including null or empty.
            if (ValidTrayVialNum(vialNum))
            {
                if (vialNum < 51 && vialNum > 0)
                {
                    status = subTrayUIEx1.SetVialTooltip(vialNum , tooltip);
                }
                if (vialNum < 101 && vialNum > 50)
                {
                    status = subTrayUIEx2.SetVialTooltip(vialNum - 50, tooltip);
                }
                if (vialNum < 151 && vialNum > 100)
                {
                    status = subTrayUIEx3.SetVialTooltip(vialNum - 100, tooltip);
                }
            }

            return status;            
        }

        /// <summary>
        /// Method to set the caption
        /// The tray shows no caption
        /// </summary>
        /// <param name="caption">caption text</param>
        public void SetCaption(string caption)
        {
        }

        /// <summary>
        /// Method to get the type of tray without having to cast it
        /// </summary>
        /// <returns></returns>
        public TrayType GetTrayType()
        {
            // TRAY is 0, which is also the default value of TrayType.
            return TrayType.TRAY;
        }

        /// <summary>
        /// Method to reset all vials to their default colors / status
        /// Not supported by the tray
        /// </summary>
        /// <returns>Always false</returns>
        public bool Reset()
        {
            // No vial is changed, and callers get false on every call.
            return false;
        }

        /// <summary>
        /// Set if the vial is exhausted (can't be used anymore)
        /// </summary>
        /// <param name="vialNum"></param>
        /// <param name="isExhausted"></param>
        /// <returns></returns>
        public bool SetVialExhausted(int vialNum, bool isExhausted)
        {
            bool status = false;

            // An out-of-range vial returns false without touching any sub tray. In range, vial 101
            // becomes subTrayUIEx3 vial 1.
            if (ValidTrayVialNum(vialNum))
            {
                if (vialNum < 51
                    && vialNum > 0)
                {
                    status = subTrayUIEx1.SetVialExhausted(vialNum, isExhausted);
                }
                if (vialNum < 101
                    && vialNum > 50)
                {
                    status = subTrayUIEx2.SetVialExhausted(vialNum - 50, isExhausted);
                }
                if (vialNum < 151
                    && vialNum > 100)
                {
                    status = subTrayUIEx3.SetVialExhausted(vialNum - 100, isExhausted);
                }
            }

            return status;
        }

        #endregion Methods

        #region Protected Methods

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check keeps this from
            // throwing. The sub trays and the layout panel are children in Controls and are
            // disposed by the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.subTrayUIEx1 = new Agilent.Analytical.Als.SamplingDiagram.SubTrayUI();
            this.subTrayUIEx2 = new Agilent.Analytical.Als.SamplingDiagram.SubTrayUI();
            this.subTrayUIEx3 = new Agilent.Analytical.Als.SamplingDiagram.SubTrayUI();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.subTrayUIEx1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.subTrayUIEx2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.subTrayUIEx3, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(336, 194);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // subTrayUIEx1
            // 
            this.subTrayUIEx1.AutoSize = true;
            this.subTrayUIEx1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.subTrayUIEx1.BackColor = System.Drawing.Color.Gainsboro;
            this.subTrayUIEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.subTrayUIEx1.Location = new System.Drawing.Point(225, 1);
            this.subTrayUIEx1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.subTrayUIEx1.Name = "subTrayUIEx1";
            this.subTrayUIEx1.Offset = 0;
            this.subTrayUIEx1.Size = new System.Drawing.Size(110, 192);
            this.subTrayUIEx1.TabIndex = 0;
            // 
            // subTrayUIEx2
            // 
            this.subTrayUIEx2.AutoSize = true;
            this.subTrayUIEx2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.subTrayUIEx2.BackColor = System.Drawing.Color.Gainsboro;
            this.subTrayUIEx2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.subTrayUIEx2.Location = new System.Drawing.Point(113, 1);
            this.subTrayUIEx2.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.subTrayUIEx2.Name = "subTrayUIEx2";
            this.subTrayUIEx2.Offset = 0;
            this.subTrayUIEx2.Size = new System.Drawing.Size(110, 192);
            this.subTrayUIEx2.TabIndex = 1;
            // 
            // subTrayUIEx3
            // 
            this.subTrayUIEx3.AutoSize = true;
            this.subTrayUIEx3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.subTrayUIEx3.BackColor = System.Drawing.Color.Gainsboro;
            this.subTrayUIEx3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.subTrayUIEx3.Location = new System.Drawing.Point(1, 1);
            this.subTrayUIEx3.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.subTrayUIEx3.Name = "subTrayUIEx3";
            this.subTrayUIEx3.Offset = 0;
            this.subTrayUIEx3.Size = new System.Drawing.Size(110, 192);
            this.subTrayUIEx3.TabIndex = 2;
            // 
            // TrayUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TrayUI";
            this.Size = new System.Drawing.Size(336, 194);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Private Members

        /// <summary>
        /// IContainer
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// subTrayUIEx1 holds vials 1-50 in the right column, subTrayUIEx2 holds 51-100 in the
        /// middle, and subTrayUIEx3 holds 101-150 on the left.
        /// </summary>
        private SubTrayUI subTrayUIEx1;
        private SubTrayUI subTrayUIEx2;
        private SubTrayUI subTrayUIEx3;
        private TableLayoutPanel tableLayoutPanel1;

        #endregion Private Members
    }


}
