namespace Agilent.Analytical.ColumnDB {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public class Lookup18N {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal Lookup18N() { }
        /// <summary>Returns the cached ResourceManager instance used by this class.</summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("Agilent.Analytical.ColumnDB.Lookup18N", typeof(Lookup18N).Assembly);
                return resourceMan;
            }
        }
        /// <summary>Overrides the current thread's CurrentUICulture for lookups through this class.</summary>
        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        public static string BadPartNumber { get { return ResourceManager.GetString("BadPartNumber", resourceCulture); } }
        public static string CAL_ERR_CantBeBlank { get { return ResourceManager.GetString("CAL_ERR_CantBeBlank", resourceCulture); } }
        public static string CAL_ERR_CantCalculate { get { return ResourceManager.GetString("CAL_ERR_CantCalculate", resourceCulture); } }
        public static string CAL_ERR_UnableToAccessGC { get { return ResourceManager.GetString("CAL_ERR_UnableToAccessGC", resourceCulture); } }
        public static string CAL_ERR_enter_value { get { return ResourceManager.GetString("CAL_ERR_enter_value", resourceCulture); } }
        public static string CAL_MSG_AreYouSureAboutDelete { get { return ResourceManager.GetString("CAL_MSG_AreYouSureAboutDelete", resourceCulture); } }
        public static string CalcDiameter { get { return ResourceManager.GetString("CalcDiameter", resourceCulture); } }
        public static string CalcLength { get { return ResourceManager.GetString("CalcLength", resourceCulture); } }
        public static string CantOpenJetDB { get { return ResourceManager.GetString("CantOpenJetDB", resourceCulture); } }
        public static string CouldntCreate { get { return ResourceManager.GetString("CouldntCreate", resourceCulture); } }
        public static string DBLinkageRemoved { get { return ResourceManager.GetString("DBLinkageRemoved", resourceCulture); } }
        public static string DBMSG_BCPrompt { get { return ResourceManager.GetString("DBMSG_BCPrompt", resourceCulture); } }
        public static string DBMSG_ColumnsAdded { get { return ResourceManager.GetString("DBMSG_ColumnsAdded", resourceCulture); } }
        public static string DBMSG_FmtID { get { return ResourceManager.GetString("DBMSG_FmtID", resourceCulture); } }
        public static string DBMSG_FmtITEMNOTFOUND { get { return ResourceManager.GetString("DBMSG_FmtITEMNOTFOUND", resourceCulture); } }
        public static string DBMSG_FmtOKToDelete { get { return ResourceManager.GetString("DBMSG_FmtOKToDelete", resourceCulture); } }
        public static string DBMSG_gcSN { get { return ResourceManager.GetString("DBMSG_gcSN", resourceCulture); } }
        public static string DIAMETER { get { return ResourceManager.GetString("DIAMETER", resourceCulture); } }
        public static string DIAMETER_ONLY { get { return ResourceManager.GetString("DIAMETER_ONLY", resourceCulture); } }
        public static string Description { get { return ResourceManager.GetString("Description", resourceCulture); } }
        public static string DoImport { get { return ResourceManager.GetString("DoImport", resourceCulture); } }
        public static string DuplicateCatalogNumber { get { return ResourceManager.GetString("DuplicateCatalogNumber", resourceCulture); } }
        public static string EDIT_GCCOLUMN { get { return ResourceManager.GetString("EDIT_GCCOLUMN", resourceCulture); } }
        public static string ERR_NotBlank { get { return ResourceManager.GetString("ERR_NotBlank", resourceCulture); } }
        public static string ErrorWithFile { get { return ResourceManager.GetString("ErrorWithFile", resourceCulture); } }
        public static string FMTBriefDescribeSyringe { get { return ResourceManager.GetString("FMTBriefDescribeSyringe", resourceCulture); } }
        public static string FMTDescribeLiner { get { return ResourceManager.GetString("FMTDescribeLiner", resourceCulture); } }
        public static string FMTLotNumber { get { return ResourceManager.GetString("FMTLotNumber", resourceCulture); } }
        public static string FMT_SizeLimit { get { return ResourceManager.GetString("FMT_SizeLimit", resourceCulture); } }
        public static string FollowingAreTruncated { get { return ResourceManager.GetString("FollowingAreTruncated", resourceCulture); } }
        public static string GridClearButton { get { return ResourceManager.GetString("GridClearButton", resourceCulture); } }
        public static string GridColumnAutoFilterRowHide { get { return ResourceManager.GetString("GridColumnAutoFilterRowHide", resourceCulture); } }
        public static string GridColumnAutoFilterRowShow { get { return ResourceManager.GetString("GridColumnAutoFilterRowShow", resourceCulture); } }
        public static string GridFindButton { get { return ResourceManager.GetString("GridFindButton", resourceCulture); } }
        public static string GridGroupPanelHide { get { return ResourceManager.GetString("GridGroupPanelHide", resourceCulture); } }
        public static string GridGroupPanelShow { get { return ResourceManager.GetString("GridGroupPanelShow", resourceCulture); } }
        public static string Holdup { get { return ResourceManager.GetString("Holdup", resourceCulture); } }
        public static string INVALID_PARAMETERS { get { return ResourceManager.GetString("INVALID_PARAMETERS", resourceCulture); } }
        public static string InventoryAdded { get { return ResourceManager.GetString("InventoryAdded", resourceCulture); } }
        public static string ItemsAdded { get { return ResourceManager.GetString("ItemsAdded", resourceCulture); } }
        public static string LENGTH { get { return ResourceManager.GetString("LENGTH", resourceCulture); } }
        public static string LENGTH_AND_DIAMETER { get { return ResourceManager.GetString("LENGTH_AND_DIAMETER", resourceCulture); } }
        public static string LENGTH_ONLY { get { return ResourceManager.GetString("LENGTH_ONLY", resourceCulture); } }
        public static string LUActualLength { get { return ResourceManager.GetString("LUActualLength", resourceCulture); } }
        public static string LUCalibration { get { return ResourceManager.GetString("LUCalibration", resourceCulture); } }
        public static string LUComment { get { return ResourceManager.GetString("LUComment", resourceCulture); } }
        public static string LUDescription { get { return ResourceManager.GetString("LUDescription", resourceCulture); } }
        public static string LUDiam { get { return ResourceManager.GetString("LUDiam", resourceCulture); } }
        public static string LUEntered { get { return ResourceManager.GetString("LUEntered", resourceCulture); } }
        public static string LUFavorite { get { return ResourceManager.GetString("LUFavorite", resourceCulture); } }
        public static string LUFilm { get { return ResourceManager.GetString("LUFilm", resourceCulture); } }
        public static string LUFormFactor { get { return ResourceManager.GetString("LUFormFactor", resourceCulture); } }
        public static string LUGC_LOCATION { get { return ResourceManager.GetString("LUGC_LOCATION", resourceCulture); } }
        public static string LUGC_SN { get { return ResourceManager.GetString("LUGC_SN", resourceCulture); } }
        public static string LUHowMany { get { return ResourceManager.GetString("LUHowMany", resourceCulture); } }
        public static string LUID { get { return ResourceManager.GetString("LUID", resourceCulture); } }
        public static string LUInventoryNumber { get { return ResourceManager.GetString("LUInventoryNumber", resourceCulture); } }
        public static string LUKeywords { get { return ResourceManager.GetString("LUKeywords", resourceCulture); } }
        public static string LULength { get { return ResourceManager.GetString("LULength", resourceCulture); } }
        public static string LUMan { get { return ResourceManager.GetString("LUMan", resourceCulture); } }
        public static string LUMinTemp { get { return ResourceManager.GetString("LUMinTemp", resourceCulture); } }
        public static string LUNeedle { get { return ResourceManager.GetString("LUNeedle", resourceCulture); } }
        public static string LUPart { get { return ResourceManager.GetString("LUPart", resourceCulture); } }
        public static string LUPhaseRatio { get { return ResourceManager.GetString("LUPhaseRatio", resourceCulture); } }
        public static string LUProgMaxTemp { get { return ResourceManager.GetString("LUProgMaxTemp", resourceCulture); } }
        public static string LUTemperature { get { return ResourceManager.GetString("LUTemperature", resourceCulture); } }
        public static string LUUnitQuantity { get { return ResourceManager.GetString("LUUnitQuantity", resourceCulture); } }
        public static string LUVolume { get { return ResourceManager.GetString("LUVolume", resourceCulture); } }
        public static string LU_CatalogItem { get { return ResourceManager.GetString("LU_CatalogItem", resourceCulture); } }
        public static string LU_ColumnInventory { get { return ResourceManager.GetString("LU_ColumnInventory", resourceCulture); } }
        public static string LU_Inventory { get { return ResourceManager.GetString("LU_Inventory", resourceCulture); } }
        public static string LU_LinerInventory { get { return ResourceManager.GetString("LU_LinerInventory", resourceCulture); } }
        public static string LU_LotNumber { get { return ResourceManager.GetString("LU_LotNumber", resourceCulture); } }
        public static string LU_SyringeInventory { get { return ResourceManager.GetString("LU_SyringeInventory", resourceCulture); } }
        public static string Manufacturer { get { return ResourceManager.GetString("Manufacturer", resourceCulture); } }
        public static string Maximum_Temperature { get { return ResourceManager.GetString("Maximum_Temperature", resourceCulture); } }
        public static string MultiByteUsageRestriction { get { return ResourceManager.GetString("MultiByteUsageRestriction", resourceCulture); } }
        public static string Never { get { return ResourceManager.GetString("Never", resourceCulture); } }
        public static string NewCatalogPartPrompt { get { return ResourceManager.GetString("NewCatalogPartPrompt", resourceCulture); } }
        public static string NewLinerTitle { get { return ResourceManager.GetString("NewLinerTitle", resourceCulture); } }
        public static string NewSyringeTitle { get { return ResourceManager.GetString("NewSyringeTitle", resourceCulture); } }
        public static string NoCalibration { get { return ResourceManager.GetString("NoCalibration", resourceCulture); } }
        public static string NoLinerSelection { get { return ResourceManager.GetString("NoLinerSelection", resourceCulture); } }
        public static string NoSyringeSelection { get { return ResourceManager.GetString("NoSyringeSelection", resourceCulture); } }
        public static string NotNow { get { return ResourceManager.GetString("NotNow", resourceCulture); } }
        public static string Optional { get { return ResourceManager.GetString("Optional", resourceCulture); } }
        public static string PackedColumn { get { return ResourceManager.GetString("PackedColumn", resourceCulture); } }
        public static string PopupFilterAll { get { return ResourceManager.GetString("PopupFilterAll", resourceCulture); } }
        public static string SelectPreviousCatalogFile { get { return ResourceManager.GetString("SelectPreviousCatalogFile", resourceCulture); } }
        public static string SelectPreviousInventoryFile { get { return ResourceManager.GetString("SelectPreviousInventoryFile", resourceCulture); } }
        public static string SelectUpdateFile { get { return ResourceManager.GetString("SelectUpdateFile", resourceCulture); } }
        public static string UpdateColumnCatalog { get { return ResourceManager.GetString("UpdateColumnCatalog", resourceCulture); } }
        public static string UpdateFailed { get { return ResourceManager.GetString("UpdateFailed", resourceCulture); } }
        public static string UpdateLinerCatalog { get { return ResourceManager.GetString("UpdateLinerCatalog", resourceCulture); } }
        public static string UpdateSyringeCatalog { get { return ResourceManager.GetString("UpdateSyringeCatalog", resourceCulture); } }
        public static string UseOrCreate { get { return ResourceManager.GetString("UseOrCreate", resourceCulture); } }
        public static string VACUUM { get { return ResourceManager.GetString("VACUUM", resourceCulture); } }
        public static string WarnOfClear { get { return ResourceManager.GetString("WarnOfClear", resourceCulture); } }
        public static string Yes { get { return ResourceManager.GetString("Yes", resourceCulture); } }
        public static string btnCancel { get { return ResourceManager.GetString("btnCancel", resourceCulture); } }
        public static string btnCreate { get { return ResourceManager.GetString("btnCreate", resourceCulture); } }
        public static string btnUse { get { return ResourceManager.GetString("btnUse", resourceCulture); } }
        public static string fmtInvalidEntry { get { return ResourceManager.GetString("fmtInvalidEntry", resourceCulture); } }
        public static string fmtInvalidLength { get { return ResourceManager.GetString("fmtInvalidLength", resourceCulture); } }
    }
}
