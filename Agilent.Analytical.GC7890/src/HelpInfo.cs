using System.IO;
using System.Windows.Forms;

namespace Agilent.Analytical.GC7890
{
    /// <summary>
    /// Opens a topic of the driver's help from the Help folder next to this assembly.
    /// </summary>
    public static class HelpInfo
    {
        public static void ShowDriverHelp(string topic)
        {
            string helpFolder = Path.Combine(Path.GetDirectoryName(typeof(HelpInfo).Assembly.Location), "Help");
            Help.ShowHelp(null, Path.Combine(helpFolder, topic));
        }
    }
}
