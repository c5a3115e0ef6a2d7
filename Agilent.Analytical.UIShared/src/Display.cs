using System.Drawing;
using System.Windows.Forms;

namespace Agilent.Analytical.UIShared
{
    /// <summary>shows a (long) text in a window of its own</summary>
    public static class Display
    {
        /// <summary>opens a window with the text and returns at once</summary>
        public static void Start(string text)
        {
            var form = new Form { Text = Application.ProductName, Size = new Size(600, 400) };
            form.Controls.Add(new TextBox
            {
                Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
                Dock = DockStyle.Fill, Text = text,
            });
            form.Show();
        }
    }
}
