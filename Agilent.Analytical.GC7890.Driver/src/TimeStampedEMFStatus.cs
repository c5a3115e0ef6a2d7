/*
 * Pairs a status string with the moment it was recorded.
 */
using System;

namespace Agilent.Analytical.GC7890.Driver
{
    public class TimeStampedEMFStatus
    {
        public DateTime TimeStamp;
        public string EMFStatusString;
        /// <summary>
        /// Leaves TimeStamp at its default, DateTime.MinValue, so entries made this way carry no
        /// real time.
        /// </summary>
        public TimeStampedEMFStatus()
        {
            this.EMFStatusString = string.Empty;
        }
        public TimeStampedEMFStatus(string EMFStatusArg)
        {
            this.EMFStatusString = EMFStatusArg;
            this.TimeStamp = DateTime.Now;
        }
    }
}
