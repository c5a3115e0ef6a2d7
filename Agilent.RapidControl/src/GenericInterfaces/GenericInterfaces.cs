namespace Agilent.RapidControl.GenericInterfaces
{
	using System;
	using System.Runtime.InteropServices;
	using Agilent.RapidControl.InterfaceAccess;
	using Agilent.RapidControl.Types;

	[Guid("3EE3D2BD-2A15-4FDA-B136-85C4D6DA3008")]
	[ComVisible(true)]
	public enum EItemCheckState
	{
		Undefined = 0,
		Unchecked = 1,
		Checked = 2,
		CheckedImmutable = 3,
	}

	[Guid("08F74A21-5A22-4170-BF9B-D0441CE61C63")]
	[ComVisible(true)]
	public enum EUIMode
	{
		Unspecified = 0,
		Edit = 1,
		UIPanel = 2,
	}

	[ComVisible(false)]
	public delegate void CloseEventHandler();

	[ComVisible(false)]
	public delegate void ObjectChangedEventHandler();

	[Guid("DD702717-0CCB-4C74-9BD7-FA79927D4F2C")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCGenericIF
	{
		/// <summary>Hands the host's callbacks to the driver; called before GetAllItems</summary>
		void SetInterfaceAccessProvider(IRCInterfaceAccessProvider interfaceAccess);

		void SetConfigSettings(string xmlConfigSettings);

		void GetAllItems(out IRCGenericItemBase[] genericItems);

		void GetItem(string identifier, out IRCGenericItemBase genericItem);

		/// <summary>Raised for a driver request to the host</summary>
		event DriverRequestEventHandler DriverRequest;

		/// <summary>Raised to log an entry</summary>
		event LogEntryEventHandler LogEntry;
	}

	[Guid("C75C9C38-43AB-4A21-960F-DD7FB9F43358")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCGenericIFCommonControl : IRCGenericIFCommonControlEvents
	{
		void ReturnedRequestResponse(string xmlResponse);
	}

	[ComVisible(false)]
	public interface IRCGenericIFCommonControlEvents
	{
		/// <summary>Raised to send a direct control command to the device</summary>
		event DirectControlEventHandler DirectControl;

		/// <summary>Raised to send a request; the answer comes through ReturnedRequestResponse</summary>
		event RequestResponseEventHandler RequestResponse;
	}

	[Guid("1C75F414-3BA5-442D-BD00-AB9ACA32682E")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCGenericItemBase
	{
		string ID { get; }
		string Name { get; }
		string Description { get; }
		bool IsCheckStyleItem { get; }
		bool Enabled { get; }

		/// <summary>Raised when the item changed and is to be shown again</summary>
		event ObjectChangedEventHandler Changed;
	}

	[Guid("7D965C4E-E122-4AD8-91D0-C397E1C4DED7")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCGenericItem : IRCGenericItemBase
	{
		string Caption { get; }
	}

	[Guid("006787EB-7008-41A7-A2F2-3BA9FFD846D4")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCGenericItemAction : IRCGenericItemBase
	{
		void Execute();
	}

	[Guid("B5649ECB-F486-4BBF-910A-FCBA0776807D")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCGenericItemStatus : IRCGenericItemBase
	{
		EItemCheckState CheckState { get; }

		void SetDeviceStatus(string xmlStatus);
	}

	[Guid("8A93F92F-1198-44B5-82D4-57C3A70F1AB3")]
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IRCGenericItemUI : IRCGenericItem
	{
		EUIMode Mode { get; }

		/// <summary>Creates the control the host shows for the item</summary>
		IRCIFBase CreateControl();

		bool CanClose();

		/// <summary>Raised when the item's control asks to be closed</summary>
		event CloseEventHandler Close;
	}
}
