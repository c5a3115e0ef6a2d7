namespace Agilent.Analytical.GC7890.Driver
 {
 /// <summary>
 /// Limits of the driver's signals: one signal per chromatogram trace, numbered from 1.
 /// </summary>
 internal static class Definitions
  {
   /// <summary>True for a 1-based signal number that names one of the GC's chromatogram traces.</summary>
   public static bool IsSignalNumberValid(int iSigNum)
    {
     return (iSigNum >= 1) && (iSigNum <= GCController.NumberChromTraces);
    }
  }
 }
