using System.IO;
using System.Windows.Forms;

namespace Agilent.Analytical.Als.SamplingDiagram
{
    /// <summary>
    /// Opens a help topic from the Help folder next to this assembly.
    /// </summary>
    internal static class HelpInfo
    {
        public static void ShowHelp(string topic)
        {
            string helpFolder = Path.Combine(Path.GetDirectoryName(typeof(HelpInfo).Assembly.Location), "Help");
            Help.ShowHelp(null, Path.Combine(helpFolder, topic));
        }
    }
}
