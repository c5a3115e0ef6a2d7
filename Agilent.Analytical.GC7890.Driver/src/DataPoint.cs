namespace Agilent.Analytical.GC7890.Driver 
{
    /// <summary>
    /// Represents a data point consisting of a time and a value.
    /// </summary>
    public struct DataPoint
    {
        // Data members
        private long m_nTimeInMicroseconds;
        private double m_dblDataValue;

        /// <summary>
        /// Gets or sets the time (in microseconds) for this data point.
        /// </summary>
        public long TimeInMicroseconds
        {
            // A default-constructed DataPoint has time 0 and value 0.0; as a struct, each copy is
            // independent, so changing a copy leaves the original untouched.
            get { return this.m_nTimeInMicroseconds; }
            set { this.m_nTimeInMicroseconds = value; }
        }

        /// <summary>
        /// Gets or sets the value for this data point.
        /// </summary>
        public double DataValue
        {
            get { return this.m_dblDataValue; }
            set { this.m_dblDataValue = value; }
        }

        /// <summary>
        /// Use this constructor when initializing only the data value.
        /// </summary>
        /// <param name="dblDataValue"></param>
        public DataPoint(double dblDataValue)
        {
            // Defaults
            this.m_nTimeInMicroseconds = 0L;
            this.m_dblDataValue = dblDataValue;
        }

        /// <summary>
        /// Use this constructor when initializing both the data value and the time value.
        /// </summary>
        /// <param name="nTimeInMicroseconds"></param>
        /// <param name="dblDataValue"></param>
        public DataPoint(long nTimeInMicroseconds, double dblDataValue)
        {
            // The time is kept in whole microseconds, so 1.5 seconds is stored as 1500000; no
            // range check is made, and negative values are accepted.
            this.m_nTimeInMicroseconds = nTimeInMicroseconds;
            this.m_dblDataValue = dblDataValue;
        }

    }
}
