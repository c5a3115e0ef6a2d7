/*
 * Describes an enabled, checked item whose control is a GCInstrumentDiagram built from the access
 * provider, contextual method and online flag captured by the constructor. Every property returns
 * a fixed value, and Caption, Name and Description all return the same localized text.
 */
using Agilent.RapidControl.InterfaceAccess;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl;
using Agilent.Analytical.WS7890.Client;
namespace Agilent.Analytical.GC7890.Driver
{
	public class GCInstrumentDiagramItem : IRCGenericItemUI
	{
		private IRCInterfaceAccessProvider m_appCallback;
		private GCContextualMethod m_config;
		private bool m_isOnline = false;
		
		internal GCInstrumentDiagramItem(IRCInterfaceAccessProvider appCallback, GCContextualMethod config, bool isOnline)
		{
			this.m_appCallback = appCallback;
			this.m_config = config;
			this.m_isOnline = isOnline;
		}

		#region IRCGenericItemUI Members

		public EUIMode Mode
		{
			get { return EUIMode.Edit; }
		}

		/// <summary>
		/// Builds a new diagram on each call, passing the three values stored by the constructor.
		/// </summary>
		public Agilent.RapidControl.IRCIFBase CreateControl()
		{
			return new GCInstrumentDiagram(m_appCallback , m_config, m_isOnline);
		}

		public bool CanClose()
		{
			return true;
		}

		public event CloseEventHandler Close;

		#endregion

		#region IRCGenericItem Members

		public string Caption
		{
			get { return i18N.GC_Inst_Dgm; }
		}

		public EItemCheckState CheckState
		{
			get { return EItemCheckState.CheckedImmutable; }
		}

		public event ObjectChangedEventHandler Changed;

		#endregion

		#region IRCGenericItemBase Members

		public string ID
		{
			// A literal identifier, unlike the localized caption, so it does not change with the
			// UI culture.
			get { return "InstrumentDiagram"; }
		}

		public string Name
		{
			get { return i18N.GC_Inst_Dgm; }
		}

		public string Description
		{
			get { return i18N.GC_Inst_Dgm; }
		}

		public bool IsCheckStyleItem
		{
			get { return true; }
		}

		public bool Enabled
		{
			get { return true; }
		}

		#endregion
	}
}
