namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Connection settings editor of an instrument.
    /// </summary>
    public interface IConnect
    {
        /// <summary>
        /// GetXmlConnectString and SetXmlConnectString form a round-trip pair over the same
        /// serialized settings.
        /// </summary>
        string GetXmlConnectString();

        void SetXmlConnectString(string xmlConnectString);

        bool ValidateConnectInfo();

        void EnableIPAddress(bool bEnabled);

        string ConnectionLabel
        {
            set;
        }
    }
}
