using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.GC7890.GCModel.Reporting;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.Editors
{
    /// <summary>
    /// The method editor in its plainest form: one grid of the method's setpoints (oven program,
    /// inlets, columns, detectors, injectors) as the model reports them. Values the model can set
    /// are editable; Extract writes them back into the model. A bar of buttons asks the host to
    /// upload, download, import or export the method.
    /// </summary>
    public class MethodEditor : UserControl
    {
        /// <summary>The pages of the editor, also used as bookmarks by the instrument diagram.</summary>
        public enum EditorTabs
        {
            /// <summary>
            /// HelpTopic uses the member names as text. Only INLET, OVEN, COLUMN, DETECTOR and
            /// INJECTOR move the grid selection.
            /// </summary>
            MethodEditor,
            INLET,
            OVEN,
            COLUMN,
            INJECTOR,
            GENERALRUNTIMEEVENTS,
            SIGNALS,
            DETECTOR,
            VALVE,
            AUXZONE,
            CONFIGURATION,
            BACKFLUSH,
            COUNTER,
            MSS,
        }

        /// <summary>A request to the GC carrying its parameters as XML.</summary>
        public class SetGCEventArgs : EventArgs
        {
            public SetGCEventArgs(string xml)
            {
                xmlInfo = xml;
            }

            public string xmlInfo;
        }

        public event EventHandler<CancelEventArgs> InstrumentAccessNotification;
        public event EventHandler<EventArgs> DirtyNotification;
        public event EventHandler<EventArgs> UploadRequest;
        public event EventHandler<EventArgs> DownloadRequest;
        public event EventHandler<EventArgs> ImportRequest;
        public event EventHandler<EventArgs> ExportRequest;
        public event EventHandler<SetGCEventArgs> CalibrateRequest;
        public event EventHandler<SetGCEventArgs> LockColumnRequest;
        public event EventHandler<SetGCEventArgs> SetLinerRequest;
        public event EventHandler<SetGCEventArgs> SetSyringeRequest;
        public event EventHandler GetConsumables;

        /// <summary>
        /// These indexes follow the order of the Columns.Add calls in the constructor; change both
        /// together.
        /// </summary>
        private const int ColId = 0, ColSection = 1, ColName = 2, ColValue = 3, ColUnit = 4;
        private readonly DataGridView m_grid = new DataGridView();
        private readonly FlowLayoutPanel m_buttons = new FlowLayoutPanel();
        private readonly Panel m_statusPanel = new Panel();
        private GasChromatograph m_gc;
        private bool m_dirty;
        private bool m_filling;
        private EditorTabs m_tab = EditorTabs.MethodEditor;

        public MethodEditor()
        {
            m_grid.Dock = DockStyle.Fill;
            m_grid.AllowUserToAddRows = false;
            m_grid.AllowUserToDeleteRows = false;
            m_grid.RowHeadersVisible = false;
            m_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            m_grid.Columns.Add("ID", "ID");
            m_grid.Columns.Add("Section", "");
            m_grid.Columns.Add("Name", "");
            m_grid.Columns.Add("Value", "");
            m_grid.Columns.Add("Unit", "");
            // The hidden ID column holds the parameter ID that SelectTab, Extract and the model's
            // driver items look up.
            m_grid.Columns[ColId].Visible = false;
            m_grid.CellValueChanged += OnCellValueChanged;

            m_buttons.Dock = DockStyle.Top;
            m_buttons.AutoSize = true;
            AddButton("Upload", delegate { Raise(UploadRequest); });
            AddButton("Download", delegate { Raise(DownloadRequest); });
            AddButton("Import", delegate { Raise(ImportRequest); });
            AddButton("Export", delegate { Raise(ExportRequest); });

            m_statusPanel.Dock = DockStyle.Bottom;
            // The status panel takes no space until AddStatusControl gives it a height.
            m_statusPanel.Height = 0;

            // The grid is added first so it is docked last and fills whatever the button bar and
            // status panel leave.
            Controls.Add(m_grid);
            Controls.Add(m_statusPanel);
            Controls.Add(m_buttons);
        }

        private void AddButton(string text, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.AutoSize = true;
            b.Click += click;
            m_buttons.Controls.Add(b);
        }

        private void Raise(EventHandler<EventArgs> handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>True once a value was edited (until the next Setup).</summary>
        public bool IsDirty
        {
            get { return m_dirty; }
            set { m_dirty = value; }
        }

        /// <summary>The help topic of the page shown.</summary>
        public string HelpTopic
        {
            // Renaming an EditorTabs member changes the help topic name returned here.
            get { return m_tab.ToString(); }
        }

        /// <summary>The last consumables XML the controller sent (columns, liners, syringes).</summary>
        public string ConsumablesXml { get; private set; }

        /// <summary>The last status the controller sent.</summary>
        public StatusEx Status { get; private set; }

        /// <summary>Shows the model's method; readOnly blocks editing; tab selects the first row of that part.</summary>
        public void Setup(GasChromatograph gc, bool readOnly, EditorTabs tab, int position)
        {
            m_gc = gc;
            m_tab = tab;
            // While m_filling is set, cell changes caused by adding rows raise no
            // DirtyNotification.
            m_filling = true;
            m_grid.Rows.Clear();
            if (gc != null)
            {
                ReportType report = gc.ReportParametersStructured();
                AddRows(report, report.Name);
            }
            m_grid.ReadOnly = readOnly;
            // These are set after the grid-wide flag, so the label columns stay read-only even
            // when readOnly is false.
            m_grid.Columns[ColSection].ReadOnly = m_grid.Columns[ColName].ReadOnly = m_grid.Columns[ColUnit].ReadOnly = true;
            // Buttons are matched by their text, so renaming one in the constructor breaks this.
            // Upload and Export stay enabled in read-only mode.
            foreach (Control c in m_buttons.Controls)
                if (c.Text == "Download" || c.Text == "Import")
                    c.Enabled = !readOnly;
            m_filling = false;
            // Dirty is cleared only after filling, so a freshly loaded method is never reported as
            // edited.
            m_dirty = false;
            SelectTab(tab);
        }

        private void AddRows(SectionType section, string title)
        {
            // Either array may be null; null is treated as empty.
            foreach (ParameterType p in section.Parameter ?? new ParameterType[0])
            {
                // Each row shows the name of its nearest section. A nested section shows its own
                // name, not its parent's.
                int row = m_grid.Rows.Add(p.ID, title, p.Name, p.Value, p.Unit);
                // A row is editable only when its parameter has a setter. CheckValidity and
                // Extract skip the other rows.
                m_grid.Rows[row].Cells[ColValue].ReadOnly = p.Setter == null;
            }
            foreach (SectionType s in section.Section ?? new SectionType[0])
                AddRows(s, s.Name);
        }

        private void SelectTab(EditorTabs tab)
        {
            string prefix;
            switch (tab)
            {
                case EditorTabs.INLET: prefix = "Inlet"; break;
                case EditorTabs.OVEN: prefix = "Oven"; break;
                case EditorTabs.COLUMN: prefix = "Column"; break;
                case EditorTabs.DETECTOR: prefix = "Detector"; break;
                case EditorTabs.INJECTOR: prefix = "Injector"; break;
                // Any other tab leaves the current cell where it is.
                default: return;
            }
            foreach (DataGridViewRow row in m_grid.Rows)
                if (Convert.ToString(row.Cells[ColId].Value).StartsWith(prefix, StringComparison.Ordinal))
                {
                    m_grid.CurrentCell = row.Cells[ColValue];
                    return;
                }
        }

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means a header cell.
            if (m_filling || e.RowIndex < 0)
                return;
            m_dirty = true;
            Raise(DirtyNotification);
        }

        /// <summary>True when every edited value is a number.</summary>
        public bool CheckValidity()
        {
            double d;
            foreach (DataGridViewRow row in m_grid.Rows)
                if (!row.Cells[ColValue].ReadOnly && !double.TryParse(Convert.ToString(row.Cells[ColValue].Value), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    return false;
            return true;
        }

        /// <summary>Writes the edited values into the model.</summary>
        public void Extract()
        {
            if (m_gc == null)
                return;
            // EndEdit commits the cell being edited, so its text is the one read below.
            m_grid.EndEdit();
            foreach (DataGridViewRow row in m_grid.Rows)
            {
                if (row.Cells[ColValue].ReadOnly)
                    continue;
                string id = Convert.ToString(row.Cells[ColId].Value);
                string value = Convert.ToString(row.Cells[ColValue].Value);
                string current;
                // Values are compared as text. A value typed in another form than the model
                // reports, such as "80.0" against "80", is written even when it is numerically
                // equal.
                m_gc.GetDriverItem(id, out current);
                // SetDriverItem throws on text the model cannot parse, so CheckValidity should
                // pass before Extract is called.
                if (current != value)
                    m_gc.SetDriverItem(id, value);
            }
        }

        public void DistributeConsumableData(string xmlConsumables)
        {
            ConsumablesXml = xmlConsumables;
        }

        public void DistributeStatusInfo(StatusEx status)
        {
            Status = status;
        }

        /// <summary>Shows a status control under the grid.</summary>
        public void AddStatusControl(Control status)
        {
            if (status == null)
                return;
            status.Dock = DockStyle.Fill;
            m_statusPanel.Controls.Add(status);
            // The panel is at least 120 px tall, or a third of the editor's height at the time of
            // the call.
            m_statusPanel.Height = Math.Max(120, Height / 3);
        }

        /// <summary>Remembers the control's size under key (in the driver's settings).</summary>
        public static void SaveSetting(Control control, string key)
        {
            if (control == null)
                return;
            // Each call loads, changes and rewrites the whole file under the "Settings" folder.
            using (DriverSettings settings = new DriverSettings("MethodEditor.xml", "Settings"))
            {
                // The Size is stored through its type converter in invariant form.
                settings.SetValue(key + ".Size", control.Size);
                settings.SaveSettingsToFile();
            }
        }
    }
}
