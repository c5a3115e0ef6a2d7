/*
 * Provides a menu action that lets the user extend a run in progress by a number of time units
 * entered in a dialog, and tracks whether that action is available. The host pushes status XML
 * through SetDeviceStatus. That method enables the item only while the instrument reports the Run
 * state, and raises Changed each time availability flips. Execute builds a continue-type request
 * from the entered value and hands it, as XML prefixed with '!', to the parent's OnDirectControl.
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
using Agilent.Analytical.Als.SamplingDiagram;


using System.Configuration.Install;

namespace Agilent.Analytical.GC7890.Driver
{
	public class ExtendRunItem : IRCGenericItemAction, IRCGenericItemStatus
	{
		protected IRCInterfaceAccessProvider m_appCallback = null;
		protected RCGenericIF	m_parent = null;
        /// <summary>
        /// Starts false, so the item stays disabled until a status showing a run arrives; only
        /// SetDeviceStatus writes it.
        /// </summary>
        private bool m_enabled = false;


		#region Item Initialzation / cleanup
		internal ExtendRunItem(IRCInterfaceAccessProvider interfaceAccess, RCGenericIF parent)
		{
			m_parent = parent;
			m_appCallback = interfaceAccess;
		}
		#endregion

		#region Implementation of IRCGenericItemAction
		/// <summary>
		/// Nothing is sent unless the dialog is confirmed with OK.
		/// </summary>
		public void Execute()
		{
			// get the value for the extended run
			Agilent.Analytical.UIShared.InputDialogBox.Item extItem = new Agilent.Analytical.UIShared.InputDialogBox.Item();
			extItem.Caption = Caption;
			// The single dialog field accepts values up to 30 and proposes 5 as its starting
			// value.
			extItem.MaxValue = 30;
			extItem.NumericValue = 5;
			extItem.Unit = Agilent.Analytical.UIShared.UnitsTypes.Time;

			Agilent.Analytical.UIShared.InputDialogBox.Item[] items
				= new Agilent.Analytical.UIShared.InputDialogBox.Item[1]{extItem};

			if (Agilent.Analytical.UIShared.InputDialogBox.DialogResults.OK
				== Agilent.Analytical.UIShared.InputDialogBox.GetValues(Description, i18N.ExtendPrompt, items))
			{
				// The entered value is appended to the command text, so accepting the default 5
				// sends a request whose text is "GC.ExtendRun 5"; the serialized request is then
				// prefixed with '!' before the parent receives it.
				string xml = '!' + Agilent.Analytical.GC7890.Utility.PutToXml(GCController.MakeRequestItem(
					ControlRequestItemType.ODDContinueCommand, "GC.ExtendRun " + Convert.ToString(extItem.NumericValue)));
				m_parent.OnDirectControl(xml);				
			}
		}

		public string Caption
		{
			get
			{
				return i18N.ExtendRun;
			}
		}

		public string ID
		{
			get 
			{
				return "ExtendRun";
			}
		}

		public string Name
		{
			get 
			{
				// Name is the caption followed by an ellipsis, matching that Execute opens a
				// dialog before anything is sent.
				return Caption + "...";
			}
		}

		public string Description
		{
			get
			{
				return i18N.ExtendTip;
			}
		}

		public bool Enabled
		{
            get
            {
                return m_enabled;
            }
		}

		public event Agilent.RapidControl.Types.DriverRequestEventHandler DriverRequest;

		#endregion

		#region IRCGenericItemStatus Members

		/// <summary>
		/// Each null check along the chain leaves the item disabled, so a status that yields no
		/// wrapper or lacks the nested status turns extending off.
		/// </summary>
		public void SetDeviceStatus(string xmlStatus)
		{
			EzspStatusExWrapper statusWrapper = Agilent.Analytical.GC7890.Utility.GetFromXml<EzspStatusExWrapper>(xmlStatus);
			bool enabled = false;
			if (statusWrapper != null
				&& statusWrapper.GcStatusEx != null
				&& statusWrapper.GcStatusEx.status != null
				&& statusWrapper.GcStatusEx.status.RunState == WS.RunStateEnum.Run)
			{
				enabled = true;
			}

			// Changed fires only when the enabled value actually flips, so repeated identical
			// status updates stay silent; the null check skips raising an event that has no
			// subscribers.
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
				return EItemCheckState.Unchecked;
			}
		}

		public bool IsCheckStyleItem
		{
			get
			{
				return false;
			}
		}

		public event ObjectChangedEventHandler Changed;

		#endregion

		#region IRCGenericIFCommonControl Members

		// Hmmm IRCGenericItemAction doesn't have anything to do request/response
		public void ReturnedRequestResponse(string xmlResponse)
		{
		}

		public event LogEntryEventHandler LogEntry;

		public event DirectControlEventHandler DirectControl;

		public event RequestResponseEventHandler RequestResponse;

		#endregion

	}
}
