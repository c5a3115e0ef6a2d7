/*
 * Declares the int-backed enums the driver uses for numeric codes: ALS error numbers, three
 * failure-mode sets, a flag set of changed pretreatment items, query ids, value types, run
 * categories, trigger types, pause states and service error codes. Most members have explicit
 * values, so the numbers, not the declaration order, are what match the codes these enums
 * represent. Several enums leave gaps, so casting an unlisted int gives an unnamed value and
 * Enum.IsDefined returns false for it.
 */
namespace Agilent.Analytical.GC7890.Driver
{
    using System;

    /// <summary>
    /// Error codes fall into bands of hundreds: 0–9 general, 100–167, 200–260 syringe, turret,
    /// plunger and vial codes, 280–372 including axis codes, 400–441, 501–511, 550–599, 601–608,
    /// 701–705 and 801–806. Declaration order is not numeric; for example, 599 is listed before
    /// 569.
    /// </summary>
    public enum AlsError : int
    {
        Err_NoError = 0,
        COMM_ERR = 1,
        SYRINGE_ERR = 2,
        TURRET_ERR = 3,
        PLUNGER_ERR = 4,
        INJECT_ERR = 5,
        CPU_ERR = 6,
        FAULT_ERR = 7,
        RESET_ERR = 8,
        ALIGN_ERR = 9,
        Err_Zhome = 100,
        Err_Rhome = 101,
        Err_Thome = 102,
        Err_BtlInClaw = 103,
        Err_ClawEmpty = 104,
        Err_StopKey = 105,
        Err_NoTower = 106,
        Err_NoTray = 107,
        Err_NoBCR = 108,
        Err_Front = 109,
        Err_Back = 119,
        Err_BCRNotReady = 128,
        Err_Ovld = 129,
        Err_Stalled = 130,
        Err_NoBarCode = 131,
        Err_BCRchip = 132,
        Err_NameIndex = 133,
        Err_NoName = 134,
        Err_BadName = 135,
        Err_BadLocation = 136,
        Err_UnknownName = 137,
        Err_InvParameter = 138,
        Err_NoComma = 139,
        Err_NoSemicolon = 140,
        Err_NumError = 141,
        Err_SetptRange = 142,
        Err_SetptError = 143,
        Err_RangeTray = 144,
        Err_RangeTpos = 145,
        Err_InvBottle = 146,
        Err_BtlLost = 147,
        Err_InvalidSet = 148,
        Err_InetConfig = 149,
        Err_SeqAborted = 150,
        Err_NoSequence = 151,
        Err_TimeOut = 152,
        Err_HangUp = 153,
        Err_Unknown = 154,
        Err_LogWriteFailed = 157,
        Err_LogCompressed = 158,
        Err_LogCorrupted = 159,
        Err_LogErased = 160,
        Err_LogFull = 161,
        Err_EndOfLog = 162,
        Err_LogLocked = 163,
        Err_Tower = 164,
        Err_Injector = 166,
        Err_NotTrayInj = 167,
        /// <summary>
        /// Err_Syr* codes occupy 200–206, Err_Tur* codes 220–227 and Err_Pln* codes 240–247, with
        /// gaps between the groups.
        /// </summary>
        Err_SyrHome = 200,
        Err_Syringe = 201,
        Err_SyrAlign = 202,
        Err_TurNotClear = 203,
        Err_SyrPosition = 204,
        Err_SyrStalled = 205,
        Err_SyrTimeout = 206,
        Err_TurHome = 220,
        Err_NewTurret = 221,
        Err_TurPosition = 222,
        Err_NoTurret = 223,
        Err_Turret = 224,
        Err_WrongTurret = 225,
        Err_TurretTop = 226,
        Err_TurSyrCal = 227,
        Err_PlnHome1 = 240,
        Err_PlnHome2 = 241,
        Err_Plunger = 242,
        Err_PlnPosition = 243,
        Err_PlnNotHome = 244,
        Err_PlnStuck = 245,
        Err_BadPlunStop = 246,
        Err_PlnHomeOn = 247,
        Err_NoVial = 250,
        Err_HaveVial = 251,
        Err_NoSensor = 252,
        Err_Inject = 260,
        Err_NotMounted = 280,
        Err_DoorOpen = 281,
        Err_NotAligned = 282,
        Err_NotReady = 283,
        Err_Timeout = 284,
        Err_Reset = 300,
        /// <summary>
        /// Each group lists the X, Y, Z and G axes in consecutive values: stalled 310–313, timeout
        /// 314–317, on-off 320–323 and off-on 324–327.
        /// </summary>
        Err_XaxisStalled = 310,
        Err_YaxisStalled = 311,
        Err_ZaxisStalled = 312,
        Err_GaxisStalled = 313,
        Err_XaxisTimeout = 314,
        Err_YaxisTimeout = 315,
        Err_ZaxisTimeout = 316,
        Err_GaxisTimeout = 317,
        Err_XOnOffSensor = 320,
        Err_YOnOffSensor = 321,
        Err_ZOnOffSensor = 322,
        Err_GOnOffSensor = 323,
        Err_XOffOnSensor = 324,
        Err_YOffOnSensor = 325,
        Err_ZOffOnSensor = 326,
        Err_GOffOnSensor = 327,
        Err_XHome = 330,
        Err_YHome = 331,
        Err_ZHome = 332,
        Err_GHome = 333,
        Err_GOpen = 334,
        Err_GClose = 335,
        Err_XSpan = 340,
        Err_YSpan = 341,
        Err_ZSpan = 342,
        Err_XCalib = 343,
        Err_YCalib = 344,
        Err_InvRackPos = 345,
        Err_TurretCalibX = 346,
        Err_TurretCalibZ = 347,
        Err_NoSensorFound = 350,
        Err_InternalCalibX = 351,
        Err_InternalCalibY = 352,
        Err_InternalCalibZ = 353,
        Err_InvXposition = 360,
        Err_InvYposition = 361,
        Err_InvZposition = 362,
        Err_InvGripperPos = 363,
        Err_XhomeCheck = 370,
        Err_YhomeCheck = 371,
        Err_ZhomeCheck = 372,
        Err_DvcError = 400,
        Err_DFlashTest = 410,
        Err_DInvalidSector = 411,
        Err_DLogErased = 412,
        Err_DLogFailed = 413,
        Err_InvalidLogEntry = 414,
        Err_MfgFlash = 415,
        Err_PFlashErase = 416,
        Err_PFlashFormat = 417,
        Err_RomChecksum = 418,
        Err_BoardTypeMismatch = 419,
        Err_InvalidCommand = 420,
        Err_NotImplemented = 421,
        Err_PFlashLocked = 422,
        Err_FWUpdateFailed = 423,
        Err_InvalidMfgData = 430,
        Err_CAN_Read = 440,
        Err_CAN_Write = 441,
        Err_CAN_Invalid_Cmd = 442,
        Err_Host_In_Overflow = 501,
        Err_Null_Host_Out_Mail = 502,
        Err_SCIO_Reply_Tx_Char = 503,
        Err_Host_In_Mail_Post = 504,
        Err_Tx_Complete_Flag_Pend = 505,
        Err_Tx_Complete_Flag_Post = 506,
        Err_SCIO_Overrun = 507,
        Err_SCIO_Bufovf = 508,
        Err_SCIO_On_Tx_Char = 509,
        Err_Host_Buffer_In_Overflow = 510,
        Err_Host_In_Too_Long = 511,
        /// <summary>
        /// The e_ALS_* codes run 550–568, and e_ALS_UNKNOWN_ERR stands apart at 599.
        /// </summary>
        e_ALS_COMM = 550,
        e_ALS_DEVICE = 551,
        e_ALS_METHOD = 552,
        e_ALS_STOPPED = 553,
        e_ALS_INJSTATE = 554,
        e_ALS_INJ_PFAIL = 555,
        e_ALS_BAD_SREC = 556,
        e_ALS_BAD_ELFB = 557,
        e_ALS_NO_DVC = 558,
        e_ALS_METH_PARAM = 559,
        e_ALS_CFG_PARAM = 560,
        e_ALS_NO_CAN_DO = 561,
        e_ALS_FW_FORMAT = 562,
        e_ALS_FW_MISMATCH = 563,
        e_ALS_NOT_IMPLEMENTED = 564,
        e_ALS_FRONT_PFAIL = 565,
        e_ALS_BACK_PFAIL = 566,
        e_ALS_TRAY_PFAIL = 567,
        e_ALS_VOL_RANGE = 568,
        e_ALS_UNKNOWN_ERR = 599,
        Err_WorkBench_Device_Paused = 569,
        Err_SCI1_In_Overflow = 601,
        Err_SCI1_Tx_Char = 602,
        Err_SCI1_In_Mail_Pend = 603,
        Err_Tx1_Complete_Flag_Pend = 604,
        Err_Tx1_Complete_Flag_Post = 605,
        Err_Debug_In_Mail_Post = 606,
        Err_Debug_Out_Mail_Pend = 607,
        Err_Tx1_Empty_Mail = 608,
        Err_Invalid_Inject_Cmd = 701,
        Err_Invalid_Flash_Cmd = 702,
        Err_Invalid_Tray_Cmd = 703,
        Err_Invalid_BCR_Cmd = 704,
        Err_Invalid_Phrow_Cmd = 705,
        Err_SPI0_Invalid_Length = 801,
        Err_SPI0_TXFULL = 802,
        Err_SPI0_RXEMPTY = 803,
        Err_SPI0_OVERRUN = 803,
        Err_SPI0_Invalid_Data = 804,
        Err_SPI0_Send = 805,
        Err_SPI0_Receive = 806,
        /// <summary>
        /// Max_Err_Number is 807, one above the largest listed code, 806.
        /// </summary>
        Max_Err_Number = 807
    }

