namespace Agilent.Analytical.GC7890 {
    /// <summary>
    ///   Strongly-typed resource class of the driver's model names and status strings.
    /// </summary>
    public class u18N {
        /// <summary>
        /// Created on first use and kept for the life of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null until set. A null culture makes every lookup use the current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Every string property below goes through this manager on each read, so nothing is cached
        /// in this class.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // There is no lock here, so concurrent first reads may each create a manager. The
                // last assignment is kept, and both managers read the same resources.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // This base name must equal the root name of the embedded resources. If no
                    // resources are found under it, lookups throw
                    // MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("Agilent.Analytical.GC7890.u18N", typeof(u18N).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// This is static, so setting it changes the language of all later reads on every thread.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>added</summary>
        public static string ADDED {
            // GetString returns null when the key is found neither in the requested culture nor in
            // its fallbacks.
            get { return ResourceManager.GetString("ADDED", resourceCulture); }
        }

        /// <summary>removed</summary>
        public static string REMOVED {
            get { return ResourceManager.GetString("REMOVED", resourceCulture); }
        }

        /// <summary>Thermal Aux</summary>
        public static string THERMAL_AUX {
            // Each key must match its resource entry exactly, including case, since the manager is
            // used with its default case-sensitive lookup.
            get { return ResourceManager.GetString("THERMAL_AUX", resourceCulture); }
        }

        /// <summary>Configuration</summary>
        public static string CONFIGURATION {
            get { return ResourceManager.GetString("CONFIGURATION", resourceCulture); }
        }

        /// <summary>Detector</summary>
        public static string DETECTOR {
            get { return ResourceManager.GetString("DETECTOR", resourceCulture); }
        }

        /// <summary>Method</summary>
        public static string METHOD {
            get { return ResourceManager.GetString("METHOD", resourceCulture); }
        }

        /// <summary>ALS Peltier Cooler</summary>
        public static string ALS_PELTIER_COOLER {
            get { return ResourceManager.GetString("ALS_PELTIER_COOLER", resourceCulture); }
        }

        /// <summary>Aux EPC</summary>
        public static string APC {
            get { return ResourceManager.GetString("APC", resourceCulture); }
        }

        /// <summary>Aux EPC 1</summary>
        public static string APC1 {
            get { return ResourceManager.GetString("APC1", resourceCulture); }
        }

        /// <summary>Aux EPC 2</summary>
        public static string APC2 {
            get { return ResourceManager.GetString("APC2", resourceCulture); }
        }

        /// <summary>Aux EPC 3</summary>
        public static string APC3 {
            get { return ResourceManager.GetString("APC3", resourceCulture); }
        }

        /// <summary>at</summary>
        public static string AT {
            get { return ResourceManager.GetString("AT", resourceCulture); }
        }

        /// <summary>Aux Detector 1</summary>
        public static string AUX_DETECTOR_1 {
            get { return ResourceManager.GetString("AUX_DETECTOR_1", resourceCulture); }
        }

        /// <summary>Aux Detector 2</summary>
        public static string AUX_DETECTOR_2 {
            get { return ResourceManager.GetString("AUX_DETECTOR_2", resourceCulture); }
        }

        /// <summary>ALS error 111</summary>
        public static string AlsError111 {
            get { return ResourceManager.GetString("AlsError111", resourceCulture); }
        }

        /// <summary>ALS error 112</summary>
        public static string AlsError112 {
            get { return ResourceManager.GetString("AlsError112", resourceCulture); }
        }

        /// <summary>ALS error 113</summary>
        public static string AlsError113 {
            get { return ResourceManager.GetString("AlsError113", resourceCulture); }
        }

        /// <summary>ALS error 121</summary>
        public static string AlsError121 {
            get { return ResourceManager.GetString("AlsError121", resourceCulture); }
        }

        /// <summary>ALS error 122</summary>
        public static string AlsError122 {
            get { return ResourceManager.GetString("AlsError122", resourceCulture); }
        }

        /// <summary>ALS error 123</summary>
        public static string AlsError123 {
            get { return ResourceManager.GetString("AlsError123", resourceCulture); }
        }

        /// <summary>ALS error 280</summary>
        public static string AlsError280 {
            get { return ResourceManager.GetString("AlsError280", resourceCulture); }
        }

