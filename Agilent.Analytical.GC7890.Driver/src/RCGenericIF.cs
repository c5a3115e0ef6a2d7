using System;
using System.Collections.Generic;
using Agilent.RapidControl;
using Agilent.RapidControl.Types;
using Agilent.RapidControl.InterfaceAccess;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.Analytical.GC7890;
using Agilent.Analytical.GC7890.Driver;
using Agilent.Analytical.WS7890.Client;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms.Design;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Configuration;
using System.Xml.Serialization;
using Agilent.Analytical.GC7890.Driver.EMFNameSpace;
using Agilent.Analytical.AutomationEngine.SamplePrep;
namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Implements the IRCGenericIF Generic Instrument Interface Specification. Provides Devices,
    /// Controls, Values and Actions to be managed and manipulated by the RapidControl framework.
    /// </summary>
    public class RCGenericIF : IRCGenericIF, IRCGenericIFCommonControl
    {
#region Local Fields

        string m_TetraPath = string.Empty;
        String m_xmlConfigSettings = string.Empty;
        List< IRCGenericItemBase > m_genericItems = null;
        GCContextualMethod m_gcConfig = null;
        TetraItem m_Tetra = null;
        GenericMaintenanceItem m_Maintenance_Screen = null;
#endregion
        /// <summary>
        /// Gets all of the generic IRCGenericItemBase items.
        /// </summary>
        /// <param name="genericItems">The collection of items.</param>
        public void GetAllItems( out IRCGenericItemBase[] genericItems ) 
        {
            // The item list is built once, on the first call, and reused afterwards; online state,
            // config and licence are read only at that moment, so later changes do not add or
            // remove items.
            if ( null == m_genericItems )
            {
                m_genericItems = new List<IRCGenericItemBase>( 4 );
                // Online state comes from the DriverRequest subscriber; with no subscriber it
                // reads as false, and every online-only item below is left out.
                bool online = OnDriverRequestBoolean(QueryIds.QIOnlineInstance);
                if (this.isGCInstrumentDiagramItemSupported())
                {
                    // m_gcConfig may still be null here when SetConfigSettings has not yet been
                    // called with a non-empty string.
                    m_genericItems.Add(new GCInstrumentDiagramItem(m_appCallback, m_gcConfig, online));
                }

                //Column Config
                if (isColumnCompItemSupported())
                {
                    if (online)
                    {
                        m_genericItems.Add(new ColumnCompItem(m_appCallback, this));
                    }
                }

                // A non-empty FakeEMFFile app setting enables the sleep, wake and maintenance
                // items even when the configuration is not a 7890B.
                String strFakeEMF = System.Configuration.ConfigurationManager.AppSettings["FakeEMFFile"];

                if (Utility.Is7890B(m_gcConfig) || !string.IsNullOrEmpty(strFakeEMF))
                {
                    if (online)
                    {
                        m_genericItems.Add(new SleepItem(m_appCallback, this));
                        m_genericItems.Add(new WakeItem(m_appCallback, this));
                        // The maintenance item is kept in a field so that instrument responses and
                        // later configuration changes can be routed to it.
                        m_Maintenance_Screen = new GenericMaintenanceItem();
                        ((m_Maintenance_Screen as GenericMaintenanceItem)).SetConfigSettings(m_xmlConfigSettings);
                        m_genericItems.Add(m_Maintenance_Screen);
                    }
                }
                String hideExtendRunMenu = Utility.GetConfigSetting<string>("HideExtendRunMenuItem", string.Empty);
                // The menu item is hidden only for the exact lowercase values "yes" or "true";
                // "Yes" or "TRUE" still show it. Because && binds tighter than ||, this reads as
                // empty, or neither "yes" nor "true".
                if (string.IsNullOrEmpty(hideExtendRunMenu) || (!hideExtendRunMenu.Equals("yes"))
                    && (!hideExtendRunMenu.Equals("true")))
                {
                    if (online)
                    {
                        m_genericItems.Add(new ExtendRunItem(m_appCallback, this));
                    }
                }

                // A missing key or value yields the "" default, which leaves the parts finder out;
                // only SecurityException is caught, so other registry errors escape GetAllItems.
                try
                {
                    m_TetraPath =
                    (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Agilent\PartsFinder",
                    "Path", "");
                }
                catch (System.Security.SecurityException)
                {
                    //Swallow security exceptions
                }
                //Parts Finder is installed
                if (!string.IsNullOrEmpty(m_TetraPath))
                {
                    m_Tetra = new TetraItem(m_appCallback, this);
                    // OnlineSession and InstrumentConfiguration are set before the item is added;
                    // SetConfigSettings refreshes the configuration later through m_Tetra.
                    m_Tetra.OnlineSession = online ? true : false;
                    m_Tetra.InstrumentConfiguration = m_gcConfig;
                    m_genericItems.Add(m_Tetra);
                }
                
                // EzSP Integration
                InitializeEasySamplePrep();

                
                // InitializeEasySamplePrep runs first because a subclass may write the licence key
                // that is read just below.
                if (EasySamplePrepLicenseInfo.IsEasySamplePrepInstalled)
                {
                    // The key is read across instances through the RequestDriverData event; it may
                    // be null when nothing is stored or nobody subscribes.
                    string licinfo = ReadEasySamplePrepLicenseKey();
                    if (EasySamplePrepLicenseInfo.IsValidEasySamplePrepLicense(licinfo))
                    {
                        IRCGenericItemUI item =
                            EzspUtility.CreateResourceLayoutControlItem(m_appCallback, online);
                        IRCDriverDataEventsIF driverdataIF = item as IRCDriverDataEventsIF;
                        if (driverdataIF != null)
                        {
                            // The item reads and stores its own data through this driver's storage
                            // events, so it shares whatever subscribers the framework has
                            // attached.
                            driverdataIF.RequestDriverData += OnRequestDriverData;
                            driverdataIF.UnlockDriverData += OnUnlockDriverData;
                            driverdataIF.StoreDriverData += OnStoreDriverData;
                        }
                        m_genericItems.Add(item);
                        // Either extra resource item may fail or be null without blocking the
                        // other or the items already added.
                        try
                        {
                            IRCGenericItem resetResource = GetResetResourcesItem(online);
                            if (resetResource != null)
                            {
                                m_genericItems.Add(resetResource);
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            IRCGenericItem resourceLibrary = GetResourceLibraryItem(online);
                            if (resourceLibrary != null)
                            {
                                m_genericItems.Add(resourceLibrary);
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Without a valid licence only the licence item is offered, so the key can
                        // be entered.
                        m_genericItems.Add(new EasySamplePrepLicenseItem(m_appCallback, this));
                    }
                }
            }

            // A new array is returned on each call, while the items themselves are shared.
            genericItems = m_genericItems.ToArray();
        }

        /// <summary>
        /// Gets the reset resource.
        /// </summary>
        /// <param name="isOnline">if set to <c>true</c> [is online].</param>
        /// <returns></returns>
        protected virtual IRCGenericItem GetResetResourcesItem(bool isOnline)
        {
            // Any failure while creating the item is swallowed and reported as null, so callers
            // must treat null as "not available".
            try
            {
                IRCGenericItemUI item =
                    EzspClassFactory.CreateResetResourcesControlItem(m_appCallback, isOnline);
                if (item != null)
                {
                    IRCDriverDataEventsIF driverdataIF = item as IRCDriverDataEventsIF;
                    if (driverdataIF != null)
                    {
                        driverdataIF.RequestDriverData += OnRequestDriverData;
                        driverdataIF.UnlockDriverData += OnUnlockDriverData;
                        driverdataIF.StoreDriverData += OnStoreDriverData;
                    }
               
                }

                return item;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the resource library item.
        /// </summary>
        /// <param name="isOnline">if set to <c>true</c> [is online].</param>
        /// <returns></returns>
        protected virtual IRCGenericItem GetResourceLibraryItem(bool isOnline)
        {
            // Same contract as GetResetResourcesItem: any exception gives null.
            try
            {
                IRCGenericItemUI item =
                    EzspClassFactory.CreateResourceLibraryControlItem(m_appCallback, isOnline);
                if (item != null)
                {
                    IRCDriverDataEventsIF driverdataIF = item as IRCDriverDataEventsIF;
                    if (driverdataIF != null)
                    {
                        driverdataIF.RequestDriverData += OnRequestDriverData;
                        driverdataIF.UnlockDriverData += OnUnlockDriverData;
                        driverdataIF.StoreDriverData += OnStoreDriverData;
                    }

                }

                return item;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Gets the specified item.
        /// </summary>
        /// <param name="identifier">The item's identifier.</param>
        /// <param name="genericItem">The contained item, or null if not found.</param>
        public void GetItem( string identifier, out IRCGenericItemBase genericItem ) 
        {
            genericItem = null;

            // Only valid after GetAllItems has run; before that m_genericItems is null and the
            // loop throws. An item that is not an IRCGenericItem makes the cast null, and reading
            // ID then throws.
            foreach ( IRCGenericItemBase i in m_genericItems )
            {
                IRCGenericItem item = i as IRCGenericItem;
                if ( item.ID == identifier ) 
                {
                    genericItem = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Sets the configuration settings.
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void SetConfigSettings(String xmlConfigSettings)
        {
            // An empty string is ignored, so the previous settings stay in force.
            if (String.IsNullOrEmpty(xmlConfigSettings))
                return;
            m_xmlConfigSettings = xmlConfigSettings;
            m_gcConfig = Utility.GetFromXml<GCContextualMethod>(xmlConfigSettings);
            // Already created items are refreshed here, because GetAllItems builds them only once.
            if (m_Maintenance_Screen != null)
            {
                (m_Maintenance_Screen as GenericMaintenanceItem).SetConfigSettings(m_xmlConfigSettings);
            }
            if (m_Tetra != null)
            {
                m_Tetra.InstrumentConfiguration = m_gcConfig;
            }
        }

        /// <summary>
        /// Reads the Easy SamplePrep license key from the driver data storage.
        /// </summary>
        /// <returns></returns>
        private string ReadEasySamplePrepLicenseKey()
        {
            return ReadValueFromDriverDataStorage(EasySamplePrepLicenseInfo.EasySamplePrepLicense);
        }

        /// <summary>
        /// Reads a value from the driver data storage.
        /// </summary>
        /// <param name="key"></param>
        /// <returns>The stored value, or null if none.</returns>
        private string ReadValueFromDriverDataStorage(string key)
        {
            IRCDriverData driverData = new DriverDataHelper();
            // The scope is across instances, so every instance of this driver sees the same value;
            // the mode is the enum's default value.
            IRCDriverDataOptions options = new DriverDataOptionsHelper(default(EDriverDataMode), EDriverDataScope.Global);
            int cookie = -1;

            // No store or unlock follows; the value is only read.
            OnRequestDriverData(key, options, ref driverData, ref cookie);

            return driverData.DriverData;
        }

        /// <summary>
        /// Subclasses return false to leave out column compensation.
        /// </summary>
        protected virtual bool isColumnCompItemSupported()
        {
            return true;
        }

        /// <summary>
        /// The diagram is hidden only by the exact values "yes" or "true"; subclasses can override
        /// this.
        /// </summary>
        protected virtual bool isGCInstrumentDiagramItemSupported()
        {
            String hideIItem = Utility.GetConfigSetting<String>("HideInstDiagram", string.Empty);
            if (string.IsNullOrEmpty(hideIItem) || (!hideIItem.Equals("yes")) && (!hideIItem.Equals("true")))
                return true;
            return false;
        }

        /// <summary>
        /// Hook that runs before the sample-prep licence check; empty in the base class.
        /// </summary>
        protected virtual void InitializeEasySamplePrep()
        {
        }

        /// <summary>
        /// Conveys (opaque) response text from an EMF command back to the driver.
        /// </summary>
        /// <param name="xmlResponse">Serialized ControlResponseItem object</param>
        public void ReturnedRequestResponse(String xmlResponse)
        {
            ControlResponseItem response = Utility.GetFromXml<ControlResponseItem>(xmlResponse);
            switch (response.Type)
            {

                case ControlResponseItemType.InventoryColumnComp:
                    {
                        IdValue<string> idValue = Utility.GetFromXml<IdValue<string>>(response.Response);
                        try
                        {
                            // When the maintenance item handles the response it stops here; if it
                            // throws UnSolicitedResponseException, the text is shown in a message
                            // box instead.
                            if (null != m_Maintenance_Screen)
                            {
                                m_Maintenance_Screen.ReturnedRequestResponse(xmlResponse);
                                return;
                            }
                        }
                        catch (UnSolicitedResponseException)
                        {
                        }

                        if (!string.IsNullOrEmpty(idValue.Value))
                        {
                            // The null test here is redundant, since the empty check above already
                            // excludes null.
                            MessageBox.Show((null != idValue.Value) ? idValue.Value : string.Empty);
                        }
                    }
                    break;

                case ControlResponseItemType.DistrictSleepRequested:
                case ControlResponseItemType.DistrictSleepCompleted:
                case ControlResponseItemType.DistrictSleepFailed:
                case ControlResponseItemType.DistrictSleepPartial:
                case ControlResponseItemType.WakeUpDistrictRequested:

                case ControlResponseItemType.WakeUpDistrictCompleted:
                case ControlResponseItemType.WakeUpDistrictFailed:
                case ControlResponseItemType.WakeUpDistrictPartial:
                case ControlResponseItemType.DistrictSleepCancelled:
                case ControlResponseItemType.WakeUpDistrictCancelled:
                case ControlResponseItemType.UnsolicitedModuleStatus:
                case ControlResponseItemType.UnsolicitedGasSaverStatus:
                case ControlResponseItemType.UnsolicitedRkvUpdate:
                case ControlResponseItemType.UnsolicitedFunctionStatus:
                case ControlResponseItemType.UnsolicitedEmfStatus:
                case ControlResponseItemType.DetectorSelectForAnalogOutput:
                    // These responses go only to the maintenance item and are dropped when it does
                    // not exist, for example while offline.
                    if (null != m_Maintenance_Screen)
                    {
                        m_Maintenance_Screen.ReturnedRequestResponse(xmlResponse);
                    }
                    break;
                case ControlResponseItemType.LegacyTetraResponse:
                    if (m_Tetra != null)
                    {
                        m_Tetra.ReturnedRequestResponse(xmlResponse);
                    }
                    break;
                // Acknowledgements need no action.
                case ControlResponseItemType.Acknowledge:
                    break;
                default:
                    // Any other response type is shown to the user as a message box.
                    System.Windows.Forms.MessageBox.Show(response.Response, "Unexpected ReturnedRequestResponse: " + response.Type.ToString());
                    break;
            }

            return;
        }

        #region IRCGenericIFCommonControl Events

        #region IRCGenericIFCommonEvents Members
        /// <summary>
        /// This event occurs on a device control level of the SecurID (i.e. GC SecurID)
        /// when a request is made to the PIM Server.
        /// </summary>
        public event DirectControlEventHandler DirectControl;

        public void OnDirectControl(String xmlRequest)
        {
            if (DirectControl != null)
            {
                DirectControl(xmlRequest);
            }
        }

        /// <summary>
        /// This event is generated when GenericInterface wants to request GC's online responses.
        /// In case of DriverEmulator, the request is handled by the driver emulator.
        /// The GetOnlineResponse function in the driver emulator will be called
        /// to provide response fo request.
        /// </summary>
        public event RequestResponseEventHandler RequestResponse;

        /// <summary>
        /// This event is generated when GenericInterface wants to request what states the gc has.
        /// If online that is. If in offline mode the driver's emulator will return new states. 
        /// </summary>
        /// <param name="req"></param>
        internal void OnRequestResponse(ControlRequestItem req)
        {
            // The request goes through GCController with this event as the sink, so with no
            // subscriber the handling is left to GCController.
            GCController.RequestResponse(req, this.RequestResponse);
        }

        internal void OnRequestResponse(string req)
        {
            if (RequestResponse != null)
                RequestResponse(req);
        }

        /// <summary>
        /// Communicate Driver Request.
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// Event occurs when the GC receives driver requests from the tools.
        /// This event can be used by tools to specify driver requests thru
        /// an event handler. :)
        /// </summary>
        /// <param name="identifiers">
        /// An array of string identifiers that identify the driver requests.
        /// </param>
        /// <param name="DriverRequestList">
        /// The method fills this array with the IRCDriverRequest objects
        /// that correspond to the indexes specified in the identifiers array:
        /// </param>
        internal void OnDriverRequest(string[] identifiers, ref IRCDriverRequest[] DriverRequestList)
        {
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref DriverRequestList);
            }
        }

        /// <summary>
        /// Processes a driver request.
        /// </summary>
        /// <param name="qiItem">QueryId item</param>
        /// <returns></returns>
        internal bool OnDriverRequestBoolean(QueryIds qiItem)
        {
            return OnDriverRequestBoolean(this.DriverRequest, qiItem);
        }


        /// <summary>
        ///     <para><see cref="OnDriverRequestBoolean"/></para>
        /// </summary>
        /// <param name="subscriber">driver request delegate method</param>
        /// <param name="qiItem"><see cref="QueryIds"/></param>
        /// <returns>bool</returns>
        internal static bool OnDriverRequestBoolean(DriverRequestEventHandler subscriber, QueryIds qiItem)
        {
            // With no subscriber every query answers false.
            if (subscriber == null) return false;
            
            IRCDriverRequest[] drs = null;

            // The query is sent as the decimal text of the enum value, and only the first returned
            // entry is used.
            string[] queries = new string[] { ((int)qiItem).ToString() };

            subscriber(queries, ref drs);

            // Defend request retrieval
            if (Utility.IsNullOrEmpty(drs) || (drs[0] == null)) return false;
                

            IRCDriverRequestBoolean boolRequest = drs[0] as IRCDriverRequestBoolean;

            // Defend request type
            if (boolRequest == null) return false;
            
            return boolRequest.RequestValue;
        }
        #endregion

        #region IRCDriverDataInterface Members
        /// <summary>
        /// Occurs when the driver needs to save data
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// Request driver data.
        /// </summary>
        public event RequestDriverDataEventHandler RequestDriverData;

        public void OnRequestDriverData(String ID, IRCDriverDataOptions options, ref IRCDriverData data, ref int nCookie)
        {
            if (RequestDriverData != null)
            {
                RequestDriverData(ID, options, ref data, ref nCookie);
            }
        }

        public event StoreDriverDataEventHandler StoreDriverData;

        public void OnStoreDriverData(String ID, IRCDriverDataOptions options, IRCDriverData data, int nCookie)
        {
            if (StoreDriverData != null)
            {
                StoreDriverData(ID, options, data, nCookie);
            }
        }

        public event UnlockDriverDataEventHandler UnlockDriverData;

        public void OnUnlockDriverData(String ID, IRCDriverDataOptions options, int nCookie)
        {
            if (UnlockDriverData != null)
            {
                UnlockDriverData(ID, options, nCookie);
            }
        }
        #endregion

        /// <summary>
        /// Equivalent of, Write Value, Read Value on the "WB-API" *WITHOUT*
        /// cookies...
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        protected void WriteValue(string key, string value)
        {
            IRCDriverData driverData = new DriverDataHelper();
            // Overwrite mode across instances; request, store and unlock run in that order, with
            // the cookie from the request passed through to the other two.
            IRCDriverDataOptions options = new DriverDataOptionsHelper(EDriverDataMode.ReadWrite, EDriverDataScope.Global);
            int cookie = -1;

            OnRequestDriverData(key, options, ref driverData, ref cookie);

            driverData.DriverData = value;

            OnStoreDriverData(key, options, driverData, cookie);
            OnUnlockDriverData(key, options, cookie);
        }

        #endregion

        #region IRCGenericIF Interface members

        #region IRCGenericIFCommonControl members
        /// <summary>
        /// Provides the driver with a collection of delegate functions
        /// to the code in the rapid control framework that allows
        /// creation and editing of structures known to the rapid control
        /// framework, and provides
        /// a delegate function for displaying a status message in the user
        /// interface when the driver is active.
        /// </summary>
        /// <param name="interfaceAccess">
        ///      A reference to a IRCInterfaceAccessProvider object
        ///      which implements a number of callback functions supporting
        ///      the driver implementation.
        /// </param>
        public void SetInterfaceAccessProvider(
          IRCInterfaceAccessProvider interfaceAccess)
        {
            // Must be called before GetAllItems, because every item is built with this callback.
            this.m_appCallback = interfaceAccess;
        }

        protected IRCInterfaceAccessProvider m_appCallback;

        #endregion

        #endregion
    }
}
