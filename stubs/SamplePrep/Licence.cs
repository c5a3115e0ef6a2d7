// Stand-in for the sample-prep automation library (Agilent.Analytical.AutomationEngine.SamplePrep),
// written from its callers in this tree. The sample-prep licence check: the library is present, and
// no key is ever accepted, so everything behind the licence stays locked.
using System;

namespace Agilent.Analytical.AutomationEngine.SamplePrep
{
    public static class EasySamplePrepLicenseInfo
    {
        /// <summary>Driver-data key under which the licence text is stored.</summary>
        public const string EasySamplePrepLicense = "EasySamplePrepLicense";
        /// <summary>The library is installed (this stand-in), so the licence input is offered.</summary>
        public static bool IsEasySamplePrepInstalled => true;
        /// <summary>Refuses every key: no licence can be validated here.</summary>
        public static bool IsValidEasySamplePrepLicense(string license) => false;

        internal static Exception Refused() =>
            new InvalidOperationException("Easy SamplePrep is not licensed: the licence key was refused.");
    }
}
