/*
 * Provides an editor for one GC connection: the user types a GC name, an IP address and notes, and
 * the settings round-trip as XML through a ConnectionSettings object. SetXmlConnectString fills
 * the text boxes from XML, and GetXmlConnectString builds XML back from them. The field
 * m_strIPAddress carries the address between these calls. It is refreshed when the IP box passes
 * validation or when ValidateConnectInfo succeeds, and IPAddressChanged is raised only from the
 * Validated handler.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using System.ServiceModel;

using Agilent.Analytical.WS7890.Client;


namespace Agilent.Analytical.GC7890.Driver
{
    public class ConnectUI : System.Windows.Forms.UserControl, IConnect
    {
        #region Properties
        /// <summary>
        /// Last committed address and the value GetXmlConnectString writes out. It is null until
        /// loaded or entered, and after loading it may still hold a ':' suffix that the text box
        /// does not show.
        /// </summary>
        private string m_strIPAddress = null;

        /// <summary>
        /// Starts at SourceLevels.Off, so the TraceEvent calls in this class emit nothing unless
        /// the source is given a level elsewhere, for example in application configuration.
        /// </summary>
        public static TraceSource ts = new TraceSource("GC7890:", SourceLevels.Off);
        #endregion

        #region Events
        /// <summary>
        /// Starts with an empty delegate so OnIPAddressChanged can invoke the event without a null
        /// check when nobody has subscribed.
        /// </summary>
        public event System.EventHandler<EventArgs> IPAddressChanged = delegate { };
        #endregion

        #region Lifetime
        public ConnectUI()
		{
			ts.TraceEvent(TraceEventType.Information, 1, "7890Driver: ConnectUI Constructor");
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
		#endregion

		#region IConnect

		/// <summary>
		/// Get the connection parameters as a serialized string.
		/// </summary>
		/// <returns>The connection parameters.</returns>
		/// <see cref="SetXmlConnectString"/>
		public string GetXmlConnectString()
		{
			ts.TraceEvent(TraceEventType.Information, 1, "7890Driver: IConnect.GetXmlConnectInfo");

			// Perform a pass-through serialization of ConnectionSettings ...
			//
			ConnectionSettings settings = new ConnectionSettings();
			// The connection type is always IpAddress. The address comes from m_strIPAddress
			// rather than txtIPAddress, so an edit that has not yet been validated is not written.
			settings.GCName = txtGCName.Text;
			settings.TypeOfConnection = ConnectionType.IpAddress;
			settings.ConnectionSpecification = m_strIPAddress;
			settings.GCNotes = txtNotes.Text;
			string strConnection = Utility.PutToXml(settings);

			return strConnection;
		}

		/// <summary>
		/// Configure the UI with a serialized string of connection parameters.
		/// </summary>
		/// <param name="xmlConnectString">The serialized connection parameters.</param>
		/// <see cref="GetXmlConnectString"/>
		public void SetXmlConnectString(string xmlConnectString)
		{
			ts.TraceEvent(TraceEventType.Information, 1, "7890Driver: IConnect.GetXmlConnectInfo");

			// Perform a pass-through deserialization of ConnectionSettings
			//
			ConnectionSettings settings = Utility.GetFromXml<ConnectionSettings>(xmlConnectString);

			txtGCName.Text = settings.GCName;

            // The full specification is stored, while the box shows only the part before the first
            // ':'. After loading "x:y", the field holds "x:y" and the box shows "x".
            m_strIPAddress = settings.ConnectionSpecification;
            txtIPAddress.Text = FormatIPAddress(m_strIPAddress);
            
            txtNotes.Text = settings.GCNotes;
		}

		/// <summary>
		/// Verify the some connection parameters have been entered properly.
		/// </summary>
		/// <returns>True - if some connection parameters are valid.</returns>
		public bool ValidateConnectInfo()
		{
			ts.TraceEvent(TraceEventType.Information, 1, "7890Driver: IConnect.ValidateConnectInfo");

            // Only null or empty text fails, so whitespace passes. On failure m_strIPAddress keeps
            // its previous value.
            if (string.IsNullOrEmpty(txtIPAddress.Text))
            {
                return false;
            }

            m_strIPAddress = txtIPAddress.Text;

			return true;
		}
		#endregion // IConnect

        #region Helper Method
        /// <summary>
        /// Enable edit of IPAddress and set font type of the IPAddress and GC name fields.
        /// </summary>
        public void EnableIPAddress(bool bEnabled)
        {
            // Enabled and ReadOnly are always set as opposites of each other.
            txtIPAddress.Enabled = bEnabled;
            //
            // For read-only box, readonly property has a different meaning from enabled property. Background
            // might be the same but readonly is still editable, enabled can't be highlighted.
            txtIPAddress.ReadOnly = !bEnabled;

            if (bEnabled)
            {
                // new Font(font, style) copies the family and size with the given style. Enabling
                // bolds the GC name, and disabling bolds the IP address instead.
                txtIPAddress.Font = new Font(txtIPAddress.Font, txtIPAddress.Font.Style);
                txtGCName.Font = new Font(txtGCName.Font, txtGCName.Font.Style | System.Drawing.FontStyle.Bold);

            }
            else
            {
                txtIPAddress.Font = new Font(txtIPAddress.Font, txtIPAddress.Font.Style | System.Drawing.FontStyle.Bold);
                txtGCName.Font = new Font(txtGCName.Font, txtGCName.Font.Style);
            }
        }

        /// <summary>
        /// Write-only property; the value goes straight to the lblConfig caption.
        /// </summary>
        public string ConnectionLabel
        {
            set { lblConfig.Text = value; }
        }
        #endregion

        #region Internal Method
        /// <summary>
        /// Returns an empty string for null or empty input. Otherwise it returns the text before
        /// the first ':', or the whole string when there is no ':'.
        /// </summary>
        private string FormatIPAddress(string strIPAddress)
        {
            if (string.IsNullOrEmpty(strIPAddress))
            {
                return string.Empty;
            }

            //
            // trim off the range as it is unnecessary to show
            string[] strTokens = strIPAddress.Split(new char[] { ':' });
            return strTokens[0];
        }
        #endregion


        #region Overloaded Methods

        /// <summary>
        /// Raises IPAddressChanged with this control as sender; derived classes can override it to
        /// react or to suppress the event.
        /// </summary>
        protected virtual void OnIPAddressChanged(EventArgs e) { IPAddressChanged(this, e); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent never assigns components, so this check keeps Dispose from
                // failing on null. The child controls are disposed through the base class.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Runs after txtIPAddress passes validation, usually when focus leaves it. After loading
        /// "x:y", the box shows "x", which differs from the stored "x:y", so the first validation
        /// stores "x" and raises the event.
        /// </summary>
        private void txtIPAddress_Validated(object sender, EventArgs e)
        {
            //
            // Raise the change only when the IPAddress differs
            if (txtIPAddress.Text != m_strIPAddress)
            {
                m_strIPAddress = txtIPAddress.Text;

                OnIPAddressChanged(EventArgs.Empty);
            }
        }
        #endregion

		#region Designer
		/// <summary>
		/// Loads text, positions and sizes for each control from this class's resource file by
		/// control name, with "$this" naming the control itself. Layout stays suspended until every
		/// child has been added.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectUI));
            this.lblNotes = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.lblGCName = new System.Windows.Forms.Label();
            this.lblConfig = new System.Windows.Forms.Label();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.txtGCName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblNotes
            // 
            resources.ApplyResources(this.lblNotes, "lblNotes");
            this.lblNotes.Name = "lblNotes";
            // 
            // txtNotes
            // 
            resources.ApplyResources(this.txtNotes, "txtNotes");
            this.txtNotes.Name = "txtNotes";
            // 
            // lblIPAddress
            // 
            resources.ApplyResources(this.lblIPAddress, "lblIPAddress");
            this.lblIPAddress.Name = "lblIPAddress";
            // 
            // lblGCName
            // 
            resources.ApplyResources(this.lblGCName, "lblGCName");
            this.lblGCName.Name = "lblGCName";
            // 
            // lblConfig
            // 
            resources.ApplyResources(this.lblConfig, "lblConfig");
            this.lblConfig.Name = "lblConfig";
			// 
			// txtIPAddress
			// 
            resources.ApplyResources(this.txtIPAddress, "txtIPAddress");
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Validated += new System.EventHandler(this.txtIPAddress_Validated);
            // 
            // txtGCName
            // 
            resources.ApplyResources(this.txtGCName, "txtGCName");
            this.txtGCName.Name = "txtGCName";
            // 
            // ConnectUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtGCName);
            this.Controls.Add(this.txtIPAddress);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.lblGCName);
            this.Controls.Add(this.lblIPAddress);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.lblConfig);
            this.Name = "ConnectUI";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Components
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Label lblGCName;
        private System.Windows.Forms.Label lblConfig;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.TextBox txtGCName;
        #endregion
    }
}