        /// <summary>ALS error 281</summary>
        public static string AlsError281 {
            get { return ResourceManager.GetString("AlsError281", resourceCulture); }
        }

        /// <summary>ALS error 282</summary>
        public static string AlsError282 {
            get { return ResourceManager.GetString("AlsError282", resourceCulture); }
        }

        /// <summary>ALS error 283</summary>
        public static string AlsError283 {
            get { return ResourceManager.GetString("AlsError283", resourceCulture); }
        }

        /// <summary>ALS error 310</summary>
        public static string AlsError310 {
            get { return ResourceManager.GetString("AlsError310", resourceCulture); }
        }

        /// <summary>ALS error 311</summary>
        public static string AlsError311 {
            get { return ResourceManager.GetString("AlsError311", resourceCulture); }
        }

        /// <summary>ALS error 312</summary>
        public static string AlsError312 {
            get { return ResourceManager.GetString("AlsError312", resourceCulture); }
        }

        /// <summary>ALS error 313</summary>
        public static string AlsError313 {
            get { return ResourceManager.GetString("AlsError313", resourceCulture); }
        }

        /// <summary>ALS error 346</summary>
        public static string AlsError346 {
            get { return ResourceManager.GetString("AlsError346", resourceCulture); }
        }

        /// <summary>ALS error 347</summary>
        public static string AlsError347 {
            get { return ResourceManager.GetString("AlsError347", resourceCulture); }
        }

        /// <summary>ALS error 980</summary>
        public static string AlsError980 {
            get { return ResourceManager.GetString("AlsError980", resourceCulture); }
        }

        /// <summary>ALS error 981</summary>
        public static string AlsError981 {
            get { return ResourceManager.GetString("AlsError981", resourceCulture); }
        }

        /// <summary>ALS error 982</summary>
        public static string AlsError982 {
            get { return ResourceManager.GetString("AlsError982", resourceCulture); }
        }

        /// <summary>ALS error 983</summary>
        public static string AlsError983 {
            get { return ResourceManager.GetString("AlsError983", resourceCulture); }
        }

        /// <summary>ALS error: BCR</summary>
        public static string AlsError_BCR {
            get { return ResourceManager.GetString("AlsError_BCR", resourceCulture); }
        }

        /// <summary>ALS error: Barcode</summary>
        public static string AlsError_Barcode {
            get { return ResourceManager.GetString("AlsError_Barcode", resourceCulture); }
        }

        /// <summary>ALS error: Command</summary>
        public static string AlsError_Command {
            get { return ResourceManager.GetString("AlsError_Command", resourceCulture); }
        }

        /// <summary>ALS error: SerialPort</summary>
        public static string AlsError_SerialPort {
            get { return ResourceManager.GetString("AlsError_SerialPort", resourceCulture); }
        }

        /// <summary>ALS error: Setpoint</summary>
        public static string AlsError_Setpoint {
            get { return ResourceManager.GetString("AlsError_Setpoint", resourceCulture); }
        }

        /// <summary>ALS error: Unknown</summary>
        public static string AlsError_Unknown {
            get { return ResourceManager.GetString("AlsError_Unknown", resourceCulture); }
        }

        /// <summary>Back</summary>
        public static string BACK {
            get { return ResourceManager.GetString("BACK", resourceCulture); }
        }

        /// <summary>Back Detector</summary>
        public static string BACK_DETECTOR {
            get { return ResourceManager.GetString("BACK_DETECTOR", resourceCulture); }
        }

        /// <summary>Back Inj</summary>
        public static string BACK_INJ {
            get { return ResourceManager.GetString("BACK_INJ", resourceCulture); }
        }

        /// <summary>Back Inlet</summary>
        public static string BACK_INLET {
            get { return ResourceManager.GetString("BACK_INLET", resourceCulture); }
        }

        /// <summary>bar</summary>
        public static string BAR {
            get { return ResourceManager.GetString("BAR", resourceCulture); }
        }

        /// <summary>BCR Heater Temperature</summary>
        public static string BCR_HEATER_TEMP {
            get { return ResourceManager.GetString("BCR_HEATER_TEMP", resourceCulture); }
        }

        /// <summary>Both</summary>
        public static string BOTH {
            get { return ResourceManager.GetString("BOTH", resourceCulture); }
        }

        /// <summary>Cancel</summary>
        public static string CANCEL {
            get { return ResourceManager.GetString("CANCEL", resourceCulture); }
        }