    /// <summary>
    /// In this and the two enums below, value 0 is the normal state, so a default-initialized field
    /// reads as normal.
    /// </summary>
    public enum MSS_TD_EPC_FAILURE_MODE : int
    {
        TD_EPC_NORMAL = 0,
        TD_EPC_SHUTDOWN = 1,
        TD_EPC_NOT_FUNCTIONAL = 2
    }

    public enum MSS_TD_HTR_FAILURE_MODE : int
    {
        TD_HTR_NORMAL = 0,
        TD_HTR_SHUTDOWN = 1,
        TD_HTR_SENSOR_OPEN = 2
    }

    public enum MSS_TD_SYS_FAILURE_MODE : int
    {
        TD_SYS_NORMAL = 0,
        TD_SYS_LOSE_COMMUNICATION = 1,
        TD_SYS_LEAK = 2,
        TD_SYS_NOCONNECTION_2_GC = 3
    }

    /// <summary>
    /// Each member is a single bit and can be combined with '|'. For example, FrontState |
    /// BackState = 4 | 32 = 36, and an individual item is tested with '&amp;' or HasFlag. None = 0
    /// means nothing changed.
    /// </summary>
    [Flags]
    public enum PretreatStatusChangedItem : int
    {
        None = 0,
        FrontFailCode = 1,
        FrontOpCounter = 2,
        FrontState = 4,
        BackFailCode = 8,
        BackOpCounter = 16,
        BackState = 32,
        TrayFailCode = 64,
        TrayOpCounter = 128,
        TrayState = 256,
        UserStop = 512
    }

