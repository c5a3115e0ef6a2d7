/*
 * Provides a menu action that wakes the instrument, the counterpart of the sleep action.
 * SetDeviceStatus enables it when the instrument mode is Ready, SleepTimeOut or Sleeping, without
 * looking at the run state. It raises Changed whenever availability flips. Execute sends a wake
 * request with no arguments, serialized to XML and prefixed with '!', through the parent's
 * OnDirectControl.
 */
using System;
using System.Windows.Forms;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.Types;
using Agilent.RapidControl;
using Agilent.RapidControl.InterfaceAccess;
using System.IO.Compression;
using WS = Agilent.Analytical.WS7890.Client;

using Agilent.Analytical.UIShared;


using System.Configuration.Install;
using Agilent.Analytical.Als.SamplingDiagram;

namespace Agilent.Analytical.GC7890.Driver
{
	public class WakeItem : IRCGenericItemAction, IRCGenericItemStatus
	{
		/// <summary>
		/// Starts false and is written only by SetDeviceStatus, so the item stays disabled until a
		/// status in one of the accepted modes arrives.
		/// </summary>
		private bool m_enabled = false;
		protected IRCInterfaceAccessProvider m_appCallback = null;
		protected RCGenericIF	m_parent = null;

		#region Item Initialzation / cleanup
        internal WakeItem(IRCInterfaceAccessProvider interfaceAccess, RCGenericIF parent)
		{
			m_appCallback = interfaceAccess;
			m_parent = parent;
		}
		#endregion

		#region Implementation of IRCGenericItemAction
		/// <summary>
		/// Unlike the extend action, no input is gathered; the request carries only its type.
		/// </summary>
		public void Execute()
		{
			string xml = '!' + Agilent.Analytical.GC7890.Utility.PutToXml(GCController.MakeRequestItem(
				ControlRequestItemType.WakeCmd));
			m_parent.OnDirectControl(xml);
		}

		public string Caption
		{
			get
			{
                return i18N.WakeCaption;
			}
		}

		public string ID
		{
			get 
			{
				// must match ODD
				return "GC.WAKE";
			}
		}

		public string Name
		{
			get 
			{
				return i18N.WakeName;
			}
		}

		public string Description
		{
			get
			{
                return i18N.WakeDescription;
			}
		}

        public bool Enabled
        {
            get
            {
                return m_enabled;
            }
        }

        #endregion

        #region IRCGenericItemStatus Members

        /// <summary>
        /// Any missing level in the status chain, including InstrumentMode, leaves enabled false.
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            EzspStatusExWrapper status = Agilent.Analytical.GC7890.Utility.GetFromXml<EzspStatusExWrapper>(xmlStatus);
            bool enabled = false;
            if (status != null
                && status.GcStatusEx != null
                && status.GcStatusEx.status != null
                && status.GcStatusEx.status.InstrumentMode != null)
            {
                // Normal mode is not in this list, so while the instrument is in Normal mode, the
                // state in which SleepItem can become available, wake shows as disabled.
                if (status.GcStatusEx.status.InstrumentMode.InstrumentMode == WS.InstrumentModeType.Ready
                    || status.GcStatusEx.status.InstrumentMode.InstrumentMode == WS.InstrumentModeType.SleepTimeOut
                    || status.GcStatusEx.status.InstrumentMode.InstrumentMode == WS.InstrumentModeType.Sleeping)
                {
                    enabled = true;
                }
            }

            // Changed is raised only on a transition. For example, going from Sleeping to Normal
            // turns the item off once, and later Normal statuses raise nothing. The null check
            // avoids invoking an event with no handlers.
            if (enabled != m_enabled)
            {
                m_enabled = enabled;
                if (Changed != null)
                {
                    Changed();
                }
            }
        }

		public EItemCheckState CheckState
		{
			get
			{
				return EItemCheckState.Checked;
			}
		}

		public bool IsCheckStyleItem
		{
			get
			{
				return false;
			}
		}

		#endregion

		#region IRCGenericIFCommonControl Members

        public event ObjectChangedEventHandler Changed;

		// Hmmm IRCGenericItemAction doesn't have anything to do request/response
		public void ReturnedRequestResponse(string xmlResponse)
		{
		}

		public event DriverRequestEventHandler DriverRequest;

		public event LogEntryEventHandler LogEntry;

		public event DirectControlEventHandler DirectControl;

		public event RequestResponseEventHandler RequestResponse;

		#endregion
	}
}