        /// <summary>Changed</summary>
        public static string CHANGED {
            get { return ResourceManager.GetString("CHANGED", resourceCulture); }
        }

        /// <summary>Column</summary>
        public static string COLUMN {
            get { return ResourceManager.GetString("COLUMN", resourceCulture); }
        }

        /// <summary>counts</summary>
        public static string COUNTS {
            get { return ResourceManager.GetString("COUNTS", resourceCulture); }
        }

        /// <summary>Agilent 7890</summary>
        public static string DEFAULT_MODEL_NAME {
            get { return ResourceManager.GetString("DEFAULT_MODEL_NAME", resourceCulture); }
        }

        /// <summary>°C</summary>
        public static string DEGREES_C {
            get { return ResourceManager.GetString("DEGREES_C", resourceCulture); }
        }

        /// <summary>Dual</summary>
        public static string DUAL {
            get { return ResourceManager.GetString("DUAL", resourceCulture); }
        }

        /// <summary>Filament needs reference gas</summary>
        public static string FIL_NEED_REF {
            get { return ResourceManager.GetString("FIL_NEED_REF", resourceCulture); }
        }

        /// <summary>Fil Off</summary>
        public static string FIL_OFF {
            get { return ResourceManager.GetString("FIL_OFF", resourceCulture); }
        }

        /// <summary>Fil On</summary>
        public static string FIL_ON {
            get { return ResourceManager.GetString("FIL_ON", resourceCulture); }
        }

        /// <summary>Fil Shutdown</summary>
        public static string FIL_SHUTDOWN {
            get { return ResourceManager.GetString("FIL_SHUTDOWN", resourceCulture); }
        }

        /// <summary>Fil Waiting</summary>
        public static string FIL_WAITING {
            get { return ResourceManager.GetString("FIL_WAITING", resourceCulture); }
        }

        /// <summary>Flame Broken</summary>
        public static string FLAME_BROKEN {
            get { return ResourceManager.GetString("FLAME_BROKEN", resourceCulture); }
        }

        /// <summary>Flame Off</summary>
        public static string FLAME_OFF {
            get { return ResourceManager.GetString("FLAME_OFF", resourceCulture); }
        }

        /// <summary>Flame On</summary>
        public static string FLAME_ON {
            get { return ResourceManager.GetString("FLAME_ON", resourceCulture); }
        }

        /// <summary>Flame Shutdown</summary>
        public static string FLAME_SHUTDOWN {
            get { return ResourceManager.GetString("FLAME_SHUTDOWN", resourceCulture); }
        }

        /// <summary>Flame Transition</summary>
        public static string FLAME_TRANSITION {
            get { return ResourceManager.GetString("FLAME_TRANSITION", resourceCulture); }
        }

        /// <summary>Flame Wait</summary>
        public static string FLAME_WAIT {
            get { return ResourceManager.GetString("FLAME_WAIT", resourceCulture); }
        }

        /// <summary>Flow</summary>
        public static string FLOW {
            get { return ResourceManager.GetString("FLOW", resourceCulture); }
        }

        /// <summary>FPD Emission Block</summary>
        public static string FPD_EMISSION_BLOCK {
            get { return ResourceManager.GetString("FPD_EMISSION_BLOCK", resourceCulture); }
        }

        /// <summary>Front</summary>
        public static string FRONT {
            get { return ResourceManager.GetString("FRONT", resourceCulture); }
        }

        /// <summary>Front Detector</summary>
        public static string FRONT_DETECTOR {
            get { return ResourceManager.GetString("FRONT_DETECTOR", resourceCulture); }
        }

        /// <summary>Front Inj</summary>
        public static string FRONT_INJ {
            get { return ResourceManager.GetString("FRONT_INJ", resourceCulture); }
        }

        /// <summary>Front Inlet</summary>
        public static string FRONT_INLET {
            get { return ResourceManager.GetString("FRONT_INLET", resourceCulture); }
        }

        /// <summary>Fuel Flow</summary>
        public static string FUEL_FLOW {
            get { return ResourceManager.GetString("FUEL_FLOW", resourceCulture); }
        }

        /// <summary>Gas Sampling Valve</summary>
        public static string GAS_SAMP_VALVE {
            get { return ResourceManager.GetString("GAS_SAMP_VALVE", resourceCulture); }
        }

