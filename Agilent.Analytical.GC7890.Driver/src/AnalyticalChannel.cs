/*
 * Holds the settings of one analytical channel: an identifier fixed at construction, a flag for
 * whether its data is acquired, and an editable name and description. Name and Description stay
 * null until assigned.
 */
using Agilent.RapidControl.AnalyticalResults;

namespace Agilent.Analytical.GC7890.Driver
{
    #region AnalyticalChannel Class
    public class AnalyticalChannel : IRCAnalyticalRunDiagnosticResultRunInfo
    {
        private bool m_Acquire;
        private string m_Description;
        private string m_ID;
        private string m_Name;

        /// <summary>
        /// Acquisition is on by default when only an identifier is given.
        /// </summary>
        public AnalyticalChannel(string prmID)
        {
            this.m_Acquire = true;
            this.m_ID = prmID;
        }

        /// <summary>
        /// Lets the caller choose whether the channel acquires data from the start.
        /// </summary>
        public AnalyticalChannel(string prmID, bool prmAcquire)
        {
            this.m_Acquire = prmAcquire;
            this.m_ID = prmID;
        }

        public bool Acquire
        {
            get
            {
                return this.m_Acquire;
            }
            set
            {
                this.m_Acquire = value;
            }
        }

        public string Description
        {
            get
            {
                return this.m_Description;
            }
            set
            {
                this.m_Description = value;
            }
        }

        /// <summary>
        /// ID has no setter, so it can only be set through a constructor.
        /// </summary>
        public string ID
        {
            get
            {
                return this.m_ID;
            }
        }

        public string Name
        {
            get
            {
                return this.m_Name;
            }
            set
            {
                this.m_Name = value;
            }
        }
    }

    #endregion

}
