/*
 * Provides a menu action that puts the instrument to sleep, enabled only when its status shows
 * Normal mode with no run in progress. SetDeviceStatus reads the status XML pushed by the host,
 * recomputes availability and raises Changed whenever it flips. Execute sends a sleep request with
 * no arguments, serialized to XML and prefixed with '!', through the parent's OnDirectControl. No
 * dialog or response handling is involved.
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
	public class SleepItem : IRCGenericItemAction, IRCGenericItemStatus
	{
		/// <summary>
		/// Starts false, so the action is unavailable until a qualifying status arrives; only
		/// SetDeviceStatus changes it.
		/// </summary>
		private bool m_enabled = false;
		protected IRCInterfaceAccessProvider m_appCallback = null;
		protected RCGenericIF	m_parent = null;

		#region Item Initialzation / cleanup
        internal SleepItem(IRCInterfaceAccessProvider interfaceAccess, RCGenericIF parent)
		{
			m_appCallback = interfaceAccess;
			m_parent = parent;
		}
		#endregion

		#region Implementation of IRCGenericItemAction
		/// <summary>
		/// Sends the sleep request unconditionally; Enabled is not consulted here.
		/// </summary>
		public void Execute()
		{
			string xml = '!' + Agilent.Analytical.GC7890.Utility.PutToXml(GCController.MakeRequestItem(
				ControlRequestItemType.SleepCmd));
			m_parent.OnDirectControl(xml);
		}

		public string Caption
		{
			get
			{
				return i18N.SleepCaption;
			}
		}

		public string ID
		{
			get 
			{
				// must match ODD
				return "GC.SLEEP";
			}
		}

		public string Name
		{
			get 
			{
				return i18N.SleepName;
			}
		}

		public string Description
		{
			get
			{
				return i18N.SleepDescription;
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
        /// Both conditions must hold: mode Normal and run state Idle. A running instrument, any
        /// other mode, or a missing wrapper, status or InstrumentMode keeps the item disabled.
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            EzspStatusExWrapper status = Agilent.Analytical.GC7890.Utility.GetFromXml<EzspStatusExWrapper>(xmlStatus);
            bool enabled = false;
            if (status != null
                && status.GcStatusEx != null
                && status.GcStatusEx.status != null
                && status.GcStatusEx.status.InstrumentMode != null
                && status.GcStatusEx.status.InstrumentMode.InstrumentMode == WS.InstrumentModeType.Normal
                && status.GcStatusEx.status.RunState == WS.RunStateEnum.Idle)
            {
                enabled = true;
            }

            // Raising Changed only on a transition keeps repeated identical updates quiet; the
            // null test skips raising when nobody has subscribed.
            if (enabled != m_enabled)
            {
                m_enabled = enabled;
                if (Changed != null)
                {
                    Changed();
                }
            }
        }

		/// <summary>
		/// Reports Checked even though IsCheckStyleItem is false; WakeItem returns the same pair.
		/// </summary>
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