        /// <summary>The GC reported an exception.</summary>
        public static string GC_EXCEPT_REASON_EXTRA {
            get { return ResourceManager.GetString("GC_EXCEPT_REASON_EXTRA", resourceCulture); }
        }

        /// <summary>GC Valve</summary>
        public static string GC_Valve {
            get { return ResourceManager.GetString("GC_Valve", resourceCulture); }
        }

        /// <summary>Heaters</summary>
        public static string HEATERS {
            get { return ResourceManager.GetString("HEATERS", resourceCulture); }
        }

        /// <summary>Hydrogen Sensor</summary>
        public static string HYDROGEN_SENSOR {
            get { return ResourceManager.GetString("HYDROGEN_SENSOR", resourceCulture); }
        }

        /// <summary>Idle</summary>
        public static string IDLE {
            get { return ResourceManager.GetString("IDLE", resourceCulture); }
        }

        /// <summary>Inlet</summary>
        public static string INLET {
            get { return ResourceManager.GetString("INLET", resourceCulture); }
        }

        /// <summary>kPa</summary>
        public static string KPA {
            get { return ResourceManager.GetString("KPA", resourceCulture); }
        }

        /// <summary>Liner</summary>
        public static string LINER {
            get { return ResourceManager.GetString("LINER", resourceCulture); }
        }

        /// <summary>Locked</summary>
        public static string LOCKED {
            get { return ResourceManager.GetString("LOCKED", resourceCulture); }
        }

        /// <summary>Makeup Flow</summary>
        public static string MAKEUP_FLOW {
            get { return ResourceManager.GetString("MAKEUP_FLOW", resourceCulture); }
        }

        /// <summary>Method Resolution Report</summary>
        public static string METHOD_RESOLUTION_REPORT {
            get { return ResourceManager.GetString("METHOD_RESOLUTION_REPORT", resourceCulture); }
        }

        /// <summary>mL/min</summary>
        public static string ML_PER_MIN {
            get { return ResourceManager.GetString("ML_PER_MIN", resourceCulture); }
        }

        /// <summary>Agilent 7820A</summary>
        public static string MODEL_7820A {
            get { return ResourceManager.GetString("MODEL_7820A", resourceCulture); }
        }

        /// <summary>Carrier Gas</summary>
        public static string MSS_CarrierGas {
            get { return ResourceManager.GetString("MSS_CarrierGas", resourceCulture); }
        }

        /// <summary>Carrier Gas Flow</summary>
        public static string MSS_CarrierGasFlow {
            get { return ResourceManager.GetString("MSS_CarrierGasFlow", resourceCulture); }
        }

        /// <summary>Cleaning</summary>
        public static string MSS_Cleaning {
            get { return ResourceManager.GetString("MSS_Cleaning", resourceCulture); }
        }

        /// <summary>Cleaning Elapsed Time</summary>
        public static string MSS_CleaningElapsedTime {
            get { return ResourceManager.GetString("MSS_CleaningElapsedTime", resourceCulture); }
        }

        /// <summary>Cleaning Flow</summary>
        public static string MSS_CleaningFlow {
            get { return ResourceManager.GetString("MSS_CleaningFlow", resourceCulture); }
        }

        /// <summary>Conditioning</summary>
        public static string MSS_Conditioning {
            get { return ResourceManager.GetString("MSS_Conditioning", resourceCulture); }
        }

        /// <summary>Conditioning Elapsed Time</summary>
        public static string MSS_ConditioningElapsedTime {
            get { return ResourceManager.GetString("MSS_ConditioningElapsedTime", resourceCulture); }
        }

        /// <summary>Conditioning Flow</summary>
        public static string MSS_ConditioningFlow {
            get { return ResourceManager.GetString("MSS_ConditioningFlow", resourceCulture); }
        }

        /// <summary>Desorbing</summary>
        public static string MSS_Desorbing {
            get { return ResourceManager.GetString("MSS_Desorbing", resourceCulture); }
        }

        /// <summary>Desorbing Elapsed Time</summary>
        public static string MSS_DesorbingElapsedTime {
            get { return ResourceManager.GetString("MSS_DesorbingElapsedTime", resourceCulture); }
        }

        /// <summary>Leak Detection</summary>
        public static string MSS_LeakDetection {
            get { return ResourceManager.GetString("MSS_LeakDetection", resourceCulture); }
        }

