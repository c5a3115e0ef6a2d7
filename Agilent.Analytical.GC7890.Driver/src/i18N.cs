/*
 * Serves named strings and bitmaps from one embedded resource set as static read-only properties,
 * and looks each one up at the moment it is read. Every property goes through the shared
 * ResourceManager, which is built on the first read, kept in a static field and reused after that.
 * Every property also passes the shared resourceCulture, so one Culture setting governs all
 * lookups. Nothing is cached in this class, so a change to Culture takes effect on the next read
 * of any property. String properties call GetString, and bitmap properties call GetObject and then
 * cast the result to Bitmap.
 */
namespace Agilent.Analytical.GC7890.Driver
{
	
	/// <summary>
	///	Strongly typed resource class for looking up localized strings and images.
	/// </summary>
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	public class i18N {
		
		/// <summary>
		/// Null until the first read of ResourceManager builds it, and never reset after that.
		/// Every later lookup reuses this one manager and the resource sets it has already loaded.
		/// </summary>
		private static global::System.Resources.ResourceManager resourceMan;
		
		/// <summary>
		/// Culture passed to every lookup; it starts as null. A null culture makes ResourceManager
		/// use the calling thread's CurrentUICulture, so lookups follow each thread's UI culture
		/// until Culture is assigned. The field is static, so any value set here applies to every
		/// caller on every thread.
		/// </summary>
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		/// <summary>
		/// The internal constructor stops code outside this assembly from creating instances. Every
		/// member is static, so an instance would hold nothing, and the attribute silences the
		/// analysis warning about a constructor that is never called.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal i18N() {
		}
		
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			// Builds the manager on first read. The base name is the namespace plus the class
			// name, and the resources are loaded from the assembly that contains this class. If
			// this string and the embedded resource name drift apart, lookups throw
			// MissingManifestResourceException instead of returning text.
			get {
				// ReferenceEquals compares references only, so no equality operator can affect the
				// test for the first call.
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Agilent.Analytical.GC7890.Driver.i18N", typeof(i18N).Assembly);
					resourceMan = temp;
				}
				// Every property getter below reaches its resource through this value, so all of
				// them share one manager and its loaded resource sets.
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static global::System.Globalization.CultureInfo Culture {
			// Returns the last value assigned, or null if none was assigned, in which case each
			// lookup uses the reading thread's UI culture.
			get {
				return resourceCulture;
			}
			// Assigning null brings back per-thread UI culture lookups. Assigning a culture pins
			// every later lookup from every thread to it; for keys that culture lacks,
			// ResourceManager falls back through its parent cultures to the neutral resources.
			set {
				resourceCulture = value;
			}
		}
		
		/// <summary>
		/// Reads the string stored under the key AcqCompleteNotInitialized for resourceCulture.
		/// GetString returns null when no resource set on the culture fallback chain defines this
		/// key, so code that displays or formats the result must handle null. Keys are matched
		/// case-sensitively, so the literal must equal the resource entry name exactly.
		/// </summary>
		public static string AcqCompleteNotInitialized {
			get {
				return ResourceManager.GetString("AcqCompleteNotInitialized", resourceCulture);
			}
		}
		
