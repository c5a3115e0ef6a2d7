namespace Agilent.Analytical.WS7890.Client
{
    /// <summary>
    /// A run clock reading. The schema carries whole seconds and the microseconds past them;
    /// the totals below are read from and written to those two parts and are not serialized.
    /// </summary>
    public partial class RunningTime
    {
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long TotalMicroseconds
        {
            get { return (long)Seconds * 1000000L + MicroSeconds; }
            set
            {
                Seconds = (int)(value / 1000000L);
                MicroSeconds = (int)(value % 1000000L);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double TotalSeconds
        {
            get { return TotalMicroseconds / 1000000.0; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double TotalMinutes
        {
            get { return TotalMicroseconds / 60000000.0; }
        }
    }
}