        /// <summary>Pressurizing</summary>
        public static string MSS_Pressurizing {
            get { return ResourceManager.GetString("MSS_Pressurizing", resourceCulture); }
        }

        /// <summary>Pressurizing Elapsed Time</summary>
        public static string MSS_PressurizingElapsedTime {
            get { return ResourceManager.GetString("MSS_PressurizingElapsedTime", resourceCulture); }
        }

        /// <summary>Purging</summary>
        public static string MSS_Purging {
            get { return ResourceManager.GetString("MSS_Purging", resourceCulture); }
        }

        /// <summary>Purging Elapsed Time</summary>
        public static string MSS_PurgingElapsedTime {
            get { return ResourceManager.GetString("MSS_PurgingElapsedTime", resourceCulture); }
        }

        /// <summary>Purging Flow</summary>
        public static string MSS_PurgingFlow {
            get { return ResourceManager.GetString("MSS_PurgingFlow", resourceCulture); }
        }

        /// <summary>Sampling</summary>
        public static string MSS_Sampling {
            get { return ResourceManager.GetString("MSS_Sampling", resourceCulture); }
        }

        /// <summary>Sampling Elapsed Time</summary>
        public static string MSS_SamplingElapsedTime {
            get { return ResourceManager.GetString("MSS_SamplingElapsedTime", resourceCulture); }
        }

        /// <summary>Sampling Flow</summary>
        public static string MSS_SamplingFlow {
            get { return ResourceManager.GetString("MSS_SamplingFlow", resourceCulture); }
        }

        /// <summary>Tube</summary>
        public static string MSS_Tube {
            get { return ResourceManager.GetString("MSS_Tube", resourceCulture); }
        }

        /// <summary>Tube Temp</summary>
        public static string MSS_TubeTemp {
            get { return ResourceManager.GetString("MSS_TubeTemp", resourceCulture); }
        }

        /// <summary>Valve Box</summary>
        public static string MSS_ValveBox {
            get { return ResourceManager.GetString("MSS_ValveBox", resourceCulture); }
        }

        /// <summary>Valve Box Temp</summary>
        public static string MSS_ValveBoxTemp {
            get { return ResourceManager.GetString("MSS_ValveBoxTemp", resourceCulture); }
        }

        /// <summary>Waiting For Desorb</summary>
        public static string MSS_WaitingForDesorb {
            get { return ResourceManager.GetString("MSS_WaitingForDesorb", resourceCulture); }
        }

        /// <summary>Xfer Line</summary>
        public static string MSS_XferLine {
            get { return ResourceManager.GetString("MSS_XferLine", resourceCulture); }
        }

        /// <summary>Xfer Line Temp</summary>
        public static string MSS_XferLineTemp {
            get { return ResourceManager.GetString("MSS_XferLineTemp", resourceCulture); }
        }

        /// <summary>Mini Sample Station</summary>
        public static string MiniSampleStation {
            get { return ResourceManager.GetString("MiniSampleStation", resourceCulture); }
        }

        /// <summary>Mini Sample Station error TE Carrier NF</summary>
        public static string MssError_TE_Carrier_NF {
            get { return ResourceManager.GetString("MssError_TE_Carrier_NF", resourceCulture); }
        }

        /// <summary>Mini Sample Station error TE Carrier SD</summary>
        public static string MssError_TE_Carrier_SD {
            get { return ResourceManager.GetString("MssError_TE_Carrier_SD", resourceCulture); }
        }

        /// <summary>Mini Sample Station error TE Samp NF</summary>
        public static string MssError_TE_Samp_NF {
            get { return ResourceManager.GetString("MssError_TE_Samp_NF", resourceCulture); }
        }

        /// <summary>Mini Sample Station error TE Samp SD</summary>
        public static string MssError_TE_Samp_SD {
            get { return ResourceManager.GetString("MssError_TE_Samp_SD", resourceCulture); }
        }

        /// <summary>Mini Sample Station error TH Tube SD</summary>
        public static string MssError_TH_Tube_SD {
            get { return ResourceManager.GetString("MssError_TH_Tube_SD", resourceCulture); }
        }

        /// <summary>Mini Sample Station error TH Tube SO</summary>
        public static string MssError_TH_Tube_SO {
            get { return ResourceManager.GetString("MssError_TH_Tube_SO", resourceCulture); }
        }

