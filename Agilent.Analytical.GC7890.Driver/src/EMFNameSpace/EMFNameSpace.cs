using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Agilent.RapidControl.Types;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.Driver.EMFNameSpace
{
    /// <summary>
    /// Serializable holder of an EMF list, as carried in the Response of an EMFCommandResponse.
    /// </summary>
    public class EMFListHolder
    {
        public EMF[] List { get; set; }

        public EMFListHolder()
        {
        }

        public EMFListHolder(EMF[] list)
        {
            List = list;
        }
    }

    /// <summary>
    /// Serializable holder of the thresholds sent with SetEMF_WarningThreshold/SetEMF_ErrorThreshold.
    /// </summary>
    public class EMF_ThresholdParameterArgsListHolder
    {
        public EMF_ThresholdParameterArgs[] List { get; set; }

        public EMF_ThresholdParameterArgsListHolder()
        {
        }

        public EMF_ThresholdParameterArgsListHolder(EMF_ThresholdParameterArgs[] list)
        {
            List = list;
        }
    }

    /// <summary>
    /// Answer to an EMF status request: the serialized EMFListHolder and whether the instrument was online.
    /// </summary>
    public class EMFCommandResponse
    {
        public bool InstrumentOnline { get; set; }
        public string Response { get; set; }

        public EMFCommandResponse()
        {
        }

        public EMFCommandResponse(bool instrumentOnline)
        {
            InstrumentOnline = instrumentOnline;
        }
    }

    /// <summary>
    /// Gives an EMF its display name ("device counter").
    /// </summary>
    public class EMFWrapper
    {
        private readonly EMF m_emf;

        public EMFWrapper(EMF emf)
        {
            m_emf = emf;
        }

        public override string ToString()
        {
            if (m_emf == null || m_emf.Id == null)
                return string.Empty;
            return EMFUtilityClass.getDeviceName(m_emf.Id.Device_ID, m_emf.Id.Device_ID_Label) + " " +
                EMFUtilityClass.getEMFName(m_emf.Id.Device_ID, m_emf.Id.EMF_ID, m_emf.Id.EMF_ID_Label);
        }
    }

    /// <summary>
    /// Naming and conversion helpers for EMF counters.
    /// </summary>
    public static class EMFUtilityClass
    {
        /// <summary>Prefix of the resource IDs that name an EMF counter: "EMF.device.counter".</summary>
        public const string ResourcePrefix = "EMF.";

        /// <summary>Offset of local time from UTC in minutes (instrument times are UTC seconds).</summary>
        public static int TimeZoneOffset
        {
            get { return (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes; }
        }

        public static string getDeviceName(string deviceId, string deviceIdLabel)
        {
            return string.IsNullOrEmpty(deviceIdLabel) ? (deviceId ?? string.Empty) : deviceIdLabel;
        }

        public static string getEMFName(string deviceId, string emfId, string emfIdLabel)
        {
            return string.IsNullOrEmpty(emfIdLabel) ? (emfId ?? string.Empty) : emfIdLabel;
        }

        /// <summary>
        /// Returns the EMF ID named by a resource ID of the form "EMF.device.counter", or null.
        /// </summary>
        public static _EMF_ID_Type getEMFIDfromResourceID(string resourceId)
        {
            if (string.IsNullOrEmpty(resourceId) || !resourceId.StartsWith(ResourcePrefix, StringComparison.InvariantCultureIgnoreCase))
                return null;
            string[] parts = resourceId.Substring(ResourcePrefix.Length).Split(new[] { '.' }, 2);
            if (parts.Length != 2 || parts[0].Length == 0 || parts[1].Length == 0)
                return null;
            _EMF_ID_Type id = new _EMF_ID_Type();
            id.Device_ID = parts[0];
            id.EMF_ID = parts[1];
            return id;
        }

        /// <summary>
        /// One log line per threshold of a SetEMF_WarningThreshold/SetEMF_ErrorThreshold request, or null.
        /// </summary>
        public static string[] getLogEntryFromRequest(ControlRequestItem req)
        {
            if (req == null || string.IsNullOrEmpty(req.ParamsXml))
                return null;
            EMF_ThresholdParameterArgsListHolder items = Utility.GetFromXml<EMF_ThresholdParameterArgsListHolder>(req.ParamsXml);
            if (items == null || items.List == null)
                return null;
            List<string> entries = new List<string>();
            foreach (EMF_ThresholdParameterArgs arg in items.List)
            {
                if (arg == null || arg.ID == null)
                    continue;
                entries.Add(string.Format("{0} {1}: {2} {3} {4}", getDeviceName(arg.ID.Device_ID, arg.ID.Device_ID_Label),
                    getEMFName(arg.ID.Device_ID, arg.ID.EMF_ID, arg.ID.EMF_ID_Label), req.Type, arg.Value, arg.Enable));
            }
            return entries.ToArray();
        }
    }

    /// <summary>
    /// Time span helpers for the EMF duration counters (values in seconds).
    /// </summary>
    public static class TimeSpanExtention
    {
        public static TimeSpan getTimeSpanFromUInt(this TimeSpan span, uint seconds)
        {
            return TimeSpan.FromSeconds(seconds);
        }

        /// <summary>
        /// Returns the span as a number in its largest whole unit and that unit's name in <paramref name="unit"/>.
        /// </summary>
        public static string ToReadableString(TimeSpan span, ref string unit)
        {
            if (Math.Abs(span.TotalDays) >= 1)
            {
                unit = "days";
                return span.TotalDays.ToString("0.#");
            }
            if (Math.Abs(span.TotalHours) >= 1)
            {
                unit = "hours";
                return span.TotalHours.ToString("0.#");
            }
            if (Math.Abs(span.TotalMinutes) >= 1)
            {
                unit = "minutes";
                return span.TotalMinutes.ToString("0.#");
            }
            unit = "seconds";
            return span.TotalSeconds.ToString("0");
        }
    }

    /// <summary>
    /// Display settings shared by the EMF screens.
    /// </summary>
    public static class EMFUISettings
    {
        public static void FixControl(Control control)
        {
            if (control != null)
                control.Font = SystemFonts.MessageBoxFont;
        }
    }

    /// <summary>
    /// The EMF counter page of the maintenance screen: asks the driver for the EMF status and lists
    /// each counter with its value and thresholds.
    /// </summary>
    public class EMFGenericItemUI
    {
        private DataGridView m_grid;

        public event RequestResponseEventHandler RequestResponse;

        public object CreateControl()
        {
            UserControl uc = new UserControl();
            uc.Dock = DockStyle.Fill;
            m_grid = new DataGridView();
            m_grid.Dock = DockStyle.Fill;
            m_grid.ReadOnly = true;
            m_grid.AllowUserToAddRows = false;
            m_grid.AllowUserToDeleteRows = false;
            m_grid.RowHeadersVisible = false;
            m_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            m_grid.Columns.Add("Name", i18N.EMF_FrmtedDisplayColName);
            m_grid.Columns.Add("Value", i18N.EMF_CurrentValueLabel);
            m_grid.Columns.Add("Warning", "Warning");
            m_grid.Columns.Add("Error", "Error");
            uc.Controls.Add(m_grid);

            RequestResponseEventHandler handler = RequestResponse;
            if (handler != null)
                handler(Utility.PutToXml(GCController.MakeRequestItem(ControlRequestItemType.GetEMF_Status)));
            return uc;
        }

        public void ReturnedRequestResponse(string xmlResponse)
        {
            ControlResponseItem respItem = Utility.GetFromXml<ControlResponseItem>(xmlResponse);
            if (respItem == null || respItem.Type != ControlResponseItemType.GetEMF_Status || m_grid == null || string.IsNullOrEmpty(respItem.Response))
                return;
            EMFCommandResponse resp = Utility.GetFromXml<EMFCommandResponse>(respItem.Response);
            EMFListHolder holder = (resp == null || string.IsNullOrEmpty(resp.Response)) ? null : Utility.GetFromXml<EMFListHolder>(resp.Response);
            if (m_grid.InvokeRequired)
                m_grid.BeginInvoke(new MethodInvoker(() => Fill(holder)));
            else
                Fill(holder);
        }

        private void Fill(EMFListHolder holder)
        {
            m_grid.Rows.Clear();
            if (holder == null || holder.List == null)
                return;
            foreach (EMF emf in holder.List)
            {
                if (emf == null || emf.Id == null)
                    continue;
                // the counter and its two thresholds are shown alike: the int or double the EMFValue holds
                Func<EMFValue, string> text = v => (v == null) ? i18N.Unknown
                    : v.IntValueSpecified ? v.IntValue.ToString()
                    : v.DoubleValueSpecified ? v.DoubleValue.ToString() : i18N.Unknown;
                m_grid.Rows.Add(new EMFWrapper(emf).ToString(), text(emf.Value),
                    (emf.WarningThreshold == null) ? string.Empty : text(emf.WarningThreshold.Value),
                    (emf.ErrorThreshold == null) ? string.Empty : text(emf.ErrorThreshold.Value));
            }
        }
    }
}
