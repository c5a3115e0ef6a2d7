// Stand-in for the sample-prep automation library (Agilent.Analytical.AutomationEngine.SamplePrep),
// written from its callers in this tree: the parts whose signatures use the host contract (folder 002):
// the sequence checker and the generic items of the licensed engine. All of them refuse (no licence).
using Agilent.RapidControl;
using Agilent.RapidControl.DriverStorageInterfaces;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.InterfaceAccess;
using Agilent.RapidControl.ProcessInterfaces;
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.SequenceInterfaces;

namespace Agilent.Analytical.AutomationEngine.SamplePrep
{
    /// <summary>Checks a sequence's sample-prep resources.</summary>
    public interface IEzspSequence
    {
        event RequestDriverDataEventHandler RequestDriverData;
        event StoreDriverDataEventHandler StoreDriverData;
        event UnlockDriverDataEventHandler UnlockDriverData;
        void StartSequenceValidation();
        void EndSequenceValidation();
        void SetSequence(IRCSequence sequence);
        void AddMethodSettings(int id, string xmlMethodSettings);
        void AddPretreatSettings(int id, string xmlPretreatSettings);
        ESequenceValidationResult ValidateSequence(out IRCSequenceErrors errors);
        EResourceAvailabilityResult CheckResourceAvailability(string xmlResources, out IRCSequenceErrors errors);
        string CalculateResources();
    }

    public static partial class EzspUtility
    {
        public static IEzspSequence CreateEzspSequence() => throw EasySamplePrepLicenseInfo.Refused();
        public static IRCGenericItemUI CreateResourceLayoutControlItem(IRCInterfaceAccessProvider callback, bool online) =>
            throw EasySamplePrepLicenseInfo.Refused();
    }

    public static class EzspClassFactory
    {
        public static IRCGenericItemUI CreateResetResourcesControlItem(IRCInterfaceAccessProvider callback, bool online) =>
            throw EasySamplePrepLicenseInfo.Refused();
        public static IRCGenericItemUI CreateResourceLibraryControlItem(IRCInterfaceAccessProvider callback, bool online) =>
            throw EasySamplePrepLicenseInfo.Refused();
    }
}