        /// <summary>Mini Sample Station error TH VB SD</summary>
        public static string MssError_TH_VB_SD {
            get { return ResourceManager.GetString("MssError_TH_VB_SD", resourceCulture); }
        }

        /// <summary>Mini Sample Station error TH VB SO</summary>
        public static string MssError_TH_VB_SO {
            get { return ResourceManager.GetString("MssError_TH_VB_SO", resourceCulture); }
        }

        /// <summary>Mini Sample Station error TH XL SD</summary>
        public static string MssError_TH_XL_SD {
            get { return ResourceManager.GetString("MssError_TH_XL_SD", resourceCulture); }
        }

        /// <summary>Mini Sample Station error TH XL SO</summary>
        public static string MssError_TH_XL_SO {
            get { return ResourceManager.GetString("MssError_TH_XL_SO", resourceCulture); }
        }

        /// <summary>Mini Sample Station error TS Leak</summary>
        public static string MssError_TS_Leak {
            get { return ResourceManager.GetString("MssError_TS_Leak", resourceCulture); }
        }

        /// <summary>Mini Sample Station error TS LostComm</summary>
        public static string MssError_TS_LostComm {
            get { return ResourceManager.GetString("MssError_TS_LostComm", resourceCulture); }
        }

        /// <summary>Mini Sample Station error TS NoConnection</summary>
        public static string MssError_TS_NoConnection {
            get { return ResourceManager.GetString("MssError_TS_NoConnection", resourceCulture); }
        }

        /// <summary>Not Ready</summary>
        public static string NOT_READY {
            get { return ResourceManager.GetString("NOT_READY", resourceCulture); }
        }

        /// <summary>Npd Adjusting</summary>
        public static string NPD_ADJUSTING {
            get { return ResourceManager.GetString("NPD_ADJUSTING", resourceCulture); }
        }

        /// <summary>NPD adjust done</summary>
        public static string NPD_ADJUST_DONE {
            get { return ResourceManager.GetString("NPD_ADJUST_DONE", resourceCulture); }
        }

        /// <summary>NPD adjust failed</summary>
        public static string NPD_ADJUST_FAIL {
            get { return ResourceManager.GetString("NPD_ADJUST_FAIL", resourceCulture); }
        }

        /// <summary>Npd Adjust Off</summary>
        public static string NPD_ADJUST_OFF {
            get { return ResourceManager.GetString("NPD_ADJUST_OFF", resourceCulture); }
        }

        /// <summary>Npd Adjust Waiting</summary>
        public static string NPD_ADJUST_WAITING {
            get { return ResourceManager.GetString("NPD_ADJUST_WAITING", resourceCulture); }
        }

        /// <summary>Npd Bead Off</summary>
        public static string NPD_BEAD_OFF {
            get { return ResourceManager.GetString("NPD_BEAD_OFF", resourceCulture); }
        }

        /// <summary>Npd Bead Slewing</summary>
        public static string NPD_BEAD_SLEWING {
            get { return ResourceManager.GetString("NPD_BEAD_SLEWING", resourceCulture); }
        }

        /// <summary>Npd Bead Waiting</summary>
        public static string NPD_BEAD_WAITING {
            get { return ResourceManager.GetString("NPD_BEAD_WAITING", resourceCulture); }
        }

        /// <summary>Npd Broken</summary>
        public static string NPD_BROKEN {
            get { return ResourceManager.GetString("NPD_BROKEN", resourceCulture); }
        }

        /// <summary>Npd Shutdown</summary>
        public static string NPD_SHUTDOWN {
            get { return ResourceManager.GetString("NPD_SHUTDOWN", resourceCulture); }
        }

        /// <summary>Off</summary>
        public static string OFF {
            get { return ResourceManager.GetString("OFF", resourceCulture); }
        }

        /// <summary>Offline</summary>
        public static string OFFLINE {
            get { return ResourceManager.GetString("OFFLINE", resourceCulture); }
        }

        /// <summary>ohms</summary>
        public static string OHMS {
            get { return ResourceManager.GetString("OHMS", resourceCulture); }
        }

        /// <summary>On</summary>
        public static string ON {
            get { return ResourceManager.GetString("ON", resourceCulture); }
        }

        /// <summary>Oven</summary>
        public static string OVEN {
            get { return ResourceManager.GetString("OVEN", resourceCulture); }
        }