    /// <summary>
    /// Ids 1–9 are general queries, and 99–112 form the QIME family with 108 unused. QIME and
    /// QIMEInj share 100, so they compare equal and ToString may return either name.
    /// </summary>
    internal enum QueryIds : int
    {
        QIOnlineInstance = 1,
        QIInRun = 2,
        QIInstrParamEditAllowed = 3,
        QIMethodCalibAllowed = 4,
        QIDirectControlOutOfRunAllowed = 5,
        QIDirectControlAnytimeAllowed = 6,
        QIUserIsSysAdmin = 7,
        QIUserIsInstrumentAdmin = 8,
        QIOnlineDevice = 9,
        QIME = 100,
        QIMEPrevious = 99,
        QIMEInj = 100,
        QIMEValve = 101,
        QIMEInlet = 102,
        QIMECft = 103,
        QIMEOven = 104,
        QIMEDetector = 105,
        QIMETAux = 106,
        QIMERte = 107,
        QIMESig = 109,
        QIMECfg = 110,
        QIMEApps = 111,
        QIMECounters = 112
    }

    /// <summary>
    /// Each value names the type of a value: none, integer, double or string.
    /// </summary>
    public enum RIType : int
    {
        eNONE = 0,
        eINTEGER = 1,
        eDOUBLE = 2,
        eSTRING = 3
    }

    /// <summary>
    /// Unknown = 0 is what a default-initialized RunCategory holds.
    /// </summary>
    public enum RunCategory : int
    {
        Unknown = 0,
        Blank = 1,
        External = 2,
        Als = 3,
        Valve = 4,
        MiniSampleStation = 5
    }

    /// <summary>
    /// Because Immediate = 0, a default-initialized TriggerType is Immediate.
    /// </summary>
    public enum TriggerType : int
    {
        Immediate = 0,
        Injector = 1,
        External = 2,
        DownloadSettingsOnly = 3
    }

    /// <summary>
    /// Paused = 0, so a default-initialized value reads as Paused rather than UNPaused.
    /// </summary>
    public enum WBPauseStates : int
    {
        Paused = 0,
        UNPaused = 1,
        PausePending = 2
    }

