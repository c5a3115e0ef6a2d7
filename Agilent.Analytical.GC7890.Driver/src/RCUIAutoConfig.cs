/*
 * A panel that collects how to reach an instrument (an IP address or a host name), a keyboard lock
 * choice and a manual prep-run flag, and serializes them to XML. GetAutoConfigInfo builds an
 * AutoConfigInfo, then calls GetConnectionInfo, which first runs ValidateAutoConfigInfo.
 * Validation trims both text boxes, chooses the radio option by which box is filled and pings the
 * chosen address. On failure it shows a message, and GetConnectionInfo then throws
 * InvalidOperationException. While ICFLicenseRequired is false the license input is hidden and
 * license checks are skipped.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using Agilent.RapidControl;
using Agilent.RapidControl.UI.AutoConfigInterfaces;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.Analytical.GC7890.Driver
{
    public partial class RCUIAutoConfig : UserControl, IRCUIAutoConfig
    { 
        protected Agilent.Analytical.UIShared.LicenseInput licenseInputICF;
        /// <summary>
        /// The constructor reads this once to decide whether the license input is hidden; changing
        /// it later does not show the input again.
        /// </summary>
        protected bool							ICFLicenseRequired = false;
		public RCUIAutoConfig()
		{
		//Debug time lock:    
		if (Agilent.Analytical.GC7890.Utility.GetMyConfigSetting<bool>("AnnounceCTors", false))
		    System.Windows.Forms.MessageBox.Show("Proc ID: " + Process.GetCurrentProcess().Id.ToString(), "RCUIAutoConfig");	
 			// Must run first, because the controls set below are created here.
 			InitializeComponent();
            optIPAddress.Checked = true;
            SetupKeyboardLock();
            chkManual.Checked = true;
            txtIPAddress.Focus();
            this.HelpRequested += new HelpEventHandler(RCUIAutoConfig_HelpRequested);

            // The license input stays visible only when the flag is true at construction.
            if (!ICFLicenseRequired)
            licenseInputICF.Visible = false;
        }

        void RCUIAutoConfig_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            this.ShowHelp();
            hlpevent.Handled = true;
        }

        #region Return AutoConfig Info
        /// <summary>
        /// Returns auto-configuration information
        /// </summary>
        /// <param name="xmlAutoConfigInfo">XML string containing auto-configuration information</param>
        public void GetAutoConfigInfo(out string xmlAutoConfigInfo)
        {
            xmlAutoConfigInfo = string.Empty;
            // The keyboard lock comes from the combo index, and the manual check box becomes
            // PrepRunOnManual.
            var autoConfigInfo = new AutoConfigInfo(GetSelectedKeyboardLock(),
                                                    chkManual.Checked);
            if (ICFLicenseRequired)
            {
                // When the license does not validate, ICFLicenseKey stays null, though
                // GetConnectionInfo below validates again and throws.
                if (licenseInputICF.ValidateLicense())
                    autoConfigInfo.ICFLicenseKey = licenseInputICF.License;
            }
            
            IRCConnectionInfo connInfo;
            // Throws InvalidOperationException when validation fails, so no XML is produced.
            GetConnectionInfo(out connInfo);

            // The cast holds because GetConnectionInfo always creates a ConnectionInfoHelper.
            autoConfigInfo.ConnectionInfo = (DataHelper.ConnectionInfoHelper)connInfo;
            xmlAutoConfigInfo = Utility.PutToXml(autoConfigInfo);
        }

        void SetupKeyboardLock()
        {
            cmbKeyboardLock.Items.Clear();
            cmbKeyboardLock.Items.Add(i18N.LockKeyboardDuringRun);
            cmbKeyboardLock.Items.Add(i18N.AlwaysLockKeyboard);
            cmbKeyboardLock.Items.Add(i18N.NeverLockKeyboard);
            // Item order must match the index cases in GetSelectedKeyboardLock.
            cmbKeyboardLock.SelectedIndex = 0;
        }

        WS7890.Client.KeyboardLockOptions GetSelectedKeyboardLock()
        {
            var ret = WS7890.Client.KeyboardLockOptions.DURING_RUNS;
            // An index of -1, meaning no selection, falls to the default and gives DURING_RUNS.
            switch (cmbKeyboardLock.SelectedIndex)
            {
                case 0:
                    ret = WS7890.Client.KeyboardLockOptions.DURING_RUNS;
                    break;
                case 1:
                    ret = WS7890.Client.KeyboardLockOptions.ALWAYS;
                    break;
                case 2:
                    ret = WS7890.Client.KeyboardLockOptions.NEVER;
                    break;
                default:
                    ret = WS7890.Client.KeyboardLockOptions.DURING_RUNS;
                    break;
            }
            return ret;
        }
        #endregion

        #region Return configuration information
        /// <summary>
        /// Allows client code to get configuration data (Port, Address, FwInterface)
        /// </summary>
        /// <param name="connectionInfo">IRCConnectionInfo structure with properties Port, Address and FwInterface assinged to driver config pane.</param>
        public void GetConnectionInfo(out IRCConnectionInfo connectionInfo)
        {
            // Validation may also switch the radio option and trim the text boxes, so the branch
            // below reads their updated state.
            if (!ValidateAutoConfigInfo())
                throw new InvalidOperationException("Connection Information is not valid.");
            connectionInfo = new DataHelper.ConnectionInfoHelper();

            // The Type string tells how Address is read: "TCPIP" with the IP box text, otherwise
            // "HostName" with the host box text.
            if (optIPAddress.Checked)
            {
                connectionInfo.Type = "TCPIP";
                connectionInfo.Address = txtIPAddress.Text;
            }
            else
            {
                connectionInfo.Type = "HostName";
                connectionInfo.Address = txtHostName.Text;
            }

            connectionInfo.SharedPort = false; 
            connectionInfo.Details = "none";
        }
        #endregion

        #region ShowHelp

        public void ShowHelp()
        {
            Agilent.Analytical.GC7890.HelpInfo.ShowDriverHelp("Configuration/online/InstAutoConfig.htm");
        }
        #endregion

        #region IO Verification
        /// <summary>
        /// Allows UI control to veirfy if a connection can be establised with the supplied connection information.
        /// </summary>
        public bool ValidateAutoConfigInfo()
        {
            if (ICFLicenseRequired)
            {
                bool validLicense = licenseInputICF.ValidateLicense();
                if (!validLicense)
                    return false;
            }
            
            // Trimmed values are written back into the boxes, so later reads and the user both see
            // them.
            txtIPAddress.Text = txtIPAddress.Text.Trim();
            txtHostName.Text = txtHostName.Text.Trim();
            
            // With only the host box filled, the host option is chosen; with both filled, the
            // current choice stays; with both empty, the host option is chosen and the empty
            // address leads to the message.
            if (string.IsNullOrEmpty(txtIPAddress.Text))
                optHostName.Checked = true;
            else if (string.IsNullOrEmpty(txtHostName.Text))
                optIPAddress.Checked = true;

            string hostAddress = optIPAddress.Checked ? txtIPAddress.Text : txtHostName.Text;

            if (!string.IsNullOrEmpty(hostAddress))
            {
                if (Pingable(hostAddress))
                    return true;
            }
            
            // Reached when the address is empty or the ping fails; the message shows the address
            // tried.
            MessageBox.Show(string.Format(i18N.GetHostEntryArgExcept, hostAddress));
            return false;
        }

        public bool Pingable(string hostAddress)
        {
            try
            {
                byte[] buffer = Encoding.ASCII.GetBytes("7890");
                // Time to live of 64, with fragmentation not allowed; the send below waits up to
                // 12000 milliseconds for a reply.
                PingOptions po = new PingOptions(64, true);

                using (Ping ping = new Ping())
                {
                    PingReply pr = ping.Send(hostAddress, 12000, buffer, po);
                    if (pr.Status == IPStatus.Success)
                        return true;
                }
            }
            catch (PingException)
            {
            }
            // Any status other than Success, or a PingException, gives false.
            return false;
        }
        #endregion IO Verification

        /// <summary>
        /// Payload that GetAutoConfigInfo serializes; the parameterless constructor leaves
        /// ConnectionInfo null, while the two-argument one starts it as an empty helper.
        /// </summary>
        public class AutoConfigInfo
        {
            public AutoConfigInfo()
            {
            }

            public AutoConfigInfo(WS7890.Client.KeyboardLockOptions keyboardLock, bool prepRunOnManual)
            {
                this.KeyboardLock = keyboardLock;
                this.PrepRunOnManual = prepRunOnManual;
                ConnectionInfo = new DataHelper.ConnectionInfoHelper();
            }
            
            public bool PrepRunOnManual { get; set; }
            
            public WS7890.Client.KeyboardLockOptions KeyboardLock { get; set; }
            
            public string ICFLicenseKey { get; set; }
            
            public DataHelper.ConnectionInfoHelper ConnectionInfo { get; set; }
        }
    }
}