        /// <summary>Oven Temperature</summary>
        public static string OVEN_TEMPERATURE {
            get { return ResourceManager.GetString("OVEN_TEMPERATURE", resourceCulture); }
        }

        /// <summary>Packed</summary>
        public static string PACKED {
            get { return ResourceManager.GetString("PACKED", resourceCulture); }
        }

        /// <summary>PCM A</summary>
        public static string PCM_A {
            get { return ResourceManager.GetString("PCM_A", resourceCulture); }
        }

        /// <summary>PCM A Channel A</summary>
        public static string PCM_A_CHANNEL_A {
            get { return ResourceManager.GetString("PCM_A_CHANNEL_A", resourceCulture); }
        }

        /// <summary>PCM A Channel B</summary>
        public static string PCM_A_CHANNEL_B {
            get { return ResourceManager.GetString("PCM_A_CHANNEL_B", resourceCulture); }
        }

        /// <summary>PCM B</summary>
        public static string PCM_B {
            get { return ResourceManager.GetString("PCM_B", resourceCulture); }
        }

        /// <summary>PCM B Channel A</summary>
        public static string PCM_B_CHANNEL_A {
            get { return ResourceManager.GetString("PCM_B_CHANNEL_A", resourceCulture); }
        }

        /// <summary>PCM B Channel B</summary>
        public static string PCM_B_CHANNEL_B {
            get { return ResourceManager.GetString("PCM_B_CHANNEL_B", resourceCulture); }
        }

        /// <summary>PCM C</summary>
        public static string PCM_C {
            get { return ResourceManager.GetString("PCM_C", resourceCulture); }
        }

        /// <summary>PCM C Channel A</summary>
        public static string PCM_C_CHANNEL_A {
            get { return ResourceManager.GetString("PCM_C_CHANNEL_A", resourceCulture); }
        }

        /// <summary>PCM C Channel B</summary>
        public static string PCM_C_CHANNEL_B {
            get { return ResourceManager.GetString("PCM_C_CHANNEL_B", resourceCulture); }
        }

        /// <summary>Post Run</summary>
        public static string POST_RUN {
            get { return ResourceManager.GetString("POST_RUN", resourceCulture); }
        }

        /// <summary>Pressure</summary>
        public static string PRESSURE {
            get { return ResourceManager.GetString("PRESSURE", resourceCulture); }
        }

        /// <summary>psi</summary>
        public static string PSI {
            get { return ResourceManager.GetString("PSI", resourceCulture); }
        }

        /// <summary>Triple Quad</summary>
        public static string QQQ_Description {
            get { return ResourceManager.GetString("QQQ_Description", resourceCulture); }
        }

        /// <summary>He Quench Gas</summary>
        public static string QQQ_HeQuenchGas {
            get { return ResourceManager.GetString("QQQ_HeQuenchGas", resourceCulture); }
        }

        /// <summary>N2/Ar Collision Gas</summary>
        public static string QQQ_N2ArCollisionGas {
            get { return ResourceManager.GetString("QQQ_N2ArCollisionGas", resourceCulture); }
        }

        /// <summary>Ready</summary>
        public static string READY {
            get { return ResourceManager.GetString("READY", resourceCulture); }
        }

        /// <summary>ALS error</summary>
        public static string RECOVERABLE_ERROR_ALS_ERROR {
            get { return ResourceManager.GetString("RECOVERABLE_ERROR_ALS_ERROR", resourceCulture); }
        }

        /// <summary>The sampler reported an error.</summary>
        public static string RECOVERABLE_ERROR_DESC_ALS_ERROR {
            get { return ResourceManager.GetString("RECOVERABLE_ERROR_DESC_ALS_ERROR", resourceCulture); }
        }

        /// <summary>The run was stopped at the GC.</summary>
        public static string RECOVERABLE_ERROR_DESC_GC_STOP {
            get { return ResourceManager.GetString("RECOVERABLE_ERROR_DESC_GC_STOP", resourceCulture); }
        }

        /// <summary>GC stopped</summary>
        public static string RECOVERABLE_ERROR_GC_STOP {
            get { return ResourceManager.GetString("RECOVERABLE_ERROR_GC_STOP", resourceCulture); }
        }

        /// <summary>Resource Conservation</summary>
        public static string RESOURCE_CONSERVATION {
            get { return ResourceManager.GetString("RESOURCE_CONSERVATION", resourceCulture); }
        }