    /// <summary>
    /// WS_OK = 0 is the only success code. Values 3 and 4 are unassigned, and 5 through 68 are
    /// contiguous; the *_PARAM_RANGE codes occupy 43–57.
    /// </summary>
    internal enum _WS_ERR : int
    {
        WS_OK = 0,
        WS_ERR_EOF = 1,
        WS_ERR = 2,
        WS_ERR_NOTIMPLEMENTED = 5,
        WS_ERR_STRINGTOOLONG = 6,
        WS_ERR_OUTOFMEMORY = 7,
        WS_ERR_BADFORMAT = 8,
        WS_ERR_BUFFERTOOSMALL = 9,
        WS_ERR_OUTOFRANGE = 10,
        WS_ERR_TOOMANYSUBSCRIBERS = 11,
        WS_ERR_CANTSEND = 12,
        WS_ERR_BADPOINTER = 13,
        WS_ERR_MISSINGLICENSEKEY = 14,
        WS_ERR_INVALIDLICENSEKEY = 15,
        WS_ERR_INSUFFICIENTLICENSEKEY = 16,
        WS_ERR_EXPIREDLICENSEKEY = 17,
        WS_ERR_TOOMANY = 18,
        WS_ERR_INPUTTOOBIG = 19,
        WS_ERR_UNSUPPORTEDCONSTRUCT = 20,
        WS_ERR_DUPLICATEITEM = 21,
        WS_ERR_STRINGWRONGLENGTH = 22,
        WS_ERR_STRINGTOOSHORT = 23,
        WS_ERR_INVALID_OPERATION = 24,
        WS_ERR_MALFORMED_TARGET = 25,
        WS_ERR_SOCKET_ERR = 26,
        WS_ERR_CONN_TIMED_OUT = 27,
        WS_ERR_CONN_REFUSED = 28,
        WS_ERR_INJECTION_REFUSED = 29,
        WS_ERR_BLANK_RUN_REFUSED = 30,
        WS_ERR_INVALID_MODULE = 31,
        WS_ERR_INVALID_SUB_MODULE = 32,
        WS_ERR_UNSUPPORTED_DATA_STREAM = 33,
        WS_ERR_EEPROM_NO_ANSWER = 34,
        WS_ERR_EEPROM_ADDRESS = 35,
        WS_ERR_EEPROM_DEVICE = 36,
        WS_ERR_EEPROM_BAD_RESPONSE = 37,
        WS_ERR_EEPROM_CHECKSUM = 38,
        WS_ERR_NOT_OWNER = 39,
        WS_ERR_STARTTIME_OUT_OF_RANGE = 40,
        WS_ERR_NO_BCR = 41,
        WS_ERR_OPERATION_NOT_ALLOWED = 42,
        WS_ERR_FRONT_INL_PARAM_RANGE = 43,
        WS_ERR_BACK_INL_PARAM_RANGE = 44,
        WS_ERR_FRONT_DET_PARAM_RANGE = 45,
        WS_ERR_BACK_DET_PARAM_RANGE = 46,
        WS_ERR_AUX_DET_1_PARAM_RANGE = 47,
        WS_ERR_AUX_DET_2_PARAM_RANGE = 48,
        WS_ERR_APC123_PARAM_RANGE = 49,
        WS_ERR_APC456_PARAM_RANGE = 50,
        WS_ERR_APC789_PARAM_RANGE = 51,
        WS_ERR_PCMA_PARAM_RANGE = 52,
        WS_ERR_PCMB_PARAM_RANGE = 53,
        WS_ERR_PCMC_PARAM_RANGE = 54,
        WS_ERR_AUX_TMP_1_PARAM_RANGE = 55,
        WS_ERR_AUX_TMP_2_PARAM_RANGE = 56,
        WS_ERR_AUX_TMP_3_PARAM_RANGE = 57,
        WS_ERR_OVEN_CRYO_MISMATCH = 58,
        WS_ERR_INVALID_WSDL_VERSION = 59,
        WS_ERR_PREP_NO_DVC = 60,
        WS_ERR_UNRESOLVABLE_ENDPOINT = 61,
        WS_ERR_INVALID_ARGUMENT = 62,
        WS_ERR_TOOMANY_CONNECTIONS = 63,
        WS_ERR_REQUEST_REFUSED = 64,
        WS_ERR_INVALID_MESSAGE = 65,
        WS_ERR_UNSTABLE_REVISION = 66,
        WS_ERR_INVALID_STATE = 67,
        WS_ERR_UNKNOWN = 68
    }
}