		/// <summary>
		/// Fetches the object stored under a key spelled exactly like the property name, using
		/// GetObject, and casts it to Bitmap. A missing key gives null, which the cast passes
		/// through unchanged. An entry of any other type makes the cast throw InvalidCastException
		/// at this line.
		/// </summary>
		public static System.Drawing.Bitmap Agilent_Eco_Label___16x16___24___Trans {
			get {
				object obj = ResourceManager.GetObject("Agilent_Eco_Label___16x16___24___Trans", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// Uses the same lookup as the 16x16 variant above but a key of its own, so the two images
		/// are independent entries and either one can be absent while the other still resolves.
		/// </summary>
		public static System.Drawing.Bitmap Agilent_Eco_Label___48x48___24___Trans {
			get {
				object obj = ResourceManager.GetObject("Agilent_Eco_Label___48x48___24___Trans", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// Looked up afresh on every read, so a caller that keeps the returned string holds the
		/// text of whatever culture was active at that moment, even if Culture changes later.
		/// </summary>
		public static string ALS {
			get {
				return ResourceManager.GetString("ALS", resourceCulture);
			}
		}

		/// <summary>
		/// The Abort and Skip variants are separate keys. A culture that translates one but not the
		/// other falls back only for the missing one, so the pair can come back in two different
		/// languages.
		/// </summary>
		public static string AlsErrorAbortLogString {
			get {
				return ResourceManager.GetString("AlsErrorAbortLogString", resourceCulture);
			}
		}
		
		/// <summary>
		/// Same pattern as the Abort variant above; the two literals differ only in the middle
		/// word, and each must match its own resource entry.
		/// </summary>
		public static string AlsErrorSkipLogString {
			get {
				return ResourceManager.GetString("AlsErrorSkipLogString", resourceCulture);
			}
		}
		
		/// <summary>
		/// Depends only on the shared manager and culture, not on any connection or instrument
		/// state, so it can be read at any time.
		/// </summary>
		public static string AlsStartFailed {
			get {
				return ResourceManager.GetString("AlsStartFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// One of three keyboard-locking keys, with LockKeyboardDuringRun and NeverLockKeyboard,
		/// each looked up on its own. Any one returns null only when neither the chosen culture nor
		/// any culture on its fallback chain defines it.
		/// </summary>
		public static string AlwaysLockKeyboard {
			get {
				return ResourceManager.GetString("AlwaysLockKeyboard", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of the AnalyticalChannel_ keys. ResourceManager treats the prefix and underscore
		/// as ordinary characters of the key, so the prefix only groups names and has no effect on
		/// lookup.
		/// </summary>
		public static string AnalyticalChannel_EMF {
			get {
				return ResourceManager.GetString("AnalyticalChannel_EMF", resourceCulture);
			}
		}
		
		/// <summary>
		/// Resolved independently of the other AnalyticalChannel_ keys; a null result here says
		/// nothing about whether its sibling keys exist.
		/// </summary>
		public static string AnalyticalChannel_NotAvailable {
			get {
				return ResourceManager.GetString("AnalyticalChannel_NotAvailable", resourceCulture);
			}
		}
		
		/// <summary>
		/// PositionBack and PositionFront are separate entries; nothing derives one text from the
		/// other.
		/// </summary>
		public static string AnalyticalChannel_PositionBack {
			get {
				return ResourceManager.GetString("AnalyticalChannel_PositionBack", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front counterpart of the key above. A rename must change both the property literal and
		/// the resource entry in step, or the lookup returns null.
		/// </summary>
		public static string AnalyticalChannel_PositionFront {
			get {
				return ResourceManager.GetString("AnalyticalChannel_PositionFront", resourceCulture);
			}
		}
		
		/// <summary>
		/// The key contains a second underscore between Run and Conditions; exact matching means
		/// that spelling must be kept character for character.
		/// </summary>
		public static string AnalyticalChannel_Run_Conditions {
			get {
				return ResourceManager.GetString("AnalyticalChannel_Run_Conditions", resourceCulture);
			}
		}
		
		/// <summary>
		/// AnalyticalChannel_RunTime and AnalyticalChannel_RunTimeExt_Message are distinct keys,
		/// although one is a prefix of the other; the lookup matches whole keys only.
		/// </summary>
		public static string AnalyticalChannel_RunTime {
			get {
				return ResourceManager.GetString("AnalyticalChannel_RunTime", resourceCulture);
			}
		}
		
		/// <summary>
		/// Returns the entry for AnalyticalChannel_RunTimeExt_Message. If callers use it as a
		/// format string, every translation must keep the same placeholders, because nothing here
		/// checks the text.
		/// </summary>
		public static string AnalyticalChannel_RunTimeExt_Message {
			get {
				return ResourceManager.GetString("AnalyticalChannel_RunTimeExt_Message", resourceCulture);
			}
		}
		
		/// <summary>
		/// Plain string lookup; no per-injector variant exists under this key, so front and back
		/// share one entry.
		/// </summary>
		public static string AnalyticalChannel_Syringe {
			get {
				return ResourceManager.GetString("AnalyticalChannel_Syringe", resourceCulture);
			}
		}
		
		/// <summary>
		/// Last of the AnalyticalChannel_ group; it resolves with the same culture and fallback
		/// rules as the rest.
		/// </summary>
		public static string AnalyticalChannel_UninventoriedColumn {
			get {
				return ResourceManager.GetString("AnalyticalChannel_UninventoriedColumn", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of the AT_ keys; like every string property here, the key literal is identical to
		/// the property name.
		/// </summary>
		public static string AT_ConfigHasChanged {
			get {
				return ResourceManager.GetString("AT_ConfigHasChanged", resourceCulture);
			}
		}

		/// <summary>
		/// The key spells HaveChanged after a plural noun; each wording is its own entry and must
		/// exist as written.
		/// </summary>
		public static string AT_DiagnosticCounterHaveChanged {
			get {
				return ResourceManager.GetString("AT_DiagnosticCounterHaveChanged", resourceCulture);
			}
		}
		
		/// <summary>
		/// AT_GCHasChanged and AT_GCHaveChanged differ only in Has and Have. Lookup is exact, so a
		/// caller that reads one where it meant the other gets that entry's text with no error.
		/// </summary>
		public static string AT_GCHasChanged {
			get {
				return ResourceManager.GetString("AT_GCHasChanged", resourceCulture);
			}
		}
		
		/// <summary>
		/// Plural-form sibling of AT_GCHasChanged, resolved on its own.
		/// </summary>
		public static string AT_GCHaveChanged {
			get {
				return ResourceManager.GetString("AT_GCHaveChanged", resourceCulture);
			}
		}
		
		/// <summary>
		/// Third GC variant in the AT_ group; Num marks a separate key, not an argument passed to
		/// the lookup.
		/// </summary>
		public static string AT_GCNumHasChanged {
			get {
				return ResourceManager.GetString("AT_GCNumHasChanged", resourceCulture);
			}
		}
		
		/// <summary>
		/// Single AT_ entry outside the GC family; it is resolved like the others.
		/// </summary>
		public static string AT_SamplerChanged {
			get {
				return ResourceManager.GetString("AT_SamplerChanged", resourceCulture);
			}
		}
		
		/// <summary>
		/// The mixed capitals in AttemptingBFeatureOnAnA must be kept letter for letter, because
		/// the default case-sensitive lookup finds nothing for a key that differs only in case.
		/// </summary>
		public static string AttemptingBFeatureOnAnA {
			get {
				return ResourceManager.GetString("AttemptingBFeatureOnAnA", resourceCulture);
			}
		}
		
		/// <summary>
		/// AuxDetector1 and AuxDetector2 are separate entries. Nothing here computes one from the
		/// other or checks a number range.
		/// </summary>
		public static string AuxDetector1 {
			get {
				return ResourceManager.GetString("AuxDetector1", resourceCulture);
			}
		}
		
		/// <summary>
		/// Second numbered key. A third number would need its own property and its own resource
		/// entry.
		/// </summary>
		public static string AuxDetector2 {
			get {
				return ResourceManager.GetString("AuxDetector2", resourceCulture);
			}
		}
		
		/// <summary>
		/// Returns the bitmap stored under the key axy. An entry of another type under this key
		/// throws InvalidCastException at the cast, and a missing entry returns null.
		/// </summary>
		public static System.Drawing.Bitmap axy {
			get {
				object obj = ResourceManager.GetObject("axy", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// Back counterpart of FrontDetector; each is looked up independently.
		/// </summary>
		public static string BackDetector {
			get {
				return ResourceManager.GetString("BackDetector", resourceCulture);
			}
		}
		
		/// <summary>
		/// One of a Front and Back pair of door-open keys; each side has its own entry.
		/// </summary>
		public static string BackInjectorDoorOpen {
			get {
				return ResourceManager.GetString("BackInjectorDoorOpen", resourceCulture);
			}
		}
		
		/// <summary>
		/// Paired with FrontInjectorNotMounted; both follow the same lookup path with different
		/// keys.
		/// </summary>
		public static string BackInjectorNotMounted {
			get {
				return ResourceManager.GetString("BackInjectorNotMounted", resourceCulture);
			}
		}
		
		/// <summary>
		/// Back counterpart of FrontInlet.
		/// </summary>
		public static string BackInlet {
			get {
				return ResourceManager.GetString("BackInlet", resourceCulture);
			}
		}
		
		/// <summary>
		/// Back counterpart of FrontTower; BackTower is also used in the Pretreat_ keys as part of
		/// longer names, but those are distinct entries.
		/// </summary>
		public static string BackTower {
			get {
				return ResourceManager.GetString("BackTower", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of three Barcode keys; each resolves separately through the shared culture.
		/// </summary>
		public static string BarcodeCannotRead {
			get {
				return ResourceManager.GetString("BarcodeCannotRead", resourceCulture);
			}
		}

		/// <summary>
		/// BarcodeMismatchContinue and BarcodeMismatchStop differ only in the last word and must
		/// each be defined; a missing one comes back as null while the other still resolves.
		/// </summary>
		public static string BarcodeMismatchContinue {
			get {
				return ResourceManager.GetString("BarcodeMismatchContinue", resourceCulture);
			}
		}

		/// <summary>
		/// Stop counterpart of the Continue entry above.
		/// </summary>
		public static string BarcodeMismatchStop {
			get {
				return ResourceManager.GetString("BarcodeMismatchStop", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of the BC_ keys; the prefix is part of the key and carries no meaning for
		/// ResourceManager.
		/// </summary>
		public static string BC_AddLN {
			get {
				return ResourceManager.GetString("BC_AddLN", resourceCulture);
			}
		}

		/// <summary>
		/// Looked up under BC_ColumnAddSN. The property name and the resource entry must stay
		/// identical for the lookup to succeed.
		/// </summary>
		public static string BC_ColumnAddSN {
			get {
				return ResourceManager.GetString("BC_ColumnAddSN", resourceCulture);
			}
		}
		
		/// <summary>
		/// Returns the BC_ColumnDims entry; no sizing data is computed here, only the stored text
		/// is returned.
		/// </summary>
		public static string BC_ColumnDims {
			get {
				return ResourceManager.GetString("BC_ColumnDims", resourceCulture);
			}
		}
		
		/// <summary>
		/// BC_ColumnError, BC_LinerError and BC_SyringeError are three parallel keys, and each
		/// needs its own translation.
		/// </summary>
		public static string BC_ColumnError {
			get {
				return ResourceManager.GetString("BC_ColumnError", resourceCulture);
			}
		}
		
		/// <summary>
		/// Resolved on every read, so text shown for this key follows Culture changes made between
		/// reads.
		/// </summary>
		public static string BC_ColumnInstall {
			get {
				return ResourceManager.GetString("BC_ColumnInstall", resourceCulture);
			}
		}
		
		/// <summary>
		/// BC_ColumnLog and BC_ItemLog are separate entries, though the names share a suffix.
		/// </summary>
		public static string BC_ColumnLog {
			get {
				return ResourceManager.GetString("BC_ColumnLog", resourceCulture);
			}
		}
		
		/// <summary>
		/// Plain lookup under BC_DataCleared.
		/// </summary>
		public static string BC_DataCleared {
			get {
				return ResourceManager.GetString("BC_DataCleared", resourceCulture);
			}
		}
		
		/// <summary>
		/// The item-level counterpart of BC_ColumnLog.
		/// </summary>
		public static string BC_ItemLog {
			get {
				return ResourceManager.GetString("BC_ItemLog", resourceCulture);
			}
		}
		
		/// <summary>
		/// Liner member of the BC_ error trio.
		/// </summary>
		public static string BC_LinerError {
			get {
				return ResourceManager.GetString("BC_LinerError", resourceCulture);
			}
		}
		
		/// <summary>
		/// Returns null rather than throwing if only this key is missing; ResourceManager throws
		/// only when no resource set can be found at all.
		/// </summary>
		public static string BC_LookupFailed {
			get {
				return ResourceManager.GetString("BC_LookupFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// Syringe member of the BC_ error trio.
		/// </summary>
		public static string BC_SyringeError {
			get {
				return ResourceManager.GetString("BC_SyringeError", resourceCulture);
			}
		}
		
		/// <summary>
		/// A success message lookup with no arguments; any values shown alongside it would come
		/// from the caller.
		/// </summary>
		public static string CalibrationSuccess {
			get {
				return ResourceManager.GetString("CalibrationSuccess", resourceCulture);
			}
		}
		
		/// <summary>
		/// CannotConnect and FATAL_CANT_CONNECT are different keys with different casing; neither
		/// falls back to the other.
		/// </summary>
		public static string CannotConnect {
			get {
				return ResourceManager.GetString("CannotConnect", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of the Cant prefixed keys, each an independent entry.
		/// </summary>
		public static string CantCalibrate {
			get {
				return ResourceManager.GetString("CantCalibrate", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under CantDoRequest exactly as written.
		/// </summary>
		public static string CantDoRequest {
			get {
				return ResourceManager.GetString("CantDoRequest", resourceCulture);
			}
		}
		
		/// <summary>
		/// Resolved separately from ColumnLockOK and ColumnLockReqRefused, which are keys of their
		/// own.
		/// </summary>
		public static string CantLockColumn {
			get {
				return ResourceManager.GetString("CantLockColumn", resourceCulture);
			}
		}
		
		/// <summary>
		/// CantOwnGC, CCalCantOwnGC and CCCantOwnGC share an ending but are three separate entries.
		/// </summary>
		public static string CantOwnGC {
			get {
				return ResourceManager.GetString("CantOwnGC", resourceCulture);
			}
		}
		
		/// <summary>
		/// CantSetLiner and CantSetSyringe form a parallel pair; each must be present for its
		/// lookup to return text.
		/// </summary>
		public static string CantSetLiner {
			get {
				return ResourceManager.GetString("CantSetLiner", resourceCulture);
			}
		}
		
		/// <summary>
		/// Syringe member of the CantSet pair.
		/// </summary>
		public static string CantSetSyringe {
			get {
				return ResourceManager.GetString("CantSetSyringe", resourceCulture);
			}
		}
		
		/// <summary>
		/// CAT_HasChanged, CAT_HaveChanged and CAT_NumHasChanged mirror the AT_ trio under a
		/// different prefix; the two groups do not share entries.
		/// </summary>
		public static string CAT_HasChanged {
			get {
				return ResourceManager.GetString("CAT_HasChanged", resourceCulture);
			}
		}
		
		/// <summary>
		/// Plural-form entry of the CAT_ trio.
		/// </summary>
		public static string CAT_HaveChanged {
			get {
				return ResourceManager.GetString("CAT_HaveChanged", resourceCulture);
			}
		}
	
		/// <summary>
		/// Num variant of the CAT_ trio; the count is not passed to the lookup.
		/// </summary>
		public static string CAT_NumHasChanged {
			get {
				return ResourceManager.GetString("CAT_NumHasChanged", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of the CC_ keys, looked up under CC_Ask.
		/// </summary>
		public static string CC_Ask {
			get {
				return ResourceManager.GetString("CC_Ask", resourceCulture);
			}
		}
		
		/// <summary>
		/// CC_Comp1 and CC_Comp2 are numbered separately; nothing here picks between them.
		/// </summary>
		public static string CC_Comp1 {
			get {
				return ResourceManager.GetString("CC_Comp1", resourceCulture);
			}
		}
		
		/// <summary>
		/// Second numbered CC_ entry.
		/// </summary>
		public static string CC_Comp2 {
			get {
				return ResourceManager.GetString("CC_Comp2", resourceCulture);
			}
		}
		
		/// <summary>
		/// The key text CC_NEED_A1_09 is used exactly as it stands, underscores and digits
		/// included.
		/// </summary>
		public static string CC_NEED_A1_09 {
			get {
				return ResourceManager.GetString("CC_NEED_A1_09", resourceCulture);
			}
		}
		
		/// <summary>
		/// Caption entry for the CC_ group, resolved like any other string.
		/// </summary>
		public static string CC_Title {
			get {
				return ResourceManager.GetString("CC_Title", resourceCulture);
			}
		}
		
		/// <summary>
		/// Shares its ending with CantOwnGC but is looked up under CCalCantOwnGC.
		/// </summary>
		public static string CCalCantOwnGC {
			get {
				return ResourceManager.GetString("CCalCantOwnGC", resourceCulture);
			}
		}
		
		/// <summary>
		/// CCalReqRefused and CCReqRefused differ by three letters; exact matching keeps them
		/// apart.
		/// </summary>
		public static string CCalReqRefused {
			get {
				return ResourceManager.GetString("CCalReqRefused", resourceCulture);
			}
		}
		
		/// <summary>
		/// CC-prefixed counterpart of CCalCantOwnGC.
		/// </summary>
		public static string CCCantOwnGC {
			get {
				return ResourceManager.GetString("CCCantOwnGC", resourceCulture);
			}
		}
		
		/// <summary>
		/// Counterpart of CCalReqRefused under the shorter prefix.
		/// </summary>
		public static string CCReqRefused {
			get {
				return ResourceManager.GetString("CCReqRefused", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of the CF_ keys; as with every prefix here, CF_ only groups the names.
		/// </summary>
		public static string CF_AttemptingConnectionToGC {
			get {
				return ResourceManager.GetString("CF_AttemptingConnectionToGC", resourceCulture);
			}
		}
		
		/// <summary>
		/// CF_NeverRelinquishOwnership and CF_RelinquishOwnership are separate entries, and one key
		/// does not contain the other for lookup purposes.
		/// </summary>
		public static string CF_NeverRelinquishOwnership {
			get {
				return ResourceManager.GetString("CF_NeverRelinquishOwnership", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under CF_RelinquishOwnership.
		/// </summary>
		public static string CF_RelinquishOwnership {
			get {
				return ResourceManager.GetString("CF_RelinquishOwnership", resourceCulture);
			}
		}

		/// <summary>
		/// Success and Unsuccessful connection keys are independent; a missing translation for one
		/// does not affect the other.
		/// </summary>
		public static string CF_SuccessfulConnectionToGC {
			get {
				return ResourceManager.GetString("CF_SuccessfulConnectionToGC", resourceCulture);
			}
		}
		
		/// <summary>
		/// Failure counterpart of CF_SuccessfulConnectionToGC.
		/// </summary>
		public static string CF_UnsuccessfulConnectionToGC {
			get {
				return ResourceManager.GetString("CF_UnsuccessfulConnectionToGC", resourceCulture);
			}
		}
		
		/// <summary>
		/// CF_UsingConfigFromDataSystem and its _BetterWording sibling both exist as separate keys;
		/// which one a caller reads decides the text shown.
		/// </summary>
		public static string CF_UsingConfigFromDataSystem {
			get {
				return ResourceManager.GetString("CF_UsingConfigFromDataSystem", resourceCulture);
			}
		}
		
		/// <summary>
		/// Longer sibling key; it is matched as a whole, not as an extension of
		/// CF_UsingConfigFromDataSystem.
		/// </summary>
		public static string CF_UsingConfigFromDataSystem_BetterWording {
			get {
				return ResourceManager.GetString("CF_UsingConfigFromDataSystem_BetterWording", resourceCulture);
			}
		}
		
		/// <summary>
		/// Bitmap under the key cfg, fetched and cast like the other image properties.
		/// </summary>
		public static System.Drawing.Bitmap cfg {
			get {
				object obj = ResourceManager.GetObject("cfg", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// Bitmap under the key cnt.
		/// </summary>
		public static System.Drawing.Bitmap cnt {
			get {
				object obj = ResourceManager.GetObject("cnt", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// Bitmap under the key col; it is unrelated to the string keys Column and Columns, because
		/// image and string lookups both use plain key names and these keys differ.
		/// </summary>
		public static System.Drawing.Bitmap col {
			get {
				object obj = ResourceManager.GetObject("col", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// Column and Columns are separate keys; no pluralisation happens in code.
		/// </summary>
		public static string Column {
			get {
				return ResourceManager.GetString("Column", resourceCulture);
			}
		}
		
		/// <summary>
		/// One of three keyboard column-state keys (Cleared, Locked, Unlocked), each its own entry.
		/// </summary>
		public static string ColumnClearedKeyboard {
			get {
				return ResourceManager.GetString("ColumnClearedKeyboard", resourceCulture);
			}
		}
		
		/// <summary>
		/// Locked member of the keyboard column trio.
		/// </summary>
		public static string ColumnLockedKeyboard {
			get {
				return ResourceManager.GetString("ColumnLockedKeyboard", resourceCulture);
			}
		}
		
		/// <summary>
		/// ColumnLockOK and ColumnLockReqRefused pair with CantLockColumn; the three keys resolve
		/// separately.
		/// </summary>
		public static string ColumnLockOK {
			get {
				return ResourceManager.GetString("ColumnLockOK", resourceCulture);
			}
		}
		
		/// <summary>
		/// Refusal counterpart of ColumnLockOK.
		/// </summary>
		public static string ColumnLockReqRefused {
			get {
				return ResourceManager.GetString("ColumnLockReqRefused", resourceCulture);
			}
		}
		
		/// <summary>
		/// Plural key, resolved independently of Column.
		/// </summary>
		public static string Columns {
			get {
				return ResourceManager.GetString("Columns", resourceCulture);
			}
		}
		
		/// <summary>
		/// ColumnScanned and ColumnScannedNotFound differ only by the NotFound suffix.
		/// </summary>
		public static string ColumnScanned {
			get {
				return ResourceManager.GetString("ColumnScanned", resourceCulture);
			}
		}
		
		/// <summary>
		/// NotFound variant of ColumnScanned, with the same pattern as LinerScannedNotFound and
		/// SyringeScannedNotFound.
		/// </summary>
		public static string ColumnScannedNotFound {
			get {
				return ResourceManager.GetString("ColumnScannedNotFound", resourceCulture);
			}
		}
		
		/// <summary>
		/// Unlocked member of the keyboard column trio.
		/// </summary>
		public static string ColumnUnlockedKeyboard {
			get {
				return ResourceManager.GetString("ColumnUnlockedKeyboard", resourceCulture);
			}
		}
		
		/// <summary>
		/// Conditioning_Method, LoadConditioningMethod and Set_Conditioning_Method are three
		/// distinct keys.
		/// </summary>
		public static string Conditioning_Method {
			get {
				return ResourceManager.GetString("Conditioning_Method", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ConditioningRunStarted.
		/// </summary>
		public static string ConditioningRunStarted {
			get {
				return ResourceManager.GetString("ConditioningRunStarted", resourceCulture);
			}
		}
		
		/// <summary>
		/// ConfigChanged and ConfigUnchanged are a paired set; each must be defined to resolve.
		/// </summary>
		public static string ConfigChanged {
			get {
				return ResourceManager.GetString("ConfigChanged", resourceCulture);
			}
		}
		
		/// <summary>
		/// ConfigHelp and ConfigHelpCaption are body and caption keys looked up separately, which
		/// matches the MethodHelp and StatusHelp pairs.
		/// </summary>
		public static string ConfigHelp {
			get {
				return ResourceManager.GetString("ConfigHelp", resourceCulture);
			}
		}
		
		/// <summary>
		/// Caption member of the ConfigHelp pair.
		/// </summary>
		public static string ConfigHelpCaption {
			get {
				return ResourceManager.GetString("ConfigHelpCaption", resourceCulture);
			}
		}
		
		/// <summary>
		/// Unchanged counterpart of ConfigChanged.
		/// </summary>
		public static string ConfigUnchanged {
			get {
				return ResourceManager.GetString("ConfigUnchanged", resourceCulture);
			}
		}
		
		/// <summary>
		/// Single generic key, resolved with the shared culture.
		/// </summary>
		public static string Confirmation {
			get {
				return ResourceManager.GetString("Confirmation", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ContinueFoundIdle.
		/// </summary>
		public static string ContinueFoundIdle {
			get {
				return ResourceManager.GetString("ContinueFoundIdle", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of the CTL_ keys; CTL_ConfigDLFailed and CTL_ConfigULFailed differ by one letter
		/// pair and are separate entries.
		/// </summary>
		public static string CTL_ConfigDLFailed {
			get {
				return ResourceManager.GetString("CTL_ConfigDLFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// Counterpart of CTL_ConfigDLFailed.
		/// </summary>
		public static string CTL_ConfigULFailed {
			get {
				return ResourceManager.GetString("CTL_ConfigULFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// Connected state entry; the disconnect keys below are resolved independently.
		/// </summary>
		public static string CTL_Connected {
			get {
				return ResourceManager.GetString("CTL_Connected", resourceCulture);
			}
		}
		
		/// <summary>
		/// CTL_FirmwareVersionNull, CTL_FirmwareVersionOld and CTL_FirmwareVersionUnknown are three
		/// separate keys; the code only returns stored text and does not inspect any version value.
		/// </summary>
		public static string CTL_FirmwareVersionNull {
			get {
				return ResourceManager.GetString("CTL_FirmwareVersionNull", resourceCulture);
			}
		}
		
		/// <summary>
		/// Old member of the firmware-version trio.
		/// </summary>
		public static string CTL_FirmwareVersionOld {
			get {
				return ResourceManager.GetString("CTL_FirmwareVersionOld", resourceCulture);
			}
		}
		
		/// <summary>
		/// Unknown member of the firmware-version trio.
		/// </summary>
		public static string CTL_FirmwareVersionUnknown {
			get {
				return ResourceManager.GetString("CTL_FirmwareVersionUnknown", resourceCulture);
			}
		}
		
		/// <summary>
		/// CTL_LostConnection and CTL_NormalDisconnect are distinct entries for two separate
		/// outcomes.
		/// </summary>
		public static string CTL_LostConnection {
			get {
				return ResourceManager.GetString("CTL_LostConnection", resourceCulture);
			}
		}
		
		/// <summary>
		/// Counterpart of CTL_LostConnection.
		/// </summary>
		public static string CTL_NormalDisconnect {
			get {
				return ResourceManager.GetString("CTL_NormalDisconnect", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under CTL_SendCommandFailed.
		/// </summary>
		public static string CTL_SendCommandFailed {
			get {
				return ResourceManager.GetString("CTL_SendCommandFailed", resourceCulture);
			}
		}

		/// <summary>
		/// Last CTL_ entry, resolved like the rest.
		/// </summary>
		public static string CTL_WaitingForIdle {
			get {
				return ResourceManager.GetString("CTL_WaitingForIdle", resourceCulture);
			}
		}
		
		/// <summary>
		/// CurrentConfig and PrevConfig are separate entries.
		/// </summary>
		public static string CurrentConfig {
			get {
				return ResourceManager.GetString("CurrentConfig", resourceCulture);
			}
		}
		
		/// <summary>
		/// Bitmap under the key det.
		/// </summary>
		public static System.Drawing.Bitmap det {
			get {
				object obj = ResourceManager.GetObject("det", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// Plain string lookup under DetectorNotReady.
		/// </summary>
		public static string DetectorNotReady {
			get {
				return ResourceManager.GetString("DetectorNotReady", resourceCulture);
			}
		}
		
		/// <summary>
		/// DoDirectControl and DoRequestResponse each have an EmptyRequest and an InvalidXmlRequest
		/// key, so four entries in all, none derived from another.
		/// </summary>
		public static string DoDirectControlEmptyRequest {
			get {
				return ResourceManager.GetString("DoDirectControlEmptyRequest", resourceCulture);
			}
		}
		
		/// <summary>
		/// InvalidXmlRequest variant of the DoDirectControl pair.
		/// </summary>
		public static string DoDirectControlInvalidXmlRequest {
			get {
				return ResourceManager.GetString("DoDirectControlInvalidXmlRequest", resourceCulture);
			}
		}
		
		/// <summary>
		/// EmptyRequest variant of the DoRequestResponse pair.
		/// </summary>
		public static string DoRequestResponseEmptyRequest {
			get {
				return ResourceManager.GetString("DoRequestResponseEmptyRequest", resourceCulture);
			}
		}
		
		/// <summary>
		/// InvalidXmlRequest variant of the DoRequestResponse pair.
		/// </summary>
		public static string DoRequestResponseInvalidXmlRequest {
			get {
				return ResourceManager.GetString("DoRequestResponseInvalidXmlRequest", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of five Download keys; each names a separate entry.
		/// </summary>
		public static string DownloadBlocked {
			get {
				return ResourceManager.GetString("DownloadBlocked", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under DownloadMethodIncompatible.
		/// </summary>
		public static string DownloadMethodIncompatible {
			get {
				return ResourceManager.GetString("DownloadMethodIncompatible", resourceCulture);
			}
		}
		
		/// <summary>
		/// DownloadNotConnected and DownloadNotOwner are separate entries.
		/// </summary>
		public static string DownloadNotConnected {
			get {
				return ResourceManager.GetString("DownloadNotConnected", resourceCulture);
			}
		}
		
		/// <summary>
		/// Counterpart of DownloadNotConnected.
		/// </summary>
		public static string DownloadNotOwner {
			get {
				return ResourceManager.GetString("DownloadNotOwner", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under DownloadSettingsFailed.
		/// </summary>
		public static string DownloadSettingsFailed {
			get {
				return ResourceManager.GetString("DownloadSettingsFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// The key is spelled DriverNotInititalized here. The resource entry must carry exactly the
		/// same spelling, and changing either side alone makes this property return null.
		/// </summary>
		public static string DriverNotInititalized {
			get {
				return ResourceManager.GetString("DriverNotInititalized", resourceCulture);
			}
		}
		
		/// <summary>
		/// EasySamplePrepProgram and EasySamplePrepResources share a prefix but are matched as
		/// whole keys.
		/// </summary>
		public static string EasySamplePrepProgram {
			get {
				return ResourceManager.GetString("EasySamplePrepProgram", resourceCulture);
			}
		}
		
		/// <summary>
		/// Second EasySamplePrep entry.
		/// </summary>
		public static string EasySamplePrepResources {
			get {
				return ResourceManager.GetString("EasySamplePrepResources", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of the EMF_ keys; like every other key, it is resolved against the shared culture
		/// on each read.
		/// </summary>
		public static string EMF_AnalyticalReportMessage {
			get {
				return ResourceManager.GetString("EMF_AnalyticalReportMessage", resourceCulture);
			}
		}
		
		/// <summary>
		/// EMF_BackupValueLabel, EMF_CurrentValueLabel and EMF_ImportedValueLabel are three
		/// parallel label keys.
		/// </summary>
		public static string EMF_BackupValueLabel {
			get {
				return ResourceManager.GetString("EMF_BackupValueLabel", resourceCulture);
			}
		}
		
		/// <summary>
		/// Current member of the EMF_ value-label trio.
		/// </summary>
		public static string EMF_CurrentValueLabel {
			get {
				return ResourceManager.GetString("EMF_CurrentValueLabel", resourceCulture);
			}
		}
		
		/// <summary>
		/// Caption key for the EMF_ group.
		/// </summary>
		public static string EMF_ErrorDiagCaption {
			get {
				return ResourceManager.GetString("EMF_ErrorDiagCaption", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under EMF_FailedToUpdateColumnEMFinDB, with its lowercase "in" kept as
		/// written, because lookup is case-sensitive.
		/// </summary>
		public static string EMF_FailedToUpdateColumnEMFinDB {
			get {
				return ResourceManager.GetString("EMF_FailedToUpdateColumnEMFinDB", resourceCulture);
			}
		}
		
		/// <summary>
		/// EMF_FrmtedDisplayColName and its Astrx sibling are distinct keys. If either is used as a
		/// format string, every translation must keep the placeholders that callers fill.
		/// </summary>
		public static string EMF_FrmtedDisplayColName {
			get {
				return ResourceManager.GetString("EMF_FrmtedDisplayColName", resourceCulture);
			}
		}
		
		/// <summary>
		/// Sibling of EMF_FrmtedDisplayColName under a longer key.
		/// </summary>
		public static string EMF_FrmtedDisplayColNameAstrx {
			get {
				return ResourceManager.GetString("EMF_FrmtedDisplayColNameAstrx", resourceCulture);
			}
		}
		
		/// <summary>
		/// Imported member of the EMF_ value-label trio.
		/// </summary>
		public static string EMF_ImportedValueLabel {
			get {
				return ResourceManager.GetString("EMF_ImportedValueLabel", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under EMF_InjectionsUnit.
		/// </summary>
		public static string EMF_InjectionsUnit {
			get {
				return ResourceManager.GetString("EMF_InjectionsUnit", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under EMF_InvalidImportFile_Message.
		/// </summary>
		public static string EMF_InvalidImportFile_Message {
			get {
				return ResourceManager.GetString("EMF_InvalidImportFile_Message", resourceCulture);
			}
		}
		
		/// <summary>
		/// The key is spelled EMF_ListOoptionCurrent, unlike its two EMF_ListOption siblings. The
		/// resource entry must use this exact spelling.
		/// </summary>
		public static string EMF_ListOoptionCurrent {
			get {
				return ResourceManager.GetString("EMF_ListOoptionCurrent", resourceCulture);
			}
		}
		
		/// <summary>
		/// BackedUp member of the EMF_ list-option keys.
		/// </summary>
		public static string EMF_ListOptionBackedUp {
			get {
				return ResourceManager.GetString("EMF_ListOptionBackedUp", resourceCulture);
			}
		}
		
		/// <summary>
		/// Imported member of the EMF_ list-option keys.
		/// </summary>
		public static string EMF_ListOptionImported {
			get {
				return ResourceManager.GetString("EMF_ListOptionImported", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under EMF_NonImportedDataDownload.
		/// </summary>
		public static string EMF_NonImportedDataDownload {
			get {
				return ResourceManager.GetString("EMF_NonImportedDataDownload", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under EMF_NoStatusToDisplay.
		/// </summary>
		public static string EMF_NoStatusToDisplay {
			get {
				return ResourceManager.GetString("EMF_NoStatusToDisplay", resourceCulture);
			}
		}
		
		/// <summary>
		/// EMF_ResetLogMessage and the Crossed log-message keys below are separate entries.
		/// </summary>
		public static string EMF_ResetLogMessage {
			get {
				return ResourceManager.GetString("EMF_ResetLogMessage", resourceCulture);
			}
		}
		
		/// <summary>
		/// Screen caption key for the EMF_ group.
		/// </summary>
		public static string EMF_Screen_Caption {
			get {
				return ResourceManager.GetString("EMF_Screen_Caption", resourceCulture);
			}
		}
		
		/// <summary>
		/// EMF_ServiceDueCrossedLogMessage and EMF_WarningCrossedLogMessage share a suffix but are
		/// separate keys.
		/// </summary>
		public static string EMF_ServiceDueCrossedLogMessage {
			get {
				return ResourceManager.GetString("EMF_ServiceDueCrossedLogMessage", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under EMF_StatusMessageforWarningDue, with its lowercase "for" kept as
		/// written.
		/// </summary>
		public static string EMF_StatusMessageforWarningDue {
			get {
				return ResourceManager.GetString("EMF_StatusMessageforWarningDue", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under EMF_StatusWarning.
		/// </summary>
		public static string EMF_StatusWarning {
			get {
				return ResourceManager.GetString("EMF_StatusWarning", resourceCulture);
			}
		}
		
		/// <summary>
		/// The key is spelled EMF_WarningCannoSetBackupData_MonitorMode. Its ImportedData sibling
		/// spells Cannot in full, so the two keys must each match their own entry.
		/// </summary>
		public static string EMF_WarningCannoSetBackupData_MonitorMode {
			get {
				return ResourceManager.GetString("EMF_WarningCannoSetBackupData_MonitorMode", resourceCulture);
			}
		}
		
		/// <summary>
		/// Key spelled EMF_WarningCannotSetDefaultValeus; lookup succeeds only while the resource
		/// entry carries the same spelling.
		/// </summary>
		public static string EMF_WarningCannotSetDefaultValeus {
			get {
				return ResourceManager.GetString("EMF_WarningCannotSetDefaultValeus", resourceCulture);
			}
		}
		
		/// <summary>
		/// ImportedData counterpart of the BackupData monitor-mode warning.
		/// </summary>
		public static string EMF_WarningCannotSetImportedData_MonitorMode {
			get {
				return ResourceManager.GetString("EMF_WarningCannotSetImportedData_MonitorMode", resourceCulture);
			}
		}
		
		/// <summary>
		/// Warning counterpart of EMF_ServiceDueCrossedLogMessage.
		/// </summary>
		public static string EMF_WarningCrossedLogMessage {
			get {
				return ResourceManager.GetString("EMF_WarningCrossedLogMessage", resourceCulture);
			}
		}

		/// <summary>
		/// Looked up under ErrorPrintingSamplePrepProgram.
		/// </summary>
		public static string ErrorPrintingSamplePrepProgram {
			get {
				return ResourceManager.GetString("ErrorPrintingSamplePrepProgram", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of five Extend keys, each resolved separately.
		/// </summary>
		public static string ExtendError {
			get {
				return ResourceManager.GetString("ExtendError", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ExtendMessage.
		/// </summary>
		public static string ExtendMessage {
			get {
				return ResourceManager.GetString("ExtendMessage", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ExtendPrompt.
		/// </summary>
		public static string ExtendPrompt {
			get {
				return ResourceManager.GetString("ExtendPrompt", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ExtendRun.
		/// </summary>
		public static string ExtendRun {
			get {
				return ResourceManager.GetString("ExtendRun", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ExtendTip.
		/// </summary>
		public static string ExtendTip {
			get {
				return ResourceManager.GetString("ExtendTip", resourceCulture);
			}
		}
		
		/// <summary>
		/// ExternalOverlap and ExternalWhileAuto are separate entries.
		/// </summary>
		public static string ExternalOverlap {
			get {
				return ResourceManager.GetString("ExternalOverlap", resourceCulture);
			}
		}
		
		/// <summary>
		/// Counterpart of ExternalOverlap.
		/// </summary>
		public static string ExternalWhileAuto {
			get {
				return ResourceManager.GetString("ExternalWhileAuto", resourceCulture);
			}
		}
		
		/// <summary>
		/// The all-capitals key FATAL_CANT_CONNECT is matched case-sensitively, so it never
		/// resolves to CannotConnect.
		/// </summary>
		public static string FATAL_CANT_CONNECT {
			get {
				return ResourceManager.GetString("FATAL_CANT_CONNECT", resourceCulture);
			}
		}
		
		/// <summary>
		/// FMT_AskNPDAdjust and FMT_AskNPDAdjustTitle are body and title keys. Nothing here fills
		/// any placeholders, so a caller that formats the text must pass arguments that fit every
		/// translation.
		/// </summary>
		public static string FMT_AskNPDAdjust {
			get {
				return ResourceManager.GetString("FMT_AskNPDAdjust", resourceCulture);
			}
		}
		
		/// <summary>
		/// Title member of the FMT_AskNPDAdjust pair.
		/// </summary>
		public static string FMT_AskNPDAdjustTitle {
			get {
				return ResourceManager.GetString("FMT_AskNPDAdjustTitle", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under FMT_NPDAdjustRequested.
		/// </summary>
		public static string FMT_NPDAdjustRequested {
			get {
				return ResourceManager.GetString("FMT_NPDAdjustRequested", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under FMT_NPDBeadAdjust.
		/// </summary>
		public static string FMT_NPDBeadAdjust {
			get {
				return ResourceManager.GetString("FMT_NPDBeadAdjust", resourceCulture);
			}
		}
		
		/// <summary>
		/// FMT_SYRINGESIZE_BACK and FMT_SYRINGESIZE_FRONT are per-side keys; choosing the side is
		/// left to the caller.
		/// </summary>
		public static string FMT_SYRINGESIZE_BACK {
			get {
				return ResourceManager.GetString("FMT_SYRINGESIZE_BACK", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front member of the syringe-size pair.
		/// </summary>
		public static string FMT_SYRINGESIZE_FRONT {
			get {
				return ResourceManager.GetString("FMT_SYRINGESIZE_FRONT", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ForceIdle.
		/// </summary>
		public static string ForceIdle {
			get {
				return ResourceManager.GetString("ForceIdle", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front counterpart of BackDetector.
		/// </summary>
		public static string FrontDetector {
			get {
				return ResourceManager.GetString("FrontDetector", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front counterpart of BackInjectorDoorOpen.
		/// </summary>
		public static string FrontInjectorDoorOpen {
			get {
				return ResourceManager.GetString("FrontInjectorDoorOpen", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front counterpart of BackInjectorNotMounted.
		/// </summary>
		public static string FrontInjectorNotMounted {
			get {
				return ResourceManager.GetString("FrontInjectorNotMounted", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front counterpart of BackInlet.
		/// </summary>
		public static string FrontInlet {
			get {
				return ResourceManager.GetString("FrontInlet", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front counterpart of BackTower.
		/// </summary>
		public static string FrontTower {
			get {
				return ResourceManager.GetString("FrontTower", resourceCulture);
			}
		}
		
		/// <summary>
		/// FWDoesntSupportThis and FWTooOld are separate keys; the apostrophe-free spelling is part
		/// of the key.
		/// </summary>
		public static string FWDoesntSupportThis {
			get {
				return ResourceManager.GetString("FWDoesntSupportThis", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under FWTooOld; it is distinct from OldFW and OldFW113.
		/// </summary>
		public static string FWTooOld {
			get {
				return ResourceManager.GetString("FWTooOld", resourceCulture);
			}
		}
		
		/// <summary>
		/// GC_Injector, GC_Inst_Dgm and GC_Valve share the GC_ prefix but are separate entries.
		/// </summary>
		public static string GC_Injector {
			get {
				return ResourceManager.GetString("GC_Injector", resourceCulture);
			}
		}

		/// <summary>
		/// Looked up under GC_Inst_Dgm, kept exactly as written.
		/// </summary>
		public static string GC_Inst_Dgm {
			get {
				return ResourceManager.GetString("GC_Inst_Dgm", resourceCulture);
			}
		}

		/// <summary>
		/// Valve member of the GC_ trio.
		/// </summary>
		public static string GC_Valve {
			get {
				return ResourceManager.GetString("GC_Valve", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under GCBusy.
		/// </summary>
		public static string GCBusy {
			get {
				return ResourceManager.GetString("GCBusy", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under GCIdleAfterPrerun.
		/// </summary>
		public static string GCIdleAfterPrerun {
			get {
				return ResourceManager.GetString("GCIdleAfterPrerun", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under GCInformation.
		/// </summary>
		public static string GCInformation {
			get {
				return ResourceManager.GetString("GCInformation", resourceCulture);
			}
		}
		
		/// <summary>
		/// GCPrepareFailed and GCStartFailed are separate entries.
		/// </summary>
		public static string GCPrepareFailed {
			get {
				return ResourceManager.GetString("GCPrepareFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// Counterpart of GCPrepareFailed.
		/// </summary>
		public static string GCStartFailed {
			get {
				return ResourceManager.GetString("GCStartFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under GCType.
		/// </summary>
		public static string GCType {
			get {
				return ResourceManager.GetString("GCType", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of four GetHostEntry keys (ArgExcept, ArgRange, NoAddresses, SocketExcept); each
		/// is a separate entry.
		/// </summary>
		public static string GetHostEntryArgExcept {
			get {
				return ResourceManager.GetString("GetHostEntryArgExcept", resourceCulture);
			}
		}
		
		/// <summary>
		/// ArgRange member of the GetHostEntry group.
		/// </summary>
		public static string GetHostEntryArgRange {
			get {
				return ResourceManager.GetString("GetHostEntryArgRange", resourceCulture);
			}
		}
		
		/// <summary>
		/// NoAddresses member of the GetHostEntry group.
		/// </summary>
		public static string GetHostEntryNoAddresses {
			get {
				return ResourceManager.GetString("GetHostEntryNoAddresses", resourceCulture);
			}
		}
		
		/// <summary>
		/// SocketExcept member of the GetHostEntry group.
		/// </summary>
		public static string GetHostEntrySocketExcept {
			get {
				return ResourceManager.GetString("GetHostEntrySocketExcept", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under GsvInjectionVolumeOutOfRange. Any range values shown with it are not
		/// supplied here.
		/// </summary>
		public static string GsvInjectionVolumeOutOfRange {
			get {
				return ResourceManager.GetString("GsvInjectionVolumeOutOfRange", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of the H2Report keys; the report labels are all independent entries resolved
		/// against one shared culture, so a culture switch between reads can mix languages within
		/// one report.
		/// </summary>
		public static string H2ReportBottleExpDate {
			get {
				return ResourceManager.GetString("H2ReportBottleExpDate", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under H2ReportBottleLotNumber.
		/// </summary>
		public static string H2ReportBottleLotNumber {
			get {
				return ResourceManager.GetString("H2ReportBottleLotNumber", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under H2ReportDate.
		/// </summary>
		public static string H2ReportDate {
			get {
				return ResourceManager.GetString("H2ReportDate", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under H2ReportFactoryCalib.
		/// </summary>
		public static string H2ReportFactoryCalib {
			get {
				return ResourceManager.GetString("H2ReportFactoryCalib", resourceCulture);
			}
		}
		
		/// <summary>
		/// H2ReportGCManufDateFormat and H2ReportGCSNFormat are format-named keys; placeholders in
		/// each translation must match what callers pass, because nothing here checks them.
		/// </summary>
		public static string H2ReportGCManufDateFormat {
			get {
				return ResourceManager.GetString("H2ReportGCManufDateFormat", resourceCulture);
			}
		}
		
		/// <summary>
		/// Second format-named H2Report key.
		/// </summary>
		public static string H2ReportGCSNFormat {
			get {
				return ResourceManager.GetString("H2ReportGCSNFormat", resourceCulture);
			}
		}
		
		/// <summary>
		/// H2ReportGeneratedBy and H2ReportGeneratedOn differ only in the last word.
		/// </summary>
		public static string H2ReportGeneratedBy {
			get {
				return ResourceManager.GetString("H2ReportGeneratedBy", resourceCulture);
			}
		}

		/// <summary>
		/// On member of the Generated pair.
		/// </summary>
		public static string H2ReportGeneratedOn {
			get {
				return ResourceManager.GetString("H2ReportGeneratedOn", resourceCulture);
			}
		}

		/// <summary>
		/// Header key for the H2Report group.
		/// </summary>
		public static string H2ReportHeader {
			get {
				return ResourceManager.GetString("H2ReportHeader", resourceCulture);
			}
		}

		/// <summary>
		/// Looked up under H2ReportResistance.
		/// </summary>
		public static string H2ReportResistance {
			get {
				return ResourceManager.GetString("H2ReportResistance", resourceCulture);
			}
		}

		/// <summary>
		/// H2ReportSensorInformation and H2ReportSystemInformation are separate section keys.
		/// </summary>
		public static string H2ReportSensorInformation {
			get {
				return ResourceManager.GetString("H2ReportSensorInformation", resourceCulture);
			}
		}

		/// <summary>
		/// First of the H2ReportSensor detail keys.
		/// </summary>
		public static string H2ReportSensorInstallDate {
			get {
				return ResourceManager.GetString("H2ReportSensorInstallDate", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under H2ReportSensorManufacturingDate.
		/// </summary>
		public static string H2ReportSensorManufacturingDate {
			get {
				return ResourceManager.GetString("H2ReportSensorManufacturingDate", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under H2ReportSensorManufID.
		/// </summary>
		public static string H2ReportSensorManufID {
			get {
				return ResourceManager.GetString("H2ReportSensorManufID", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under H2ReportSensorStatus.
		/// </summary>
		public static string H2ReportSensorStatus {
			get {
				return ResourceManager.GetString("H2ReportSensorStatus", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under H2ReportSignature.
		/// </summary>
		public static string H2ReportSignature {
			get {
				return ResourceManager.GetString("H2ReportSignature", resourceCulture);
			}
		}
		
		/// <summary>
		/// Counterpart of H2ReportSensorInformation.
		/// </summary>
		public static string H2ReportSystemInformation {
			get {
				return ResourceManager.GetString("H2ReportSystemInformation", resourceCulture);
			}
		}
		
		/// <summary>
		/// Base HydrogenSensor key; the Calibration and Test keys below are separate entries.
		/// </summary>
		public static string HydrogenSensor {
			get {
				return ResourceManager.GetString("HydrogenSensor", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of four calibration keys (Aborted, Complete, Failed, Started).
		/// </summary>
		public static string HydrogenSensorCalibrationAborted {
			get {
				return ResourceManager.GetString("HydrogenSensorCalibrationAborted", resourceCulture);
			}
		}
		
		/// <summary>
		/// Complete member of the calibration keys.
		/// </summary>
		public static string HydrogenSensorCalibrationComplete {
			get {
				return ResourceManager.GetString("HydrogenSensorCalibrationComplete", resourceCulture);
			}
		}
		
		/// <summary>
		/// Failed member of the calibration keys.
		/// </summary>
		public static string HydrogenSensorCalibrationFailed {
			get {
				return ResourceManager.GetString("HydrogenSensorCalibrationFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// Started member of the calibration keys.
		/// </summary>
		public static string HydrogenSensorCalibrationStarted {
			get {
				return ResourceManager.GetString("HydrogenSensorCalibrationStarted", resourceCulture);
			}
		}
		
		/// <summary>
		/// HydrogenSensorTestFailed, Started and Stopped are three separate test keys.
		/// </summary>
		public static string HydrogenSensorTestFailed {
			get {
				return ResourceManager.GetString("HydrogenSensorTestFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// Started member of the test keys.
		/// </summary>
		public static string HydrogenSensorTestStarted {
			get {
				return ResourceManager.GetString("HydrogenSensorTestStarted", resourceCulture);
			}
		}
		
		/// <summary>
		/// Stopped member of the test keys.
		/// </summary>
		public static string HydrogenSensorTestStopped {
			get {
				return ResourceManager.GetString("HydrogenSensorTestStopped", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ImportExport_RestoreBackup_Confirmation; it is distinct from the plain
		/// Confirmation key.
		/// </summary>
		public static string ImportExport_RestoreBackup_Confirmation {
			get {
				return ResourceManager.GetString("ImportExport_RestoreBackup_Confirmation", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under InitForRunInvalidState.
		/// </summary>
		public static string InitForRunInvalidState {
			get {
				return ResourceManager.GetString("InitForRunInvalidState", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under InitNotOwner.
		/// </summary>
		public static string InitNotOwner {
			get {
				return ResourceManager.GetString("InitNotOwner", resourceCulture);
			}
		}
		
		/// <summary>
		/// Bitmap under the key inj.
		/// </summary>
		public static System.Drawing.Bitmap inj {
			get {
				object obj = ResourceManager.GetObject("inj", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// Bitmap under the key inl.
		/// </summary>
		public static System.Drawing.Bitmap inl {
			get {
				object obj = ResourceManager.GetObject("inl", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		/// First of the Instrument schedule keys, each resolved separately.
		/// </summary>
		public static string InstrumentNeverStandby {
			get {
				return ResourceManager.GetString("InstrumentNeverStandby", resourceCulture);
			}
		}

		/// <summary>
		/// Looked up under InstrumentSameSchedule7Days; the digit is part of the key, not an
		/// argument.
		/// </summary>
		public static string InstrumentSameSchedule7Days {
			get {
				return ResourceManager.GetString("InstrumentSameSchedule7Days", resourceCulture);
			}
		}

		/// <summary>
		/// Base InstrumentSchedule key; longer keys that start with it are matched as separate
		/// whole names.
		/// </summary>
		public static string InstrumentSchedule {
			get {
				return ResourceManager.GetString("InstrumentSchedule", resourceCulture);
			}
		}

		/// <summary>
		/// InstrumentSchedule5DaysOn2DaysOff and InstrumentSchedule5DaysOn2DaysOn differ only in
		/// the last word.
		/// </summary>
		public static string InstrumentSchedule5DaysOn2DaysOff {
			get {
				return ResourceManager.GetString("InstrumentSchedule5DaysOn2DaysOff", resourceCulture);
			}
		}
		
		/// <summary>
		/// On variant of the five-and-two schedule pair.
		/// </summary>
		public static string InstrumentSchedule5DaysOn2DaysOn {
			get {
				return ResourceManager.GetString("InstrumentSchedule5DaysOn2DaysOn", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under InstrumentScheduleChanged.
		/// </summary>
		public static string InstrumentScheduleChanged {
			get {
				return ResourceManager.GetString("InstrumentScheduleChanged", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under InstrumentScheduleCustom.
		/// </summary>
		public static string InstrumentScheduleCustom {
			get {
				return ResourceManager.GetString("InstrumentScheduleCustom", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of three InvalidMethod_ keys.
		/// </summary>
		public static string InvalidMethod_CorrectionsNeeded {
			get {
				return ResourceManager.GetString("InvalidMethod_CorrectionsNeeded", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under InvalidMethod_MissingPieces.
		/// </summary>
		public static string InvalidMethod_MissingPieces {
			get {
				return ResourceManager.GetString("InvalidMethod_MissingPieces", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under InvalidMethod_UploadFirst.
		/// </summary>
		public static string InvalidMethod_UploadFirst {
			get {
				return ResourceManager.GetString("InvalidMethod_UploadFirst", resourceCulture);
			}
		}
		
		/// <summary>
		/// Base Liner key; the Cleared and Scanned keys below are separate entries.
		/// </summary>
		public static string Liner {
			get {
				return ResourceManager.GetString("Liner", resourceCulture);
			}
		}
		
		/// <summary>
		/// LinerClearedBack and LinerClearedFront are per-side keys.
		/// </summary>
		public static string LinerClearedBack {
			get {
				return ResourceManager.GetString("LinerClearedBack", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front member of the LinerCleared pair.
		/// </summary>
		public static string LinerClearedFront {
			get {
				return ResourceManager.GetString("LinerClearedFront", resourceCulture);
			}
		}
		
		/// <summary>
		/// LinerScannedBack and LinerScannedFront are per-side keys.
		/// </summary>
		public static string LinerScannedBack {
			get {
				return ResourceManager.GetString("LinerScannedBack", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front member of the LinerScanned pair.
		/// </summary>
		public static string LinerScannedFront {
			get {
				return ResourceManager.GetString("LinerScannedFront", resourceCulture);
			}
		}
		
		/// <summary>
		/// NotFound variant of the liner scan keys.
		/// </summary>
		public static string LinerScannedNotFound {
			get {
				return ResourceManager.GetString("LinerScannedNotFound", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under LoadConditioningMethod.
		/// </summary>
		public static string LoadConditioningMethod {
			get {
				return ResourceManager.GetString("LoadConditioningMethod", resourceCulture);
			}
		}
		
		/// <summary>
		/// DuringRun member of the keyboard-locking trio.
		/// </summary>
		public static string LockKeyboardDuringRun {
			get {
				return ResourceManager.GetString("LockKeyboardDuringRun", resourceCulture);
			}
		}
		
		/// <summary>
		/// Bitmap under the key logo.
		/// </summary>
		public static System.Drawing.Bitmap logo {
			get {
				object obj = ResourceManager.GetObject("logo", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// Looked up under the key LTM exactly as written.
		/// </summary>
		public static string LTM {
			get {
				return ResourceManager.GetString("LTM", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Maintenance_VisitAgainMessage.
		/// </summary>
		public static string Maintenance_VisitAgainMessage {
			get {
				return ResourceManager.GetString("Maintenance_VisitAgainMessage", resourceCulture);
			}
		}
		
		/// <summary>
		/// The NP_Adjust message keys come as a Back and Front pair, each a separate entry.
		/// </summary>
		public static string MaintenanceLog_NP_Adjust_MessageBack {
			get {
				return ResourceManager.GetString("MaintenanceLog_NP_Adjust_MessageBack", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front member of the NP_Adjust message pair.
		/// </summary>
		public static string MaintenanceLog_NP_Adjust_MessageFront {
			get {
				return ResourceManager.GetString("MaintenanceLog_NP_Adjust_MessageFront", resourceCulture);
			}
		}
		
		/// <summary>
		/// MethodDownloadCompleted and MethodDownloadFailed are separate outcome keys.
		/// </summary>
		public static string MethodDownloadCompleted {
			get {
				return ResourceManager.GetString("MethodDownloadCompleted", resourceCulture);
			}
		}
		
		/// <summary>
		/// Failed member of the download pair.
		/// </summary>
		public static string MethodDownloadFailed {
			get {
				return ResourceManager.GetString("MethodDownloadFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// MethodHelp and MethodHelpCaption are body and caption keys.
		/// </summary>
		public static string MethodHelp {
			get {
				return ResourceManager.GetString("MethodHelp", resourceCulture);
			}
		}
		
		/// <summary>
		/// Caption member of the MethodHelp pair.
		/// </summary>
		public static string MethodHelpCaption {
			get {
				return ResourceManager.GetString("MethodHelpCaption", resourceCulture);
			}
		}
		
		/// <summary>
		/// Returns a font name as plain text; nothing here checks that the name matches an
		/// installed font.
		/// </summary>
		public static string MethodPrintoutFontName {
			get {
				return ResourceManager.GetString("MethodPrintoutFontName", resourceCulture);
			}
		}
		
		/// <summary>
		/// MethodUploadCompleted and MethodUploadFailed mirror the download pair.
		/// </summary>
		public static string MethodUploadCompleted {
			get {
				return ResourceManager.GetString("MethodUploadCompleted", resourceCulture);
			}
		}
		
		/// <summary>
		/// Failed member of the upload pair.
		/// </summary>
		public static string MethodUploadFailed {
			get {
				return ResourceManager.GetString("MethodUploadFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under MiniSampleStation.
		/// </summary>
		public static string MiniSampleStation {
			get {
				return ResourceManager.GetString("MiniSampleStation", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ModelIDNotSupported.
		/// </summary>
		public static string ModelIDNotSupported {
			get {
				return ResourceManager.GetString("ModelIDNotSupported", resourceCulture);
			}
		}
		
		/// <summary>
		/// Bitmap under the key moon; it is looked up independently of sun.
		/// </summary>
		public static System.Drawing.Bitmap moon {
			get {
				object obj = ResourceManager.GetObject("moon", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// Bitmap under the key mss.
		/// </summary>
		public static System.Drawing.Bitmap mss {
			get {
				object obj = ResourceManager.GetObject("mss", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// The MSShutdown and MSVent keys each come with a Canceled variant, so four entries in
		/// all.
		/// </summary>
		public static string MSShutdownCanceledEvent {
			get {
				return ResourceManager.GetString("MSShutdownCanceledEvent", resourceCulture);
			}
		}
		
		/// <summary>
		/// Base MSShutdownEvent key.
		/// </summary>
		public static string MSShutdownEvent {
			get {
				return ResourceManager.GetString("MSShutdownEvent", resourceCulture);
			}
		}
		
		/// <summary>
		/// Canceled variant of MSVentEvent.
		/// </summary>
		public static string MSVentCanceledEvent {
			get {
				return ResourceManager.GetString("MSVentCanceledEvent", resourceCulture);
			}
		}
		
		/// <summary>
		/// Base MSVentEvent key.
		/// </summary>
		public static string MSVentEvent {
			get {
				return ResourceManager.GetString("MSVentEvent", resourceCulture);
			}
		}
		
		/// <summary>
		/// Never member of the keyboard-locking trio.
		/// </summary>
		public static string NeverLockKeyboard {
			get {
				return ResourceManager.GetString("NeverLockKeyboard", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under No1000HzData; the digits are part of the key.
		/// </summary>
		public static string No1000HzData {
			get {
				return ResourceManager.GetString("No1000HzData", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under NoHeadspaceSignalAvailable.
		/// </summary>
		public static string NoHeadspaceSignalAvailable {
			get {
				return ResourceManager.GetString("NoHeadspaceSignalAvailable", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under NoIdentFromDevice.
		/// </summary>
		public static string NoIdentFromDevice {
			get {
				return ResourceManager.GetString("NoIdentFromDevice", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of the NoRun keys, each a separate entry resolved on read.
		/// </summary>
		public static string NoRunNbrOutOfRange {
			get {
				return ResourceManager.GetString("NoRunNbrOutOfRange", resourceCulture);
			}
		}
		
		/// <summary>
		/// NoRunNoBackInjector and NoRunNoFrontInjector are a per-side pair.
		/// </summary>
		public static string NoRunNoBackInjector {
			get {
				return ResourceManager.GetString("NoRunNoBackInjector", resourceCulture);
			}
		}

		/// <summary>
		/// Front member of the NoRun injector pair.
		/// </summary>
		public static string NoRunNoFrontInjector {
			get {
				return ResourceManager.GetString("NoRunNoFrontInjector", resourceCulture);
			}
		}

		/// <summary>
		/// Looked up under NoRunNoTrayPresent.
		/// </summary>
		public static string NoRunNoTrayPresent {
			get {
				return ResourceManager.GetString("NoRunNoTrayPresent", resourceCulture);
			}
		}
		
		/// <summary>
		/// NoRunTrayLocNbrOutOfRange and NoRunTurretLocNbrOutOfRange differ in one word; nothing
		/// here checks any range, only the text is returned.
		/// </summary>
		public static string NoRunTrayLocNbrOutOfRange {
			get {
				return ResourceManager.GetString("NoRunTrayLocNbrOutOfRange", resourceCulture);
			}
		}
		
		/// <summary>
		/// Turret counterpart of the tray-location key.
		/// </summary>
		public static string NoRunTurretLocNbrOutOfRange {
			get {
				return ResourceManager.GetString("NoRunTurretLocNbrOutOfRange", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under NoRunValveNbrOutOfRange.
		/// </summary>
		public static string NoRunValveNbrOutOfRange {
			get {
				return ResourceManager.GetString("NoRunValveNbrOutOfRange", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under NoRunValveNotGsv; it is distinct from ValveTypeNotGasSamplingValve.
		/// </summary>
		public static string NoRunValveNotGsv {
			get {
				return ResourceManager.GetString("NoRunValveNotGsv", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under NotConnected.
		/// </summary>
		public static string NotConnected {
			get {
				return ResourceManager.GetString("NotConnected", resourceCulture);
			}
		}
		
		/// <summary>
		/// OFFLINE_NotAllowed and OFFLINEINSTRUMENT_NotAllowed are separate keys; the capitals must
		/// match exactly.
		/// </summary>
		public static string OFFLINE_NotAllowed {
			get {
				return ResourceManager.GetString("OFFLINE_NotAllowed", resourceCulture);
			}
		}
		
		/// <summary>
		/// Longer sibling of OFFLINE_NotAllowed.
		/// </summary>
		public static string OFFLINEINSTRUMENT_NotAllowed {
			get {
				return ResourceManager.GetString("OFFLINEINSTRUMENT_NotAllowed", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under the key OHMS exactly as written.
		/// </summary>
		public static string OHMS {
			get {
				return ResourceManager.GetString("OHMS", resourceCulture);
			}
		}
		
		/// <summary>
		/// OldFW and OldFW113 are separate entries; the digits form part of the second key.
		/// </summary>
		public static string OldFW {
			get {
				return ResourceManager.GetString("OldFW", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under OldFW113.
		/// </summary>
		public static string OldFW113 {
			get {
				return ResourceManager.GetString("OldFW113", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under OLRunInfoDefective.
		/// </summary>
		public static string OLRunInfoDefective {
			get {
				return ResourceManager.GetString("OLRunInfoDefective", resourceCulture);
			}
		}
		
		/// <summary>
		/// Bitmap under the key opt.
		/// </summary>
		public static System.Drawing.Bitmap opt {
			get {
				object obj = ResourceManager.GetObject("opt", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// String key Oven; it is separate from the bitmap key ovn.
		/// </summary>
		public static string Oven {
			get {
				return ResourceManager.GetString("Oven", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under OverlappedStartFailed.
		/// </summary>
		public static string OverlappedStartFailed {
			get {
				return ResourceManager.GetString("OverlappedStartFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// Bitmap under the key ovn.
		/// </summary>
		public static System.Drawing.Bitmap ovn {
			get {
				object obj = ResourceManager.GetObject("ovn", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// Looked up under OwnershipNotAcquired.
		/// </summary>
		public static string OwnershipNotAcquired {
			get {
				return ResourceManager.GetString("OwnershipNotAcquired", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under the key PCM exactly as written.
		/// </summary>
		public static string PCM {
			get {
				return ResourceManager.GetString("PCM", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under PerformInjectionXmlInvalid.
		/// </summary>
		public static string PerformInjectionXmlInvalid {
			get {
				return ResourceManager.GetString("PerformInjectionXmlInvalid", resourceCulture);
			}
		}
		
		/// <summary>
		/// PortNumberNotInteger and PortNumberOutOfRange are separate entries; no port value is
		/// checked here.
		/// </summary>
		public static string PortNumberNotInteger {
			get {
				return ResourceManager.GetString("PortNumberNotInteger", resourceCulture);
			}
		}
		
		/// <summary>
		/// Range member of the port-number pair.
		/// </summary>
		public static string PortNumberOutOfRange {
			get {
				return ResourceManager.GetString("PortNumberOutOfRange", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of the PR_ keys; each resolves independently against the shared culture.
		/// </summary>
		public static string PR_InvalidInjectorSpecifier {
			get {
				return ResourceManager.GetString("PR_InvalidInjectorSpecifier", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under PR_InvalidVialNumber.
		/// </summary>
		public static string PR_InvalidVialNumber {
			get {
				return ResourceManager.GetString("PR_InvalidVialNumber", resourceCulture);
			}
		}
		
		/// <summary>
		/// PR_MSSVolumeUnknown and PR_ValveVolumeUnknown are parallel keys.
		/// </summary>
		public static string PR_MSSVolumeUnknown {
			get {
				return ResourceManager.GetString("PR_MSSVolumeUnknown", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under PR_TurretIncompatibleWithTray.
		/// </summary>
		public static string PR_TurretIncompatibleWithTray {
			get {
				return ResourceManager.GetString("PR_TurretIncompatibleWithTray", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under PR_ValidValvePositionLong.
		/// </summary>
		public static string PR_ValidValvePositionLong {
			get {
				return ResourceManager.GetString("PR_ValidValvePositionLong", resourceCulture);
			}
		}
		
		/// <summary>
		/// The PR_ValidVials keys come in Long and Short pairs for MSS, Tray, TrayTurret and
		/// Turret, eight entries in all; the caller picks which length to read.
		/// </summary>
		public static string PR_ValidVialsMSSLong {
			get {
				return ResourceManager.GetString("PR_ValidVialsMSSLong", resourceCulture);
			}
		}
		
		/// <summary>
		/// Short member of the MSS pair.
		/// </summary>
		public static string PR_ValidVialsMSSShort {
			get {
				return ResourceManager.GetString("PR_ValidVialsMSSShort", resourceCulture);
			}
		}
		
		/// <summary>
		/// Long member of the Tray pair.
		/// </summary>
		public static string PR_ValidVialsTrayLong {
			get {
				return ResourceManager.GetString("PR_ValidVialsTrayLong", resourceCulture);
			}
		}
		
		/// <summary>
		/// Short member of the Tray pair.
		/// </summary>
		public static string PR_ValidVialsTrayShort {
			get {
				return ResourceManager.GetString("PR_ValidVialsTrayShort", resourceCulture);
			}
		}
		
		/// <summary>
		/// Long member of the TrayTurret pair.
		/// </summary>
		public static string PR_ValidVialsTrayTurretLong {
			get {
				return ResourceManager.GetString("PR_ValidVialsTrayTurretLong", resourceCulture);
			}
		}
		
		/// <summary>
		/// Short member of the TrayTurret pair.
		/// </summary>
		public static string PR_ValidVialsTrayTurretShort {
			get {
				return ResourceManager.GetString("PR_ValidVialsTrayTurretShort", resourceCulture);
			}
		}
		
		/// <summary>
		/// Long member of the Turret pair.
		/// </summary>
		public static string PR_ValidVialsTurretLong {
			get {
				return ResourceManager.GetString("PR_ValidVialsTurretLong", resourceCulture);
			}
		}
		
		/// <summary>
		/// Short member of the Turret pair.
		/// </summary>
		public static string PR_ValidVialsTurretShort {
			get {
				return ResourceManager.GetString("PR_ValidVialsTurretShort", resourceCulture);
			}
		}
		
		/// <summary>
		/// PR_ValidVolume and PR_ValidVolumeRange are separate keys, and the longer one is matched
		/// whole.
		/// </summary>
		public static string PR_ValidVolume {
			get {
				return ResourceManager.GetString("PR_ValidVolume", resourceCulture);
			}
		}
		
		/// <summary>
		/// Range variant of PR_ValidVolume.
		/// </summary>
		public static string PR_ValidVolumeRange {
			get {
				return ResourceManager.GetString("PR_ValidVolumeRange", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under PR_ValvePositionOutOfRange.
		/// </summary>
		public static string PR_ValvePositionOutOfRange {
			get {
				return ResourceManager.GetString("PR_ValvePositionOutOfRange", resourceCulture);
			}
		}
		
		/// <summary>
		/// Valve counterpart of PR_MSSVolumeUnknown.
		/// </summary>
		public static string PR_ValveVolumeUnknown {
			get {
				return ResourceManager.GetString("PR_ValveVolumeUnknown", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under PR_VialOutOfRange.
		/// </summary>
		public static string PR_VialOutOfRange {
			get {
				return ResourceManager.GetString("PR_VialOutOfRange", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under PR_VolumeInvalid.
		/// </summary>
		public static string PR_VolumeInvalid {
			get {
				return ResourceManager.GetString("PR_VolumeInvalid", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under PrepRunFailed.
		/// </summary>
		public static string PrepRunFailed {
			get {
				return ResourceManager.GetString("PrepRunFailed", resourceCulture);
			}
		}

		/// <summary>
		/// First of the Presequence_ keys; note that PreSequenceStateError uses a capital S and is
		/// matched separately.
		/// </summary>
		public static string Presequence_CommandFailed {
			get {
				return ResourceManager.GetString("Presequence_CommandFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Presequence_Completed.
		/// </summary>
		public static string Presequence_Completed {
			get {
				return ResourceManager.GetString("Presequence_Completed", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Presequence_FailedNoDevice.
		/// </summary>
		public static string Presequence_FailedNoDevice {
			get {
				return ResourceManager.GetString("Presequence_FailedNoDevice", resourceCulture);
			}
		}
		
		/// <summary>
		/// Key spelled Presequence_FailedStateUnknon, unlike the Unknown endings of the Pretreat_
		/// keys, so the resource entry must carry this exact spelling.
		/// </summary>
		public static string Presequence_FailedStateUnknon {
			get {
				return ResourceManager.GetString("Presequence_FailedStateUnknon", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Presequence_FailureCode.
		/// </summary>
		public static string Presequence_FailureCode {
			get {
				return ResourceManager.GetString("Presequence_FailureCode", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Presequence_UserStopped.
		/// </summary>
		public static string Presequence_UserStopped {
			get {
				return ResourceManager.GetString("Presequence_UserStopped", resourceCulture);
			}
		}
		
		/// <summary>
		/// Capital S spelling of PreSequence; lookup does not match it against the Presequence_
		/// keys.
		/// </summary>
		public static string PreSequenceStateError {
			get {
				return ResourceManager.GetString("PreSequenceStateError", resourceCulture);
			}
		}
		
		/// <summary>
		/// PressureAux and ThermalAux are separate entries.
		/// </summary>
		public static string PressureAux {
			get {
				return ResourceManager.GetString("PressureAux", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of the Pretreat_ keys, the largest group here; each is a separate entry resolved
		/// on read.
		/// </summary>
		public static string Pretreat_ALSBusy {
			get {
				return ResourceManager.GetString("Pretreat_ALSBusy", resourceCulture);
			}
		}
		
		/// <summary>
		/// Pretreat_BackSample and Pretreat_FrontSample are a per-side pair.
		/// </summary>
		public static string Pretreat_BackSample {
			get {
				return ResourceManager.GetString("Pretreat_BackSample", resourceCulture);
			}
		}
		
		/// <summary>
		/// Pretreat_BackTowerFailCode, Pretreat_FrontTowerFailCode and Pretreat_TrayFailCode are
		/// parallel keys.
		/// </summary>
		public static string Pretreat_BackTowerFailCode {
			get {
				return ResourceManager.GetString("Pretreat_BackTowerFailCode", resourceCulture);
			}
		}

		/// <summary>
		/// Base of four ChangeInjectionLocation keys; the longer ones are matched as whole names.
		/// </summary>
		public static string Pretreat_ChangeInjectionLocation {
			get {
				return ResourceManager.GetString("Pretreat_ChangeInjectionLocation", resourceCulture);
			}
		}
		
		/// <summary>
		/// Invalid variant of ChangeInjectionLocation.
		/// </summary>
		public static string Pretreat_ChangeInjectionLocationInvalid {
			get {
				return ResourceManager.GetString("Pretreat_ChangeInjectionLocationInvalid", resourceCulture);
			}
		}
		
		/// <summary>
		/// NullRuninfo variant of ChangeInjectionLocation.
		/// </summary>
		public static string Pretreat_ChangeInjectionLocationNullRuninfo {
			get {
				return ResourceManager.GetString("Pretreat_ChangeInjectionLocationNullRuninfo", resourceCulture);
			}
		}
		
		/// <summary>
		/// Simple variant of ChangeInjectionLocation.
		/// </summary>
		public static string Pretreat_ChangeInjectionLocationSimple {
			get {
				return ResourceManager.GetString("Pretreat_ChangeInjectionLocationSimple", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Pretreat_CommandFailed.
		/// </summary>
		public static string Pretreat_CommandFailed {
			get {
				return ResourceManager.GetString("Pretreat_CommandFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// FailedToSend keys exist for BackTower, FrontTower and Tray, each a separate entry.
		/// </summary>
		public static string Pretreat_FailedToSendBackTower {
			get {
				return ResourceManager.GetString("Pretreat_FailedToSendBackTower", resourceCulture);
			}
		}

		/// <summary>
		/// FrontTower member of the FailedToSend keys.
		/// </summary>
		public static string Pretreat_FailedToSendFrontTower {
			get {
				return ResourceManager.GetString("Pretreat_FailedToSendFrontTower", resourceCulture);
			}
		}

		/// <summary>
		/// Tray member of the FailedToSend keys.
		/// </summary>
		public static string Pretreat_FailedToSendTray {
			get {
				return ResourceManager.GetString("Pretreat_FailedToSendTray", resourceCulture);
			}
		}
		
		/// <summary>
		/// The Finalization keys (CommandFailed, FailedNoDevice, FailedStateUnknown, FailureCode)
		/// mirror the Initialization keys below under a different word.
		/// </summary>
		public static string Pretreat_FinalizationCommandFailed {
			get {
				return ResourceManager.GetString("Pretreat_FinalizationCommandFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// FailedNoDevice member of the Finalization keys.
		/// </summary>
		public static string Pretreat_FinalizationFailedNoDevice {
			get {
				return ResourceManager.GetString("Pretreat_FinalizationFailedNoDevice", resourceCulture);
			}
		}
		
		/// <summary>
		/// FailedStateUnknown member of the Finalization keys.
		/// </summary>
		public static string Pretreat_FinalizationFailedStateUnknown {
			get {
				return ResourceManager.GetString("Pretreat_FinalizationFailedStateUnknown", resourceCulture);
			}
		}
		
		/// <summary>
		/// FailureCode member of the Finalization keys.
		/// </summary>
		public static string Pretreat_FinalizationFailureCode {
			get {
				return ResourceManager.GetString("Pretreat_FinalizationFailureCode", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Pretreat_Finalized.
		/// </summary>
		public static string Pretreat_Finalized {
			get {
				return ResourceManager.GetString("Pretreat_Finalized", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front member of the Pretreat_ sample pair.
		/// </summary>
		public static string Pretreat_FrontSample {
			get {
				return ResourceManager.GetString("Pretreat_FrontSample", resourceCulture);
			}
		}
		
		/// <summary>
		/// FrontTower member of the Pretreat_ fail-code keys.
		/// </summary>
		public static string Pretreat_FrontTowerFailCode {
			get {
				return ResourceManager.GetString("Pretreat_FrontTowerFailCode", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Pretreat_InconsistentProgram.
		/// </summary>
		public static string Pretreat_InconsistentProgram {
			get {
				return ResourceManager.GetString("Pretreat_InconsistentProgram", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of the Initialization keys that mirror the Finalization ones.
		/// </summary>
		public static string Pretreat_InitializationCommandFailed {
			get {
				return ResourceManager.GetString("Pretreat_InitializationCommandFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// FailedNoDevice member of the Initialization keys.
		/// </summary>
		public static string Pretreat_InitializationFailedNoDevice {
			get {
				return ResourceManager.GetString("Pretreat_InitializationFailedNoDevice", resourceCulture);
			}
		}
		
		/// <summary>
		/// FailedStateUnknown member of the Initialization keys.
		/// </summary>
		public static string Pretreat_InitializationFailedStateUnknown {
			get {
				return ResourceManager.GetString("Pretreat_InitializationFailedStateUnknown", resourceCulture);
			}
		}
		
		/// <summary>
		/// FailureCode member of the Initialization keys.
		/// </summary>
		public static string Pretreat_InitializationFailureCode {
			get {
				return ResourceManager.GetString("Pretreat_InitializationFailureCode", resourceCulture);
			}
		}
		
		/// <summary>
		/// Pretreat_Initialized and Pretreat_InitializingPretreatment are separate entries.
		/// </summary>
		public static string Pretreat_Initialized {
			get {
				return ResourceManager.GetString("Pretreat_Initialized", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Pretreat_InitializingPretreatment.
		/// </summary>
		public static string Pretreat_InitializingPretreatment {
			get {
				return ResourceManager.GetString("Pretreat_InitializingPretreatment", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Pretreat_InvalidSamplePrepCommandChannel.
		/// </summary>
		public static string Pretreat_InvalidSamplePrepCommandChannel {
			get {
				return ResourceManager.GetString("Pretreat_InvalidSamplePrepCommandChannel", resourceCulture);
			}
		}
		
		/// <summary>
		/// Pretreat_NoBackTower, Pretreat_NoFrontTower and Pretreat_NoTray are parallel keys.
		/// </summary>
		public static string Pretreat_NoBackTower {
			get {
				return ResourceManager.GetString("Pretreat_NoBackTower", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Pretreat_NoCommands.
		/// </summary>
		public static string Pretreat_NoCommands {
			get {
				return ResourceManager.GetString("Pretreat_NoCommands", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front member of the NoTower keys.
		/// </summary>
		public static string Pretreat_NoFrontTower {
			get {
				return ResourceManager.GetString("Pretreat_NoFrontTower", resourceCulture);
			}
		}
		
		/// <summary>
		/// Tray member of the No keys.
		/// </summary>
		public static string Pretreat_NoTray {
			get {
				return ResourceManager.GetString("Pretreat_NoTray", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Pretreat_NullReference.
		/// </summary>
		public static string Pretreat_NullReference {
			get {
				return ResourceManager.GetString("Pretreat_NullReference", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Pretreat_PretreatmentCompleted.
		/// </summary>
		public static string Pretreat_PretreatmentCompleted {
			get {
				return ResourceManager.GetString("Pretreat_PretreatmentCompleted", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Pretreat_StartingPretreatment.
		/// </summary>
		public static string Pretreat_StartingPretreatment {
			get {
				return ResourceManager.GetString("Pretreat_StartingPretreatment", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Pretreat_Stopping.
		/// </summary>
		public static string Pretreat_Stopping {
			get {
				return ResourceManager.GetString("Pretreat_Stopping", resourceCulture);
			}
		}

		/// <summary>
		/// Tray member of the Pretreat_ fail-code keys.
		/// </summary>
		public static string Pretreat_TrayFailCode {
			get {
				return ResourceManager.GetString("Pretreat_TrayFailCode", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Pretreat_TrayLocation.
		/// </summary>
		public static string Pretreat_TrayLocation {
			get {
				return ResourceManager.GetString("Pretreat_TrayLocation", resourceCulture);
			}
		}
		
		/// <summary>
		/// Pretreat_UserPressedStopKey and Pretreat_UserStopped are separate keys.
		/// </summary>
		public static string Pretreat_UserPressedStopKey {
			get {
				return ResourceManager.GetString("Pretreat_UserPressedStopKey", resourceCulture);
			}
		}
		
		/// <summary>
		/// Counterpart of Pretreat_UserPressedStopKey; it is distinct from Presequence_UserStopped
		/// and UserStop.
		/// </summary>
		public static string Pretreat_UserStopped {
			get {
				return ResourceManager.GetString("Pretreat_UserStopped", resourceCulture);
			}
		}
		
		/// <summary>
		/// Counterpart of CurrentConfig.
		/// </summary>
		public static string PrevConfig {
			get {
				return ResourceManager.GetString("PrevConfig", resourceCulture);
			}
		}

		/// <summary>
		/// Looked up under the key QQQ exactly as written.
		/// </summary>
		public static string QQQ {
			get {
				return ResourceManager.GetString("QQQ", resourceCulture);
			}
		}
		
		/// <summary>
		/// All-capitals key REFUSED, matched case-sensitively.
		/// </summary>
		public static string REFUSED {
			get {
				return ResourceManager.GetString("REFUSED", resourceCulture);
			}
		}
		
		/// <summary>
		/// Bitmap under the key rte.
		/// </summary>
		public static System.Drawing.Bitmap rte {
			get {
				object obj = ResourceManager.GetObject("rte", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// Looked up under RunInformation.
		/// </summary>
		public static string RunInformation {
			get {
				return ResourceManager.GetString("RunInformation", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under RunLogError.
		/// </summary>
		public static string RunLogError {
			get {
				return ResourceManager.GetString("RunLogError", resourceCulture);
			}
		}
		
		/// <summary>
		/// SamplePrepBarcodeMismatchAbort and SamplePrepBarcodeMismatchContinue are separate from
		/// the plain BarcodeMismatch keys.
		/// </summary>
		public static string SamplePrepBarcodeMismatchAbort {
			get {
				return ResourceManager.GetString("SamplePrepBarcodeMismatchAbort", resourceCulture);
			}
		}
		
		/// <summary>
		/// Continue member of the SamplePrep mismatch pair.
		/// </summary>
		public static string SamplePrepBarcodeMismatchContinue {
			get {
				return ResourceManager.GetString("SamplePrepBarcodeMismatchContinue", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under SamplePrepBarcodeRead.
		/// </summary>
		public static string SamplePrepBarcodeRead {
			get {
				return ResourceManager.GetString("SamplePrepBarcodeRead", resourceCulture);
			}
		}
		
		/// <summary>
		/// SamplePrepVialTared and SamplePrepVialWeighed are separate entries.
		/// </summary>
		public static string SamplePrepVialTared {
			get {
				return ResourceManager.GetString("SamplePrepVialTared", resourceCulture);
			}
		}
		
		/// <summary>
		/// Weighed counterpart of the tared key.
		/// </summary>
		public static string SamplePrepVialWeighed {
			get {
				return ResourceManager.GetString("SamplePrepVialWeighed", resourceCulture);
			}
		}
		
		/// <summary>
		/// SamplePrepVialWeighError and SamplePrepVialWeighHardwareError are separate keys, and the
		/// longer one is matched whole.
		/// </summary>
		public static string SamplePrepVialWeighError {
			get {
				return ResourceManager.GetString("SamplePrepVialWeighError", resourceCulture);
			}
		}

		/// <summary>
		/// Hardware variant of the weigh-error key.
		/// </summary>
		public static string SamplePrepVialWeighHardwareError {
			get {
				return ResourceManager.GetString("SamplePrepVialWeighHardwareError", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under SamplerErrorNum. If a number is shown with it, the caller supplies that
		/// number.
		/// </summary>
		public static string SamplerErrorNum {
			get {
				return ResourceManager.GetString("SamplerErrorNum", resourceCulture);
			}
		}
		
		/// <summary>
		/// ScheduleDaily, ScheduleWeekdays and ScheduleWeekend are three separate entries.
		/// </summary>
		public static string ScheduleDaily {
			get {
				return ResourceManager.GetString("ScheduleDaily", resourceCulture);
			}
		}
		
		/// <summary>
		/// Weekdays member of the schedule trio.
		/// </summary>
		public static string ScheduleWeekdays {
			get {
				return ResourceManager.GetString("ScheduleWeekdays", resourceCulture);
			}
		}
		
		/// <summary>
		/// Weekend member of the schedule trio.
		/// </summary>
		public static string ScheduleWeekend {
			get {
				return ResourceManager.GetString("ScheduleWeekend", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under SequenceRunning.
		/// </summary>
		public static string SequenceRunning {
			get {
				return ResourceManager.GetString("SequenceRunning", resourceCulture);
			}
		}
		
		/// <summary>
		/// The Set_ method keys (Conditioning, Sleep, Vent, Wake) each pair with a key of the same
		/// name without the Set_ prefix.
		/// </summary>
		public static string Set_Conditioning_Method {
			get {
				return ResourceManager.GetString("Set_Conditioning_Method", resourceCulture);
			}
		}
		
		/// <summary>
		/// Sleep member of the Set_ keys, separate from Sleep_Method.
		/// </summary>
		public static string Set_Sleep_Method {
			get {
				return ResourceManager.GetString("Set_Sleep_Method", resourceCulture);
			}
		}
		
		/// <summary>
		/// Vent member of the Set_ keys.
		/// </summary>
		public static string Set_Vent_Method {
			get {
				return ResourceManager.GetString("Set_Vent_Method", resourceCulture);
			}
		}
		
		/// <summary>
		/// Wake member of the Set_ keys.
		/// </summary>
		public static string Set_Wake_Method {
			get {
				return ResourceManager.GetString("Set_Wake_Method", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under SetColumn.
		/// </summary>
		public static string SetColumn {
			get {
				return ResourceManager.GetString("SetColumn", resourceCulture);
			}
		}
		
		/// <summary>
		/// SetLinerBack, SetLinerFront, SetLinerOK and SetLinerReqRefused form a four-key set that
		/// matches the SetSyringe keys.
		/// </summary>
		public static string SetLinerBack {
			get {
				return ResourceManager.GetString("SetLinerBack", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front member of the SetLiner keys.
		/// </summary>
		public static string SetLinerFront {
			get {
				return ResourceManager.GetString("SetLinerFront", resourceCulture);
			}
		}
		
		/// <summary>
		/// OK member of the SetLiner keys.
		/// </summary>
		public static string SetLinerOK {
			get {
				return ResourceManager.GetString("SetLinerOK", resourceCulture);
			}
		}
		
		/// <summary>
		/// Refused member of the SetLiner keys.
		/// </summary>
		public static string SetLinerReqRefused {
			get {
				return ResourceManager.GetString("SetLinerReqRefused", resourceCulture);
			}
		}
		
		/// <summary>
		/// Back member of the SetSyringe keys.
		/// </summary>
		public static string SetSyringeBack {
			get {
				return ResourceManager.GetString("SetSyringeBack", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front member of the SetSyringe keys.
		/// </summary>
		public static string SetSyringeFront {
			get {
				return ResourceManager.GetString("SetSyringeFront", resourceCulture);
			}
		}
		
		/// <summary>
		/// OK member of the SetSyringe keys.
		/// </summary>
		public static string SetSyringeOK {
			get {
				return ResourceManager.GetString("SetSyringeOK", resourceCulture);
			}
		}
		
		/// <summary>
		/// Refused member of the SetSyringe keys.
		/// </summary>
		public static string SetSyringeReqRefused {
			get {
				return ResourceManager.GetString("SetSyringeReqRefused", resourceCulture);
			}
		}
		
		/// <summary>
		/// Format-named key. The caller fills any placeholders, and every translation must keep
		/// them in step with that call.
		/// </summary>
		public static string SetTimeFormat {
			get {
				return ResourceManager.GetString("SetTimeFormat", resourceCulture);
			}
		}
		
		/// <summary>
		/// Bitmap under the key sig.
		/// </summary>
		public static System.Drawing.Bitmap sig {
			get {
				object obj = ResourceManager.GetObject("sig", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// Looked up under SigAcqFailed.
		/// </summary>
		public static string SigAcqFailed {
			get {
				return ResourceManager.GetString("SigAcqFailed", resourceCulture);
			}
		}
		
		/// <summary>
		/// Counterpart of Set_Sleep_Method.
		/// </summary>
		public static string Sleep_Method {
			get {
				return ResourceManager.GetString("Sleep_Method", resourceCulture);
			}
		}
		
		/// <summary>
		/// SleepAtTimeFormat and WakeAtTimeFormat are parallel format-named keys.
		/// </summary>
		public static string SleepAtTimeFormat {
			get {
				return ResourceManager.GetString("SleepAtTimeFormat", resourceCulture);
			}
		}
		
		/// <summary>
		/// The Sleep event keys (Canceled, Deferred, Event) resolve separately.
		/// </summary>
		public static string SleepCanceledEvent {
			get {
				return ResourceManager.GetString("SleepCanceledEvent", resourceCulture);
			}
		}
		
		/// <summary>
		/// SleepCaption, SleepDescription and SleepName mirror WakeCaption, WakeDescription and
		/// WakeName.
		/// </summary>
		public static string SleepCaption {
			get {
				return ResourceManager.GetString("SleepCaption", resourceCulture);
			}
		}
		
		/// <summary>
		/// Deferred member of the Sleep event keys.
		/// </summary>
		public static string SleepDeferredEvent {
			get {
				return ResourceManager.GetString("SleepDeferredEvent", resourceCulture);
			}
		}
		
		/// <summary>
		/// Description member of the Sleep trio.
		/// </summary>
		public static string SleepDescription {
			get {
				return ResourceManager.GetString("SleepDescription", resourceCulture);
			}
		}
		
		/// <summary>
		/// Base Sleep event key.
		/// </summary>
		public static string SleepEvent {
			get {
				return ResourceManager.GetString("SleepEvent", resourceCulture);
			}
		}
		
		/// <summary>
		/// Name member of the Sleep trio.
		/// </summary>
		public static string SleepName {
			get {
				return ResourceManager.GetString("SleepName", resourceCulture);
			}
		}
		
		/// <summary>
		/// Bitmap under the key smy.
		/// </summary>
		public static System.Drawing.Bitmap smy {
			get {
				object obj = ResourceManager.GetObject("smy", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// First of the ST_ keys, the status-label group; the digits in this key are part of its
		/// name.
		/// </summary>
		public static string ST_7890GCAtIPAddress {
			get {
				return ResourceManager.GetString("ST_7890GCAtIPAddress", resourceCulture);
			}
		}
		
		/// <summary>
		/// ST_ALSFailureCode and ST_ALSFailureState are separate entries.
		/// </summary>
		public static string ST_ALSFailureCode {
			get {
				return ResourceManager.GetString("ST_ALSFailureCode", resourceCulture);
			}
		}
		
		/// <summary>
		/// State member of the ALS failure pair.
		/// </summary>
		public static string ST_ALSFailureState {
			get {
				return ResourceManager.GetString("ST_ALSFailureState", resourceCulture);
			}
		}
		
		/// <summary>
		/// The ReadyState keys for ALS, APC, AuxPressure, EPC, Fuel, GC, Makeup, MSS, Oven, PCM,
		/// SeptumPurge, Thermal and Utility are separate entries that share a suffix.
		/// </summary>
		public static string ST_ALSReadyState {
			get {
				return ResourceManager.GetString("ST_ALSReadyState", resourceCulture);
			}
		}
		
		/// <summary>
		/// ST_ALSRunState, ST_GCRunState and ST_MSSRunState are parallel run-state keys.
		/// </summary>
		public static string ST_ALSRunState {
			get {
				return ResourceManager.GetString("ST_ALSRunState", resourceCulture);
			}
		}
		
		/// <summary>
		/// APC member of the ReadyState keys.
		/// </summary>
		public static string ST_APCReadyState {
			get {
				return ResourceManager.GetString("ST_APCReadyState", resourceCulture);
			}
		}
		
		/// <summary>
		/// AuxPressure member of the ReadyState keys.
		/// </summary>
		public static string ST_AuxPressureReadyState {
			get {
				return ResourceManager.GetString("ST_AuxPressureReadyState", resourceCulture);
			}
		}
		
		/// <summary>
		/// ST_BackHeadspaceAddress and ST_FrontHeadspaceAddress are a per-side pair.
		/// </summary>
		public static string ST_BackHeadspaceAddress {
			get {
				return ResourceManager.GetString("ST_BackHeadspaceAddress", resourceCulture);
			}
		}
		
		/// <summary>
		/// Back member of the headspace comm-status pair.
		/// </summary>
		public static string ST_BackHeadspaceCommStatus {
			get {
				return ResourceManager.GetString("ST_BackHeadspaceCommStatus", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_CalibrationDate.
		/// </summary>
		public static string ST_CalibrationDate {
			get {
				return ResourceManager.GetString("ST_CalibrationDate", resourceCulture);
			}
		}
		
		/// <summary>
		/// ST_ClearAll and ST_SelectAll are separate entries.
		/// </summary>
		public static string ST_ClearAll {
			get {
				return ResourceManager.GetString("ST_ClearAll", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_ColumnFlows.
		/// </summary>
		public static string ST_ColumnFlows {
			get {
				return ResourceManager.GetString("ST_ColumnFlows", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_Concentration.
		/// </summary>
		public static string ST_Concentration {
			get {
				return ResourceManager.GetString("ST_Concentration", resourceCulture);
			}
		}
		
		/// <summary>
		/// ST_Control and ST_ControlCAPS are separate keys. Nothing here changes letter case, so
		/// each culture must supply both forms.
		/// </summary>
		public static string ST_Control {
			get {
				return ResourceManager.GetString("ST_Control", resourceCulture);
			}
		}
		
		/// <summary>
		/// CAPS variant of ST_Control.
		/// </summary>
		public static string ST_ControlCAPS {
			get {
				return ResourceManager.GetString("ST_ControlCAPS", resourceCulture);
			}
		}
		
		/// <summary>
		/// ST_DataTime and ST_DevDataTime are separate keys.
		/// </summary>
		public static string ST_DataTime {
			get {
				return ResourceManager.GetString("ST_DataTime", resourceCulture);
			}
		}
		
		/// <summary>
		/// First of the ST_Dev keys, each a separate entry.
		/// </summary>
		public static string ST_DevALS {
			get {
				return ResourceManager.GetString("ST_DevALS", resourceCulture);
			}
		}
		
		/// <summary>
		/// APC member of the ST_Dev keys.
		/// </summary>
		public static string ST_DevAPC {
			get {
				return ResourceManager.GetString("ST_DevAPC", resourceCulture);
			}
		}
		
		/// <summary>
		/// AuxH member of the ST_Dev keys.
		/// </summary>
		public static string ST_DevAuxH {
			get {
				return ResourceManager.GetString("ST_DevAuxH", resourceCulture);
			}
		}
		
		/// <summary>
		/// DataTime member of the ST_Dev keys.
		/// </summary>
		public static string ST_DevDataTime {
			get {
				return ResourceManager.GetString("ST_DevDataTime", resourceCulture);
			}
		}
		
		/// <summary>
		/// Detector member of the ST_Dev keys.
		/// </summary>
		public static string ST_DevDetector {
			get {
				return ResourceManager.GetString("ST_DevDetector", resourceCulture);
			}
		}
		
		/// <summary>
		/// ST_DevFullFWRev and ST_FWRevision are separate entries.
		/// </summary>
		public static string ST_DevFullFWRev {
			get {
				return ResourceManager.GetString("ST_DevFullFWRev", resourceCulture);
			}
		}
		
		/// <summary>
		/// Inlet member of the ST_Dev keys.
		/// </summary>
		public static string ST_DevInlet {
			get {
				return ResourceManager.GetString("ST_DevInlet", resourceCulture);
			}
		}
		
		/// <summary>
		/// Oven member of the ST_Dev keys.
		/// </summary>
		public static string ST_DevOven {
			get {
				return ResourceManager.GetString("ST_DevOven", resourceCulture);
			}
		}
		
		/// <summary>
		/// PCM member of the ST_Dev keys.
		/// </summary>
		public static string ST_DevPCM {
			get {
				return ResourceManager.GetString("ST_DevPCM", resourceCulture);
			}
		}
		
		/// <summary>
		/// ST_DevStartTime and ST_DevStopTime pair with ST_StartTime and ST_StopTime.
		/// </summary>
		public static string ST_DevStartTime {
			get {
				return ResourceManager.GetString("ST_DevStartTime", resourceCulture);
			}
		}
		
		/// <summary>
		/// Stop member of the ST_Dev time pair.
		/// </summary>
		public static string ST_DevStopTime {
			get {
				return ResourceManager.GetString("ST_DevStopTime", resourceCulture);
			}
		}
		
		/// <summary>
		/// Valves member of the ST_Dev keys.
		/// </summary>
		public static string ST_DevValves {
			get {
				return ResourceManager.GetString("ST_DevValves", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_DriverVersion; no version number is read here.
		/// </summary>
		public static string ST_DriverVersion {
			get {
				return ResourceManager.GetString("ST_DriverVersion", resourceCulture);
			}
		}
		
		/// <summary>
		/// EPC member of the ReadyState keys.
		/// </summary>
		public static string ST_EPCReadyState {
			get {
				return ResourceManager.GetString("ST_EPCReadyState", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front member of the headspace address pair.
		/// </summary>
		public static string ST_FrontHeadspaceAddress {
			get {
				return ResourceManager.GetString("ST_FrontHeadspaceAddress", resourceCulture);
			}
		}

		/// <summary>
		/// Front member of the headspace comm-status pair.
		/// </summary>
		public static string ST_FrontHeadspaceCommStatus {
			get {
				return ResourceManager.GetString("ST_FrontHeadspaceCommStatus", resourceCulture);
			}
		}

		/// <summary>
		/// Fuel member of the ReadyState keys.
		/// </summary>
		public static string ST_FuelReadyState {
			get {
				return ResourceManager.GetString("ST_FuelReadyState", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_FWRevision.
		/// </summary>
		public static string ST_FWRevision {
			get {
				return ResourceManager.GetString("ST_FWRevision", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_GasChromatograph.
		/// </summary>
		public static string ST_GasChromatograph {
			get {
				return ResourceManager.GetString("ST_GasChromatograph", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_GCConnectionState.
		/// </summary>
		public static string ST_GCConnectionState {
			get {
				return ResourceManager.GetString("ST_GCConnectionState", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_GCControlledBy.
		/// </summary>
		public static string ST_GCControlledBy {
			get {
				return ResourceManager.GetString("ST_GCControlledBy", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_GCisOffline, with its lowercase "is" kept as written.
		/// </summary>
		public static string ST_GCisOffline {
			get {
				return ResourceManager.GetString("ST_GCisOffline", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_GCMode.
		/// </summary>
		public static string ST_GCMode {
			get {
				return ResourceManager.GetString("ST_GCMode", resourceCulture);
			}
		}
		
		/// <summary>
		/// GC member of the ReadyState keys.
		/// </summary>
		public static string ST_GCReadyState {
			get {
				return ResourceManager.GetString("ST_GCReadyState", resourceCulture);
			}
		}
		
		/// <summary>
		/// GC member of the RunState keys.
		/// </summary>
		public static string ST_GCRunState {
			get {
				return ResourceManager.GetString("ST_GCRunState", resourceCulture);
			}
		}
		
		/// <summary>
		/// ST_InletPurging and ST_PurgingInlet use the same words in a different order; they are
		/// two separate keys.
		/// </summary>
		public static string ST_InletPurging {
			get {
				return ResourceManager.GetString("ST_InletPurging", resourceCulture);
			}
		}
		
		/// <summary>
		/// ST_InstrumentClock and ST_PCClock are separate entries.
		/// </summary>
		public static string ST_InstrumentClock {
			get {
				return ResourceManager.GetString("ST_InstrumentClock", resourceCulture);
			}
		}

		/// <summary>
		/// Makeup member of the ReadyState keys.
		/// </summary>
		public static string ST_MakeupReadyState {
			get {
				return ResourceManager.GetString("ST_MakeupReadyState", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_MassSpecAddress.
		/// </summary>
		public static string ST_MassSpecAddress {
			get {
				return ResourceManager.GetString("ST_MassSpecAddress", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_MassSpecCommStatus.
		/// </summary>
		public static string ST_MassSpecCommStatus {
			get {
				return ResourceManager.GetString("ST_MassSpecCommStatus", resourceCulture);
			}
		}
		
		/// <summary>
		/// ST_Monitor and ST_MonitorCAPS mirror the Control and Owner pairs.
		/// </summary>
		public static string ST_Monitor {
			get {
				return ResourceManager.GetString("ST_Monitor", resourceCulture);
			}
		}
		
		/// <summary>
		/// CAPS variant of ST_Monitor.
		/// </summary>
		public static string ST_MonitorCAPS {
			get {
				return ResourceManager.GetString("ST_MonitorCAPS", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_MSSFailureCode.
		/// </summary>
		public static string ST_MSSFailureCode {
			get {
				return ResourceManager.GetString("ST_MSSFailureCode", resourceCulture);
			}
		}
		
		/// <summary>
		/// MSS member of the ReadyState keys.
		/// </summary>
		public static string ST_MSSReadyState {
			get {
				return ResourceManager.GetString("ST_MSSReadyState", resourceCulture);
			}
		}
		
		/// <summary>
		/// MSS member of the RunState keys.
		/// </summary>
		public static string ST_MSSRunState {
			get {
				return ResourceManager.GetString("ST_MSSRunState", resourceCulture);
			}
		}
		
		/// <summary>
		/// ST_OnlineMonitor and ST_OnlineOwner are separate entries.
		/// </summary>
		public static string ST_OnlineMonitor {
			get {
				return ResourceManager.GetString("ST_OnlineMonitor", resourceCulture);
			}
		}
		
		/// <summary>
		/// Owner member of the Online pair.
		/// </summary>
		public static string ST_OnlineOwner {
			get {
				return ResourceManager.GetString("ST_OnlineOwner", resourceCulture);
			}
		}
		
		/// <summary>
		/// ST_Output and ST_SignalOutput are separate keys.
		/// </summary>
		public static string ST_Output {
			get {
				return ResourceManager.GetString("ST_Output", resourceCulture);
			}
		}
		
		/// <summary>
		/// Oven member of the ReadyState keys.
		/// </summary>
		public static string ST_OvenReadyState {
			get {
				return ResourceManager.GetString("ST_OvenReadyState", resourceCulture);
			}
		}
		
		/// <summary>
		/// Lowercase member of the ST_Owner pair.
		/// </summary>
		public static string ST_Owner {
			get {
				return ResourceManager.GetString("ST_Owner", resourceCulture);
			}
		}
		
		/// <summary>
		/// CAPS variant of ST_Owner.
		/// </summary>
		public static string ST_OwnerCAPS {
			get {
				return ResourceManager.GetString("ST_OwnerCAPS", resourceCulture);
			}
		}
		
		/// <summary>
		/// Counterpart of ST_InstrumentClock.
		/// </summary>
		public static string ST_PCClock {
			get {
				return ResourceManager.GetString("ST_PCClock", resourceCulture);
			}
		}
		
		/// <summary>
		/// PCM member of the ReadyState keys.
		/// </summary>
		public static string ST_PCMReadyState {
			get {
				return ResourceManager.GetString("ST_PCMReadyState", resourceCulture);
			}
		}
		
		/// <summary>
		/// ST_Purging is separate from both purging-inlet keys.
		/// </summary>
		public static string ST_Purging {
			get {
				return ResourceManager.GetString("ST_Purging", resourceCulture);
			}
		}
		
		/// <summary>
		/// Reordered counterpart of ST_InletPurging.
		/// </summary>
		public static string ST_PurgingInlet {
			get {
				return ResourceManager.GetString("ST_PurgingInlet", resourceCulture);
			}
		}
		
		/// <summary>
		/// ST_Readiness, ST_ReadyState and ST_RunState are general status keys, separate from the
		/// device-specific ones.
		/// </summary>
		public static string ST_Readiness {
			get {
				return ResourceManager.GetString("ST_Readiness", resourceCulture);
			}
		}
		
		/// <summary>
		/// General ReadyState key.
		/// </summary>
		public static string ST_ReadyState {
			get {
				return ResourceManager.GetString("ST_ReadyState", resourceCulture);
			}
		}
		
		/// <summary>
		/// General RunState key.
		/// </summary>
		public static string ST_RunState {
			get {
				return ResourceManager.GetString("ST_RunState", resourceCulture);
			}
		}
		
		/// <summary>
		/// Counterpart of ST_ClearAll.
		/// </summary>
		public static string ST_SelectAll {
			get {
				return ResourceManager.GetString("ST_SelectAll", resourceCulture);
			}
		}
		
		/// <summary>
		/// SeptumPurge member of the ReadyState keys.
		/// </summary>
		public static string ST_SeptumPurgeReadyState {
			get {
				return ResourceManager.GetString("ST_SeptumPurgeReadyState", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_SerialNumber.
		/// </summary>
		public static string ST_SerialNumber {
			get {
				return ResourceManager.GetString("ST_SerialNumber", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_SignalOutput.
		/// </summary>
		public static string ST_SignalOutput {
			get {
				return ResourceManager.GetString("ST_SignalOutput", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_SignalValue.
		/// </summary>
		public static string ST_SignalValue {
			get {
				return ResourceManager.GetString("ST_SignalValue", resourceCulture);
			}
		}
		
		/// <summary>
		/// Counterpart of ST_DevStartTime.
		/// </summary>
		public static string ST_StartTime {
			get {
				return ResourceManager.GetString("ST_StartTime", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ST_State.
		/// </summary>
		public static string ST_State {
			get {
				return ResourceManager.GetString("ST_State", resourceCulture);
			}
		}

		/// <summary>
		/// Counterpart of ST_DevStopTime.
		/// </summary>
		public static string ST_StopTime {
			get {
				return ResourceManager.GetString("ST_StopTime", resourceCulture);
			}
		}

		/// <summary>
		/// Thermal member of the ReadyState keys.
		/// </summary>
		public static string ST_ThermalReadyState {
			get {
				return ResourceManager.GetString("ST_ThermalReadyState", resourceCulture);
			}
		}
		
		/// <summary>
		/// Utility member of the ReadyState keys.
		/// </summary>
		public static string ST_UtilityReadyState {
			get {
				return ResourceManager.GetString("ST_UtilityReadyState", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under StartRequestDefective.
		/// </summary>
		public static string StartRequestDefective {
			get {
				return ResourceManager.GetString("StartRequestDefective", resourceCulture);
			}
		}
		
		/// <summary>
		/// The StartRunSubscriptions keys name separate cases (Method, MethodSignals and MethodSupp
		/// null; StartTime negative, null and zero; Status null), each with its own entry. Nothing
		/// here tests those conditions.
		/// </summary>
		public static string StartRunSubscriptionsMethodNull {
			get {
				return ResourceManager.GetString("StartRunSubscriptionsMethodNull", resourceCulture);
			}
		}
		
		/// <summary>
		/// MethodSignals null member of the StartRunSubscriptions keys.
		/// </summary>
		public static string StartRunSubscriptionsMethodSignalsNull {
			get {
				return ResourceManager.GetString("StartRunSubscriptionsMethodSignalsNull", resourceCulture);
			}
		}
		
		/// <summary>
		/// MethodSupp null member of the StartRunSubscriptions keys.
		/// </summary>
		public static string StartRunSubscriptionsMethodSuppNull {
			get {
				return ResourceManager.GetString("StartRunSubscriptionsMethodSuppNull", resourceCulture);
			}
		}
		
		/// <summary>
		/// Negative start-time member of the StartRunSubscriptions keys.
		/// </summary>
		public static string StartRunSubscriptionsStartTimeNegative {
			get {
				return ResourceManager.GetString("StartRunSubscriptionsStartTimeNegative", resourceCulture);
			}
		}
		
		/// <summary>
		/// Null start-time member of the StartRunSubscriptions keys.
		/// </summary>
		public static string StartRunSubscriptionsStartTimeNull {
			get {
				return ResourceManager.GetString("StartRunSubscriptionsStartTimeNull", resourceCulture);
			}
		}
		
		/// <summary>
		/// Zero start-time member of the StartRunSubscriptions keys.
		/// </summary>
		public static string StartRunSubscriptionsStartTimeZero {
			get {
				return ResourceManager.GetString("StartRunSubscriptionsStartTimeZero", resourceCulture);
			}
		}
		
		/// <summary>
		/// Status null member of the StartRunSubscriptions keys.
		/// </summary>
		public static string StartRunSubscriptionsStatusNull {
			get {
				return ResourceManager.GetString("StartRunSubscriptionsStatusNull", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under StateInvalidForInjection.
		/// </summary>
		public static string StateInvalidForInjection {
			get {
				return ResourceManager.GetString("StateInvalidForInjection", resourceCulture);
			}
		}
		
		/// <summary>
		/// Body member of the StatusHelp pair.
		/// </summary>
		public static string StatusHelp {
			get {
				return ResourceManager.GetString("StatusHelp", resourceCulture);
			}
		}
		
		/// <summary>
		/// Caption member of the StatusHelp pair.
		/// </summary>
		public static string StatusHelpCaption {
			get {
				return ResourceManager.GetString("StatusHelpCaption", resourceCulture);
			}
		}
		
		/// <summary>
		/// Bitmap under the key statusItem; its mixed case must be matched exactly.
		/// </summary>
		public static System.Drawing.Bitmap statusItem {
			get {
				object obj = ResourceManager.GetObject("statusItem", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// Bitmap under the key sun.
		/// </summary>
		public static System.Drawing.Bitmap sun {
			get {
				object obj = ResourceManager.GetObject("sun", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// SyringeClearedBack and SyringeClearedFront mirror the LinerCleared pair.
		/// </summary>
		public static string SyringeClearedBack {
			get {
				return ResourceManager.GetString("SyringeClearedBack", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front member of the SyringeCleared pair.
		/// </summary>
		public static string SyringeClearedFront {
			get {
				return ResourceManager.GetString("SyringeClearedFront", resourceCulture);
			}
		}
		
		/// <summary>
		/// SyringeScannedBack and SyringeScannedFront mirror the LinerScanned pair.
		/// </summary>
		public static string SyringeScannedBack {
			get {
				return ResourceManager.GetString("SyringeScannedBack", resourceCulture);
			}
		}
		
		/// <summary>
		/// Front member of the SyringeScanned pair.
		/// </summary>
		public static string SyringeScannedFront {
			get {
				return ResourceManager.GetString("SyringeScannedFront", resourceCulture);
			}
		}
		
		/// <summary>
		/// NotFound variant of the syringe scan keys.
		/// </summary>
		public static string SyringeScannedNotFound {
			get {
				return ResourceManager.GetString("SyringeScannedNotFound", resourceCulture);
			}
		}
		
		/// <summary>
		/// The Tetra_ keys (Caption, Description, DisableToolTip, MenuItemName) resolve separately.
		/// </summary>
		public static string Tetra_Caption {
			get {
				return ResourceManager.GetString("Tetra_Caption", resourceCulture);
			}
		}

		/// <summary>
		/// Description member of the Tetra_ keys.
		/// </summary>
		public static string Tetra_Description {
			get {
				return ResourceManager.GetString("Tetra_Description", resourceCulture);
			}
		}
		
		/// <summary>
		/// DisableToolTip member of the Tetra_ keys.
		/// </summary>
		public static string Tetra_DisableToolTip {
			get {
				return ResourceManager.GetString("Tetra_DisableToolTip", resourceCulture);
			}
		}
		
		/// <summary>
		/// MenuItemName member of the Tetra_ keys.
		/// </summary>
		public static string Tetra_MenuItemName {
			get {
				return ResourceManager.GetString("Tetra_MenuItemName", resourceCulture);
			}
		}
		
		/// <summary>
		/// Counterpart of PressureAux.
		/// </summary>
		public static string ThermalAux {
			get {
				return ResourceManager.GetString("ThermalAux", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under Tray.
		/// </summary>
		public static string Tray {
			get {
				return ResourceManager.GetString("Tray", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under TryStartExternalRun.
		/// </summary>
		public static string TryStartExternalRun {
			get {
				return ResourceManager.GetString("TryStartExternalRun", resourceCulture);
			}
		}
		
		/// <summary>
		/// Unknown and UnknownConfig are separate entries.
		/// </summary>
		public static string Unknown {
			get {
				return ResourceManager.GetString("Unknown", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under UnknownConfig.
		/// </summary>
		public static string UnknownConfig {
			get {
				return ResourceManager.GetString("UnknownConfig", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under UserStop.
		/// </summary>
		public static string UserStop {
			get {
				return ResourceManager.GetString("UserStop", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under ValveNumberInvalid; no valve number is checked here.
		/// </summary>
		public static string ValveNumberInvalid {
			get {
				return ResourceManager.GetString("ValveNumberInvalid", resourceCulture);
			}
		}
		
		/// <summary>
		/// Plural key Valves; it is separate from GC_Valve and from the ST_DevValves key.
		/// </summary>
		public static string Valves {
			get {
				return ResourceManager.GetString("Valves", resourceCulture);
			}
		}
		
		/// <summary>
		/// Counterpart of NoRunValveNotGsv under a longer key.
		/// </summary>
		public static string ValveTypeNotGasSamplingValve {
			get {
				return ResourceManager.GetString("ValveTypeNotGasSamplingValve", resourceCulture);
			}
		}

		/// <summary>
		/// Counterpart of Set_Vent_Method.
		/// </summary>
		public static string Vent_Method {
			get {
				return ResourceManager.GetString("Vent_Method", resourceCulture);
			}
		}
		
		/// <summary>
		/// Bitmap under the key vlv.
		/// </summary>
		public static System.Drawing.Bitmap vlv {
			get {
				object obj = ResourceManager.GetObject("vlv", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		/// Counterpart of Set_Wake_Method.
		/// </summary>
		public static string Wake_Method {
			get {
				return ResourceManager.GetString("Wake_Method", resourceCulture);
			}
		}
		
		/// <summary>
		/// Format-named Wake key, parallel to SleepAtTimeFormat; every translation must keep the
		/// same placeholders as its callers expect.
		/// </summary>
		public static string WakeAtTimeFormat {
			get {
				return ResourceManager.GetString("WakeAtTimeFormat", resourceCulture);
			}
		}
		
		/// <summary>
		/// Caption member of the Wake trio.
		/// </summary>
		public static string WakeCaption {
			get {
				return ResourceManager.GetString("WakeCaption", resourceCulture);
			}
		}
		
		/// <summary>
		/// Description member of the Wake trio.
		/// </summary>
		public static string WakeDescription {
			get {
				return ResourceManager.GetString("WakeDescription", resourceCulture);
			}
		}
		
		/// <summary>
		/// Base Wake event key; unlike Sleep, no Canceled or Deferred variant exists here.
		/// </summary>
		public static string WakeEvent {
			get {
				return ResourceManager.GetString("WakeEvent", resourceCulture);
			}
		}
		
		/// <summary>
		/// Name member of the Wake trio.
		/// </summary>
		public static string WakeName {
			get {
				return ResourceManager.GetString("WakeName", resourceCulture);
			}
		}

		/// <summary>
		/// First of the WorkBench_ keys; the capital C in InConsistent is part of the key and must
		/// match exactly.
		/// </summary>
		public static string WorkBench_InConsistentMethod_Warning {
			get {
				return ResourceManager.GetString("WorkBench_InConsistentMethod_Warning", resourceCulture);
			}
		}

		/// <summary>
		/// WorkBench_PauseKey_Pressed and WorkBench_StartKey_Pressed are a parallel pair.
		/// </summary>
		public static string WorkBench_PauseKey_Pressed {
			get {
				return ResourceManager.GetString("WorkBench_PauseKey_Pressed", resourceCulture);
			}
		}

		/// <summary>
		/// The BK and FR syringe-mismatch keys are a per-side pair under WorkBench_SeqValidation_.
		/// </summary>
		public static string WorkBench_SeqValidation_BK_Syr_Mismatch {
			get {
				return ResourceManager.GetString("WorkBench_SeqValidation_BK_Syr_Mismatch", resourceCulture);
			}
		}
		
		/// <summary>
		/// FR member of the syringe-mismatch pair.
		/// </summary>
		public static string WorkBench_SeqValidation_FR_Syr_Mismatch {
			get {
				return ResourceManager.GetString("WorkBench_SeqValidation_FR_Syr_Mismatch", resourceCulture);
			}
		}
		
		/// <summary>
		/// Key spelled WorkBench_SeqValidation_Mimatch_Title; the resource entry must match this
		/// spelling, or the title comes back null.
		/// </summary>
		public static string WorkBench_SeqValidation_Mimatch_Title {
			get {
				return ResourceManager.GetString("WorkBench_SeqValidation_Mimatch_Title", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under WorkBench_SeqValidation_Peltier_Missing.
		/// </summary>
		public static string WorkBench_SeqValidation_Peltier_Missing {
			get {
				return ResourceManager.GetString("WorkBench_SeqValidation_Peltier_Missing", resourceCulture);
			}
		}
		
		/// <summary>
		/// Looked up under WorkBench_SeqValidation_TabbedSpace. Any whitespace in its text comes
		/// straight from the resource entry, because nothing here trims or changes the returned
		/// string.
		/// </summary>
		public static string WorkBench_SeqValidation_TabbedSpace {
			get {
				return ResourceManager.GetString("WorkBench_SeqValidation_TabbedSpace", resourceCulture);
			}
		}
		
		/// <summary>
		/// StartKey member of the WorkBench_ key-pressed pair, resolved like every other property
		/// through the shared manager and culture.
		/// </summary>
		public static string WorkBench_StartKey_Pressed {
			get {
				return ResourceManager.GetString("WorkBench_StartKey_Pressed", resourceCulture);
			}
		}
	}
}
