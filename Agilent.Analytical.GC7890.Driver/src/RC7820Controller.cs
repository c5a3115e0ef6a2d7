/*
 * Restricts the generic GC controller to the 7820A model. Instrument validation passes only when
 * the model string is non-empty and equals the 7820A model constant, and logs a rejection
 * otherwise. Connection checks are handed unchanged to the base class.
 */
namespace Agilent.Analytical.GC7890.Driver {   
    public class RC7820Controller :    GCController {
        public RC7820Controller() {
            GCController.tracer.TraceInformation("RC7820Controller c'tor - 7820 GC Controller");
        }
        public override bool CanIConnectTo(string ModelID) {
            return base.CanIConnectTo(ModelID);
        }
        protected override bool ValidateInstrument(string theModel) {
            GCController.tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "RC7820Controller::ValidateInstrument");
            if ((!string.IsNullOrEmpty(theModel) && (theModel == Agilent.Analytical.GC7890.u18N.MODEL_7820A))) {
                return true;
            }
            // Reached for a null, empty or any other model string. The trace is informational
            // only, and the caller receives false.
            GCController.tsRC.TraceEvent(System.Diagnostics.TraceEventType.Information, 1, "RC7820Controller::ValidateInstrument - Invalid instrument for 7820 driver.");
            return false;
        }
    }
}
