using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.InterfaceAccess;
using Agilent.RapidControl.Types;
using Agilent.Analytical.GC7890;

namespace Agilent.Analytical.GC7890.Driver {

    /// <summary>
    /// Base class for specific drivers action item implementations
    /// As a minimum each implementation has to implement these members:
    ///   Execute()      : Behavior of the action item when being activated
    ///   Caption        : Caption of the item displayed in toolbars or menus
    ///   ID             : ID to reference the action item; must be unique within the driver
    ///   Name           : Name of the item
    ///   Description    : Description of the item
    /// </summary>
    public abstract class ActionItem : IRCGenericItemAction {
        protected IRCInterfaceAccessProvider m_appCallback;
        protected RCGenericIF m_parent;

        /// <summary>
        /// The parameterless constructor leaves m_appCallback and m_parent null, so derived code
        /// must not rely on them in that case.
        /// </summary>
        protected ActionItem() {
        }
        internal ActionItem( IRCInterfaceAccessProvider interfaceAccess, RCGenericIF parent ) {
            m_appCallback = interfaceAccess;
            m_parent = parent;
        }

        public virtual EUIMode Mode {
            get { return EUIMode.Unspecified; }
        }

        public virtual bool CanClose() {
            return true;
        }
        public virtual event CloseEventHandler Close;

        public virtual EItemCheckState CheckState {
            get { return EItemCheckState.Undefined; }
        }

        public virtual event ObjectChangedEventHandler Changed;

        #region Abstract Members

        /// <summary>
        /// Executes the Action of the Action Item.
        /// </summary>
        public abstract void Execute();

        /// <summary>
        /// Caption of the item displayed in toolbars or menus
        /// </summary>
        public abstract string Caption  { get; }
        public abstract string ID       { get; }
        public abstract string Name     { get; }
        public abstract string Description { get; }

        #endregion

        public virtual bool IsCheckStyleItem {
            get { return false; }
        }

        /// <summary>Returns true if instrument is online and not in run</summary>
        public virtual bool Enabled {
            get { return RCGenericIF.OnDriverRequestBoolean(DriverRequest, QueryIds.QIOnlineDevice) &&
                         !RCGenericIF.OnDriverRequestBoolean(DriverRequest, QueryIds.QIInRun); }
        }
        public virtual void ReturnedRequestResponse( string xmlResponse ) {
        }
        public virtual event DirectControlEventHandler DirectControl;
        public virtual event RequestResponseEventHandler RequestResponse;
        public virtual event DriverRequestEventHandler DriverRequest;
        public virtual event LogEntryEventHandler LogEntry;
    }
}