        /// <summary>Set when the GC sleeps and wakes to save gas and power while it is not in use.</summary>
        public static string RESOURCE_CONSERVATION_TEXT {
            get { return ResourceManager.GetString("RESOURCE_CONSERVATION_TEXT", resourceCulture); }
        }

        /// <summary>Run Time</summary>
        public static string RUN_TIME {
            get { return ResourceManager.GetString("RUN_TIME", resourceCulture); }
        }

        /// <summary>Septum Purge Flow</summary>
        public static string SEPTUM_PURGE_FLOW {
            get { return ResourceManager.GetString("SEPTUM_PURGE_FLOW", resourceCulture); }
        }

        /// <summary>Set bead failed</summary>
        public static string SETBEAD_FAIL {
            get { return ResourceManager.GetString("SETBEAD_FAIL", resourceCulture); }
        }

        /// <summary>Other</summary>
        public static string SIG_OTHER {
            get { return ResourceManager.GetString("SIG_OTHER", resourceCulture); }
        }

        /// <summary>Signal units</summary>
        public static string SIG_UNITS {
            get { return ResourceManager.GetString("SIG_UNITS", resourceCulture); }
        }

        /// <summary>Multiposition Valve</summary>
        public static string SUBSYSTEM_MULTIPOSITION_VALVE_DVC {
            get { return ResourceManager.GetString("SUBSYSTEM_MULTIPOSITION_VALVE_DVC", resourceCulture); }
        }

        /// <summary>Syringe</summary>
        public static string SYRINGE {
            get { return ResourceManager.GetString("SYRINGE", resourceCulture); }
        }

        /// <summary>of syringe size</summary>
        public static string SYRINGE_SIZE {
            get { return ResourceManager.GetString("SYRINGE_SIZE", resourceCulture); }
        }

        /// <summary>Temperature</summary>
        public static string TEMPERATURE {
            get { return ResourceManager.GetString("TEMPERATURE", resourceCulture); }
        }

        /// <summary>Temperature 2</summary>
        public static string TEMPERATURE2 {
            get { return ResourceManager.GetString("TEMPERATURE2", resourceCulture); }
        }

        /// <summary>Tray Chiller Heater</summary>
        public static string TRAY_CHILLER_HEATER {
            get { return ResourceManager.GetString("TRAY_CHILLER_HEATER", resourceCulture); }
        }

        /// <summary>Tray parked</summary>
        public static string TRAY_PARKED {
            get { return ResourceManager.GetString("TRAY_PARKED", resourceCulture); }
        }

        /// <summary>Unknown</summary>
        public static string UNKNOWN {
            get { return ResourceManager.GetString("UNKNOWN", resourceCulture); }
        }

        /// <summary>Unlocked</summary>
        public static string UNLOCKED {
            get { return ResourceManager.GetString("UNLOCKED", resourceCulture); }
        }

        /// <summary>Utility Flow</summary>
        public static string UTILITY_FLOW {
            get { return ResourceManager.GetString("UTILITY_FLOW", resourceCulture); }
        }

        /// <summary>Valve</summary>
        public static string VALVE {
            get { return ResourceManager.GetString("VALVE", resourceCulture); }
        }

        /// <summary>Valves</summary>
        public static string VALVES {
            get { return ResourceManager.GetString("VALVES", resourceCulture); }
        }

        /// <summary>Valve Box</summary>
        public static string VALVE_BOX {
            get { return ResourceManager.GetString("VALVE_BOX", resourceCulture); }
        }

        /// <summary>Valve Box 2</summary>
        public static string VALVE_BOX2 {
            get { return ResourceManager.GetString("VALVE_BOX2", resourceCulture); }
        }

        /// <summary>&lt;unknown&gt;</summary>
        public static string _UNKNOWN {
            get { return ResourceManager.GetString("_UNKNOWN", resourceCulture); }
        }

        /// <summary>°C</summary>
        public static string degC {
            get { return ResourceManager.GetString("degC", resourceCulture); }
        }

        /// <summary>µL</summary>
        public static string microLiters {
            get { return ResourceManager.GetString("microLiters", resourceCulture); }
        }

        /// <summary>min</summary>
        public static string minute {
            get { return ResourceManager.GetString("minute", resourceCulture); }
        }
    }
}
