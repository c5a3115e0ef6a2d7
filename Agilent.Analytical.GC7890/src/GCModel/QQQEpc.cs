namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>The triple quad's gas control: channel 0 is the He quench gas, channel 1 the N2/Ar
    /// collision gas (the channel numbers Utility.QQQChannelName names).</summary>
    public static class QQQEpc
    {
        /// <summary>The channel of a gas name as used in item IDs ("HE", "N2AR", any case); -1 for any other name.</summary>
        public static int QQQChannel(string gas)
        {
            switch ((gas ?? string.Empty).ToLowerInvariant())
            {
                case "he":
                    return 0;
                case "n2ar":
                    return 1;
                default:
                    return -1;
            }
        }
    }
}
