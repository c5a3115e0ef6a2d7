/*
 * Menu action that asks which of two column compensation runs to start and sends the choice to the
 * instrument as a generic request through the parent interface. It is enabled only while the
 * instrument is online and not in a run.
 */
using System;
using Agilent.RapidControl.InterfaceAccess;
using Agilent.RapidControl.Types;
using Agilent.RapidControl;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.GC7890.Driver {
    public class ColumnCompItem : ActionItem {
        internal ColumnCompItem( IRCInterfaceAccessProvider interfaceAccess, RCGenericIF parent )
            : base( interfaceAccess, parent ) { }

        public override void Execute() {
            string compNo;
            // The result is the index of the pressed button. Index 0 or 1 picks the run, so index
            // 1 gives the request text "GC.ColumnComp2". Cancel and any other result return
            // without sending anything.
            switch ( DialogBox.Show( i18N.CC_Ask, i18N.CC_Title, new string[] { i18N.CC_Comp1, i18N.CC_Comp2, u18N.CANCEL }, 2 ) ) {
            case 0: compNo = "1"; break;
            case 1: compNo = "2"; break;
            default: return;
            }
            m_parent.OnRequestResponse( GCController.MakeRequestItem( ControlRequestItemType.rqGeneric, "GC.ColumnComp" + compNo ) );
        }

        public override string Caption  { get { return i18N.CC_Title; } }
        public override string ID       { get { return "ColCompRun"; } }
        public override string Name     { get { return i18N.CC_Title + "..."; } }
        public override string Description { get { return i18N.CC_Ask; } }

        /// <summary>
        /// Subscriptions go into this class's own DriverRequest event declared below, not the base
        /// class field. This override therefore queries the handlers that are actually subscribed.
        /// </summary>
        public override bool Enabled {
            get { return RCGenericIF.OnDriverRequestBoolean( DriverRequest, QueryIds.QIOnlineDevice ) &&
                         !RCGenericIF.OnDriverRequestBoolean( DriverRequest, QueryIds.QIInRun ); }
        }
#pragma warning disable 419
        public override event DriverRequestEventHandler DriverRequest;
#pragma warning restore 419
    }
}
