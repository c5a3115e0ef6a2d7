// Stand-in for the DevExpress XtraEditors/Utils/Localization pieces, written from their callers in this tree (004, 005, 010).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum DefaultBoolean { True, False, Default }

    /// <summary>Display format of a column: a .NET format string and/or an IFormatProvider.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;
        public IFormatProvider Format { get; set; }
        /// <summary>
        /// FormatType is never read, so FormatString applies even when FormatType is None, which in
        /// DevExpress leaves the value unformatted.
        /// </summary>
        public string GetDisplayText(object value)
        {
            if (value == null) return string.Empty;
            if (Format is ICustomFormatter cf) return cf.Format(string.IsNullOrEmpty(FormatString) ? null : FormatString, value, Format);
            if (!string.IsNullOrEmpty(FormatString) && value is IFormattable f) return f.ToString(FormatString, Format);
            return value is IFormattable g ? g.ToString(null, Format) : value.ToString();
        }
    }
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }
    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
    }
    public class AppearanceObject
    {
        public TextOptions TextOptions { get; } = new TextOptions();
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public Size CalcDefaultTextSize(Graphics g) => Size.Ceiling(g.MeasureString("Wg", Font ?? Control.DefaultFont));
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption, EventHandler click = null) { Caption = caption; if (click != null) Click += click; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public event EventHandler Click;
        internal void OnClick() => Click?.Invoke(this, EventArgs.Empty);
    }
    public class DXMenuItemCollection : List<DXMenuItem> { }
    public class DXPopupMenu : DXMenuItem
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        internal void Show(Control owner, Point at)
        {
            var strip = new ContextMenuStrip();
            foreach (var i in Items)
                if (i.Visible) { var it = i; strip.Items.Add(it.Caption, null, (s, e) => it.OnClick()).Enabled = it.Enabled; }
            if (strip.Items.Count > 0) strip.Show(owner, at);
        }
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public class LookAndFeel
    {
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
    }
    /// <summary>Button with an image placed by ImageLocation.</summary>
    public class SimpleButton : Button
    {
        public LookAndFeel LookAndFeel { get; } = new LookAndFeel();
        ImageLocation location;
        public ImageLocation ImageLocation
        {
            get => location;
            set
            {
                location = value;
                // TopLeft, TopRight, BottomLeft and BottomRight all fall to MiddleCenter here,
                // while DevExpress puts the image at the named spot.
                ImageAlign = value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : value == ImageLocation.MiddleRight ? ContentAlignment.MiddleRight
                    : value == ImageLocation.TopCenter ? ContentAlignment.TopCenter : value == ImageLocation.BottomCenter ? ContentAlignment.BottomCenter : ContentAlignment.MiddleCenter;
            }
        }
    }
    public enum NavigatorButtonType { First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit, Custom }
    public class NavigatorButton
    {
        internal NavigatorButton(NavigatorButtonType t) { ButtonType = t; }
        public NavigatorButtonType ButtonType { get; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string Hint { get; set; }
    }
    public class NavigatorButtonClickEventArgs : HandledEventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }
        public NavigatorButton Button { get; }
    }
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);
    public class NavigatorButtons
    {
        readonly Dictionary<NavigatorButtonType, NavigatorButton> all = new Dictionary<NavigatorButtonType, NavigatorButton>();
        NavigatorButton Get(NavigatorButtonType t) => all.TryGetValue(t, out var b) ? b : all[t] = new NavigatorButton(t);
        public NavigatorButton First => Get(NavigatorButtonType.First);
        public NavigatorButton PrevPage => Get(NavigatorButtonType.PrevPage);
        public NavigatorButton Prev => Get(NavigatorButtonType.Prev);
        public NavigatorButton Next => Get(NavigatorButtonType.Next);
        public NavigatorButton NextPage => Get(NavigatorButtonType.NextPage);
        public NavigatorButton Last => Get(NavigatorButtonType.Last);
        public NavigatorButton Append => Get(NavigatorButtonType.Append);
        public NavigatorButton Remove => Get(NavigatorButtonType.Remove);
        public NavigatorButton Edit => Get(NavigatorButtonType.Edit);
        public NavigatorButton EndEdit => Get(NavigatorButtonType.EndEdit);
        public NavigatorButton CancelEdit => Get(NavigatorButtonType.CancelEdit);
        internal IEnumerable<NavigatorButton> Ordered => new[] { First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit };
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Flat, HotFlat, UltraFlat, Simple, Office2003, Style3D }
    public enum TextEditStyles { Standard, HideTextEditor, DisableTextEditor }
    public class ComboBoxItemCollection : List<object>
    {
        public void AddRange(object[] items) => base.AddRange(items);
    }
    public class FilterItem
    {
        public FilterItem(string text, object value) { Text = text; Value = value; }
        public string Text { get; set; }
        public object Value { get; set; }
        public override string ToString() => Text;
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component { }
    public class RepositoryItemComboBox : RepositoryItem
    {
        public XtraEditors.Controls.ComboBoxItemCollection Items { get; } = new XtraEditors.Controls.ComboBoxItemCollection();
        public bool CycleOnDblClick { get; set; }
        public XtraEditors.Controls.TextEditStyles TextEditStyle { get; set; }
    }
    public class RepositoryItemCollection : List<RepositoryItem> { }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Error state of a validated value.</summary>
    public enum ErrorType { None, Default, Information, Warning, Critical }
}

namespace DevExpress.XtraPrinting
{
    public enum PrintingSystemCommand { Print, Preview }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}
