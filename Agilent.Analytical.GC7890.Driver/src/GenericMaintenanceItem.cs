/*
 * Adapts a maintenance panel to the host's generic item interface. CreateControl builds the panel,
 * subscribes to its request and direct-control events, and hands it any configuration XML stored
 * earlier. Each panel request goes out through RequestResponse, and the calling thread blocks on a
 * ManualResetEvent until ReturnedRequestResponse passes the reply to the panel and sets the event.
 * Settings and status reach the panel only after it exists, while the configuration string is kept
 * so a later CreateControl can still apply it.
 */
using System;
using Agilent.RapidControl;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.Types;

namespace Agilent.Analytical.GC7890.Driver
{
	internal class GenericMaintenanceItem : IRCGenericItemUI
	{
		MaintenanceUI m_MaintenanceForm;
		/// <summary>
		/// Signaled while no request is outstanding; OnRequestResponse resets it and
		/// ReturnedRequestResponse sets it again.
		/// </summary>
		System.Threading.ManualResetEvent m_SynchronusRequestResponse;
		string m_xmlConfigSettings;
		WS7890.Client.GCContextualMethod m_gcConfig;

		#region IRCGenericItemUI Members

		public event CloseEventHandler Close;
		public event ObjectChangedEventHandler Changed;

		public bool IsCheckStyleItem { get { return true; } }

		public string Description { get { return string.Empty; } }

		public string ID { get { return "MaintenanceID"; } }

		public bool Enabled { get { return true; } }
		public string Name { get { return Caption; } }

		internal void SetConfigSettings(string xmlConfigSettings)
		{
			// A null or empty string is ignored, so previously stored settings stay in place.
			if (string.IsNullOrEmpty(xmlConfigSettings))
				return;
			m_xmlConfigSettings = xmlConfigSettings;
			m_gcConfig = Utility.GetFromXml<WS7890.Client.GCContextualMethod>(xmlConfigSettings);

			// Before CreateControl has run there is no panel, so the settings are only stored here
			// and applied when the panel is built.
			if (m_MaintenanceForm != null)
				m_MaintenanceForm.SetConfigSettings(m_xmlConfigSettings);
				
		}
		#endregion

		#region IRCGenericItem Members
	
		public string Caption { get { return i18N.EMF_Screen_Caption; } }

		public EUIMode Mode { get { return EUIMode.UIPanel; } }

		public bool CanClose()
		{
			return true;
		}

		public IRCIFBase CreateControl()
		{
			m_MaintenanceForm = new MaintenanceUI();
			// Created signaled, so nothing waits before the first request is sent.
			m_SynchronusRequestResponse = new System.Threading.ManualResetEvent(true);
			m_MaintenanceForm.RequestResponse += OnRequestResponse;
			m_MaintenanceForm.DirectControl += OnDirectControl;
			// May pass null when SetConfigSettings has not yet been called with non-empty
			// settings.
			m_MaintenanceForm.SetConfigSettings(m_xmlConfigSettings);

			CreateAndShowUI();

			return m_MaintenanceForm;
		}

		void CreateAndShowUI()
		{
			if (m_MaintenanceForm != null)
			{
				m_MaintenanceForm.CreateNewControl();
			}
		}
		#endregion

		#region IRCGenericItemBase Members
		[CLSCompliant(false)]
		public event DriverRequestEventHandler DriverRequest;

		[CLSCompliant(false)]
		public event LogEntryEventHandler LogEntry;

		public void ReturnedRequestResponse(string xmlResponse)
		{
			if (m_MaintenanceForm != null)
			{
				m_MaintenanceForm.ReturnedRequestResponse(xmlResponse);
				// Set only after the panel has handled the reply, which releases the thread
				// blocked in OnRequestResponse.
				m_SynchronusRequestResponse.Set();
			}
		}

		#endregion

		#region IRCGenericIFCommonControlEvents Members
		[CLSCompliant(false)]
		public event DirectControlEventHandler DirectControl;
		[CLSCompliant(false)]
		public event RequestResponseEventHandler RequestResponse;

		public void OnRequestResponse(string xmlRequest)
		{
			if (RequestResponse != null)
			{
				// Reset before raising the event, so a Set from an earlier reply cannot release
				// this wait early; WaitOne has no timeout. With no subscriber the request is
				// dropped and nothing waits.
				m_SynchronusRequestResponse.Reset();
				RequestResponse(xmlRequest);
				m_SynchronusRequestResponse.WaitOne();
			}
		}

		public void OnDirectControl(string xmlRequest)
		{
			if (DirectControl != null)
			{
				// Unlike requests, direct control is raised without waiting for any reply.
				DirectControl(xmlRequest);
			}
		}

		#endregion

		#region IRCGenericItemStatus Members

		public void SetDeviceStatus(string xmlStatus)
		{
			if (m_MaintenanceForm != null)
				m_MaintenanceForm.SetDeviceStatus(xmlStatus);
		}

		#endregion

	}
}
