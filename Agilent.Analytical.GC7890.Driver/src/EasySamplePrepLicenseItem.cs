/*
 * Menu action that implements IRCGenericItemAction directly instead of deriving from ActionItem.
 * It is always enabled, and executing it only shows an informational message box with an OK
 * button, using the missing-license text from the i18NEzsp resources. The constructor stores the
 * access provider and parent, but nothing else in the class reads them. None of the events is
 * raised anywhere in the class.
 */
using Agilent.RapidControl;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.InterfaceAccess;
using Agilent.Analytical.WS7890.Client;
using System.Windows.Forms;

namespace Agilent.Analytical.GC7890.Driver {
    public class EasySamplePrepLicenseItem : IRCGenericItemAction {
        private IRCInterfaceAccessProvider m_appCallback;
        private RCGenericIF m_parent;

        internal EasySamplePrepLicenseItem( IRCInterfaceAccessProvider appCallback, RCGenericIF parent ) {
            m_appCallback = appCallback;
            m_parent = parent;
        }

        public Agilent.RapidControl.GenericInterfaces.EItemCheckState CheckState {
            get { return EItemCheckState.Undefined; }
        }

        public void Execute() {
			// The call blocks until the user presses OK, and no request goes to the instrument.
			MessageBox.Show( i18NEzsp.NoEasySamplePrepLicense, i18NEzsp.EasySamplePrep_Caption,
							 MessageBoxButtons.OK, MessageBoxIcon.Information );
		}

        public string Description {
            get { return i18NEzsp.EasySamplePrep_Caption; }
        }

        /// <summary>
        /// Always true, unlike ActionItem.Enabled, so the message can be shown whether the
        /// instrument is offline, online or in a run.
        /// </summary>
        public bool Enabled {
            get { return true; }
        }

        #pragma warning disable 67
        public event ObjectChangedEventHandler Changed;
        #pragma warning restore 67

        public string ID {
            get { return "EasySamplePrep"; }
        }

        public bool IsCheckStyleItem {
            get { return false; }
        }

        public string Name {
            get { return i18NEzsp.EasySamplePrepMenuLabel; }
        }
        /// <summary>
        /// Execute never sends a request, so there is no response to process.
        /// </summary>
        public void ReturnedRequestResponse( string xmlResponse ) {
        }
        #pragma warning disable 67
        public event Agilent.RapidControl.Types.DriverRequestEventHandler DriverRequest;
        #pragma warning restore 67

        #pragma warning disable 67
        public event Agilent.RapidControl.Types.LogEntryEventHandler LogEntry;
        #pragma warning restore 67

        #pragma warning disable 67
        public event Agilent.RapidControl.Types.DirectControlEventHandler DirectControl;
        #pragma warning restore 67

        #pragma warning disable 67
        public event Agilent.RapidControl.Types.RequestResponseEventHandler RequestResponse;
        #pragma warning restore 67
    }
}
