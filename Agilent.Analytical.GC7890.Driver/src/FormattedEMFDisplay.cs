/*
 * Shows a dialog that lists EMF entries in a four-column grid, taken from one of three status
 * snapshots: the backed-up status passed to the constructor, the live status set through
 * CurrentEMFStatus, or a status read from an XML file by Import. m_UIData holds the snapshot on
 * show, and FormattedEMFDisplay_Shown redraws the grid from it. The list box handler, Import and
 * the link handler first point m_UIData at a snapshot and then call that method directly. The list
 * box index picks the mode: 0 is backed-up, 1 is current and 2 is imported. The imported entry is
 * added only by Import and removed when the user goes back to 0 or 1. Export writes the live
 * snapshot to a file, merged with any status already stored there, and Download sends a control
 * request through the RequestDriverResponse event before closing the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Agilent.Analytical.GC7890.Driver.EMFNameSpace;


namespace Agilent.Analytical.GC7890.Driver
{
    public partial class FormattedEMFDisplay : Form
    {
        /// <summary>
        /// Snapshot handed to the constructor. List index 0 and the link handler display it, and
        /// Download on index 0 sends a SetEMF_Status request after a restore confirmation.
        /// </summary>
        private TimeStampedEMFStatus m_BackedupData;

        /// <summary>
        /// Snapshot the grid is drawn from. Every redraw reads it, so assign it before calling
        /// FormattedEMFDisplay_Shown. It refers to one of the other snapshots or to an imported
        /// object.
        /// </summary>
        private TimeStampedEMFStatus m_UIData;

        /// <summary>
        /// Live snapshot. It starts as an empty object, is replaced through CurrentEMFStatus, and
        /// is the only source Export writes, whatever is on show.
        /// </summary>
        private TimeStampedEMFStatus m_LiveData;
        /// <summary>
        /// True while the grid shows data loaded by Import. It greys the value column and must be
        /// set for Download on index 2 to send anything.
        /// </summary>
        private bool m_DisplayingImportedData;
        private object m_ObjLock;
        /// <summary>
        /// Set while Import selects the imported list entry, so the list handler skips its reload.
        /// The handler clears it as soon as it sees it.
        /// </summary>
        private bool m_SilentListSelection;

        /// <summary>
        /// Stores the given string and time as the backed-up snapshot, makes it the displayed data,
        /// and fills the list with the backed-up and current entries.
        /// </summary>
        public FormattedEMFDisplay(string EMFStatus,DateTime TimeStamp)
        {
            InitializeComponent();
            m_BackedupData = new TimeStampedEMFStatus();
            m_BackedupData.EMFStatusString = EMFStatus;
            m_BackedupData.TimeStamp = TimeStamp;
            m_UIData = m_BackedupData;
            m_ObjLock = new object();
            m_LiveData = new TimeStampedEMFStatus();
            this.OptionsListCB.Items.Clear();
            this.OptionsListCB.Items.Add(i18N.EMF_ListOptionBackedUp);
            this.OptionsListCB.Items.Add(i18N.EMF_ListOoptionCurrent);
            // Setting the index raises SelectedIndexChanged, because the handler is wired in
            // InitializeComponent. Case 0 therefore runs here: it shows the backed-up snapshot,
            // sets the title and disables Export before the form is first shown.
            this.OptionsListCB.SelectedIndex = 0;
            this.m_DisplayingImportedData = false;
            this.ValueWarning.Visible = false;
            this.m_SilentListSelection = false;
        }

        /// <summary>
        /// Gets or replaces the live snapshot. Only when the held live object is null does the
        /// setter also make the new one the displayed data and select index 1, which runs the list
        /// handler and redraws. Otherwise the reference is swapped without a redraw, and the grid
        /// keeps what it was drawn from until the user picks an entry.
        /// </summary>
        public TimeStampedEMFStatus CurrentEMFStatus
        {
            get { return m_LiveData; }
            set 
            {
                if(m_LiveData == null) 
                {
                    m_LiveData = value;
                    m_UIData = m_LiveData;
                    this.OptionsListCB.SelectedIndex = 1;
                }
                else
                m_LiveData = value;
            }
        }

        private void FormattedEMFDisplay_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Redraws the grid from m_UIData. It runs on the form's Shown event and is also called
        /// directly with null arguments after the displayed snapshot changes, so it must not use
        /// sender or e. Rows are cleared first, so each call rebuilds the whole list.
        /// </summary>
        private void FormattedEMFDisplay_Shown(object sender, EventArgs e)
        {
            
            // An empty status string leaves nothing to draw, so the user is told and the form is
            // closed.
            if (string.IsNullOrEmpty(m_UIData.EMFStatusString))
            {
                MessageBox.Show(i18N.EMF_NoStatusToDisplay);
                this.Close();
            }
            
            EMFGrid.Rows.Clear();
            // Uses the current culture's short date and short time patterns, joined by a space.
            TimeStampLbl.Text = m_UIData.TimeStamp.ToShortDateString() + " " +
                                m_UIData.TimeStamp.ToShortTimeString();

            // Parses the XML into the EMF list. A null holder, a null list or an empty list leaves
            // the grid with no rows.
            var holder = Utility.GetFromXml<EMFListHolder>(m_UIData.EMFStatusString);
            // Column 1 is the value column. Imported values get a grey background and the
            // alternate header text; the other modes restore white and the plain header, so
            // switching back undoes the import styling.
            if(m_DisplayingImportedData)
            {
                EMFGrid.Columns[1].DefaultCellStyle.BackColor = Color.LightGray;
                EMFGrid.Columns[1].HeaderText = i18N.EMF_FrmtedDisplayColNameAstrx;
            }
            else
            {
                
                EMFGrid.Columns[1].DefaultCellStyle.BackColor = Color.White;
                EMFGrid.Columns[1].HeaderText = i18N.EMF_FrmtedDisplayColName;
            }
            

            if (holder != null && holder.List != null && holder.List.Length > 0)
            {
                foreach (var singleEMF in holder.List)
                {
                    //Fill in EMF Name Column
                    string col1Val =
                        EMFUtilityClass.getDeviceName(singleEMF.Id.Device_ID, singleEMF.Id.Device_ID_Label) + " " +
                        EMFUtilityClass.getEMFName(singleEMF.Id.Device_ID, singleEMF.Id.EMF_ID,
                                                   singleEMF.Id.EMF_ID_Label);

                    // Each EMF becomes one row of name, value, warning threshold and error
                    // threshold. A cell stays string.Empty when the type matches no case below, or
                    // when a threshold is missing or disabled.
                    string col2Val = string.Empty;
                    string col3Val = string.Empty;
                    string col4Val = string.Empty;

                    //Fill in the value column
                    switch (singleEMF.Id.Type)
                    {
                        // Counter types show the integer value followed by a space and the
                        // injections unit. For example, an IntValue of 250 gives "250", a space,
                        // then the unit text. An unspecified value shows the Unknown text followed
                        // by the unit.
                        case WS7890.Client._EMF_Type.eCounterUInt:
                        case WS7890.Client._EMF_Type.eCounterUInt64:
                        case WS7890.Client._EMF_Type.eCounterUInt16:
                            {
                                col2Val = singleEMF.Value.IntValueSpecified ? singleEMF.Value.IntValue.ToString() : i18N.Unknown;
                                col2Val += " " + i18N.EMF_InjectionsUnit;
                                break;
                            }

                        // The value is read as seconds after 1970-01-01, and the cell shows how
                        // long ago that moment was compared with the current UTC time. For
                        // example, a value equal to the Unix time of one hour ago gives a timeSpan
                        // of 1 hour. Whatever ToReadableString passes back through durationStr is
                        // appended, after a space, to the text it returns.
                        case WS7890.Client._EMF_Type.eDuration:
                            {
                                string durationStr = null;
                                uint seconds = singleEMF.Value.UIntValue;
                                DateTime durationDate = new DateTime(1970, 01, 01);
                                durationDate = durationDate.AddSeconds(seconds);
                                var timeSpan = DateTime.Now.ToUniversalTime() - durationDate;
                                col2Val = EMFNameSpace.TimeSpanExtention.ToReadableString(timeSpan, ref durationStr);
                                col2Val += " " + durationStr;
                                break;
                            }
                        // A running timer's UIntValue is turned straight into a span by
                        // getTimeSpanFromUInt and shown as a length, not as time elapsed since a
                        // date.
                        case WS7890.Client._EMF_Type.eRunningTimer:
                            {
                                string durationStr = null;
                                int seconds = singleEMF.Value.IntValue;
                                TimeSpan durationDate = new TimeSpan(0, 0, 0);
                                durationDate = durationDate.getTimeSpanFromUInt(singleEMF.Value.UIntValue);
                                col2Val = EMFNameSpace.TimeSpanExtention.ToReadableString(durationDate, ref durationStr);
                                col2Val += " " + durationStr;
                                break;
                            }
                        // These types take the first of DoubleValue, UIntValue and IntValue whose
                        // Specified flag is set, checked in that order, and fall back to the
                        // Unknown text. No unit is added.
                        case WS7890.Client._EMF_Type.eAbsoluteTime:
                        case WS7890.Client._EMF_Type.eSingle:
                        case WS7890.Client._EMF_Type.eDouble:
                            {
                                if (singleEMF.Value.DoubleValueSpecified)
                                    col2Val = singleEMF.Value.DoubleValue.ToString();
                                else if (singleEMF.Value.UIntValueSpecified)
                                    col2Val = singleEMF.Value.UIntValue.ToString();
                                else if (singleEMF.Value.IntValueSpecified)
                                    col2Val = singleEMF.Value.IntValue.ToString();
                                else col2Val = i18N.Unknown;
                                break;
                            }
                
                    }

                    //Fill in the warning threshold column
                    if (singleEMF.WarningThreshold != null &&
                        singleEMF.WarningThreshold.Enable)
                    {

                        // The warning threshold is drawn only when it is present and enabled,
                        // using the EMF's own type. Unlike the value column, eDuration shares the
                        // running-timer branch here, so the threshold shows as a span converted
                        // from UIntValue rather than as time since 1970.
                        switch (singleEMF.Id.Type)
                        {
                            case WS7890.Client._EMF_Type.eCounterUInt:
                            case WS7890.Client._EMF_Type.eCounterUInt64:
                            case WS7890.Client._EMF_Type.eCounterUInt16:
                                // Same counter format as the value column: IntValue or the Unknown
                                // text, then the injections unit.
                                col3Val = singleEMF.WarningThreshold.Value.IntValueSpecified ? singleEMF.WarningThreshold.Value.IntValue.ToString() : i18N.Unknown;
                                col3Val += " " + i18N.EMF_InjectionsUnit;
                                break;
                            case WS7890.Client._EMF_Type.eDuration:
                            case WS7890.Client._EMF_Type.eRunningTimer:
                                {
                                    string durationStr = null;
                                    int seconds = singleEMF.WarningThreshold.Value.IntValue;
                                    var durationDate = new TimeSpan(0, 0, 0);
                                    durationDate = durationDate.getTimeSpanFromUInt(singleEMF.WarningThreshold.Value.UIntValue);
                                    col3Val = EMFNameSpace.TimeSpanExtention.ToReadableString(durationDate, ref durationStr);
                                    col3Val += " " + durationStr;
                                    break;
                                }
                            case WS7890.Client._EMF_Type.eAbsoluteTime:
                            case WS7890.Client._EMF_Type.eSingle:
                            case WS7890.Client._EMF_Type.eDouble:
                                {
                                    if (singleEMF.WarningThreshold.Value.DoubleValueSpecified)
                                        col3Val = singleEMF.WarningThreshold.Value.DoubleValue.ToString();
                                    else if (singleEMF.WarningThreshold.Value.UIntValueSpecified)
                                        col3Val = singleEMF.WarningThreshold.Value.UIntValue.ToString();
                                    else if (singleEMF.WarningThreshold.Value.IntValueSpecified)
                                        col3Val = singleEMF.WarningThreshold.Value.IntValue.ToString();
                                    else col3Val = i18N.Unknown;
                                    break;
                                }
                 
                        }
                    }

                    //Fill in the error threshold column
                    if (singleEMF.ErrorThreshold != null &&
                        singleEMF.ErrorThreshold.Enable)
                    {
                        // The error threshold follows the same rules as the warning threshold and
                        // fills the fourth column.
                        switch (singleEMF.Id.Type)
                        {
                            case WS7890.Client._EMF_Type.eCounterUInt:
                            case WS7890.Client._EMF_Type.eCounterUInt64:
                            case WS7890.Client._EMF_Type.eCounterUInt16:
                                col4Val = singleEMF.ErrorThreshold.Value.IntValueSpecified ? singleEMF.ErrorThreshold.Value.IntValue.ToString() : i18N.Unknown;
                                col4Val += " " + i18N.EMF_InjectionsUnit;
                                break;
                            case WS7890.Client._EMF_Type.eDuration:
                            case WS7890.Client._EMF_Type.eRunningTimer:
                                {
                                    string durationStr = null;
                                    int seconds = singleEMF.ErrorThreshold.Value.IntValue;
                                    var durationDate = new TimeSpan(0, 0, 0);
                                    durationDate = durationDate.getTimeSpanFromUInt(singleEMF.ErrorThreshold.Value.UIntValue);
                                    col4Val = EMFNameSpace.TimeSpanExtention.ToReadableString(durationDate, ref durationStr);
                                    col4Val += " " + durationStr;
                                    break;
                                }
                            case WS7890.Client._EMF_Type.eAbsoluteTime:
                            case WS7890.Client._EMF_Type.eSingle:
                            case WS7890.Client._EMF_Type.eDouble:
                                {
                                    if (singleEMF.ErrorThreshold.Value.DoubleValueSpecified)
                                        col4Val = singleEMF.ErrorThreshold.Value.DoubleValue.ToString();
                                    else if (singleEMF.ErrorThreshold.Value.UIntValueSpecified)
                                        col4Val = singleEMF.ErrorThreshold.Value.UIntValue.ToString();
                                    else if (singleEMF.ErrorThreshold.Value.IntValueSpecified)
                                        col4Val = singleEMF.ErrorThreshold.Value.IntValue.ToString();
                                    else col4Val = i18N.Unknown;
                                    break;
                                }
                
                        }
                    }

                    // Adds the row in grid column order: name, value, warning, error.
                    EMFGrid.Rows.Add(col1Val, col2Val, col3Val, col4Val);
                }
            }
        }

        /// <summary>
        /// Closes the dialog without sending anything to the driver.
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes the live snapshot, not the one on show, to a chosen XML file as a serialized
        /// TimeStampedEMFStatus. A new file is created directly; an existing file is merged with
        /// once the user agrees.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            FileStream fs = null;
            SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog1.Filter = "XML files (*.xml)|*.xml";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialog1.FileName;

                if (!string.IsNullOrEmpty(fileName))
                {
                    // For an existing file the stored status is read first, so EMFs found only in
                    // the file are kept.
                    if (File.Exists(fileName))
                    {
                        DialogResult result = MessageBox.Show(
                            @"The file already has exported data to it. Exporting to this file will overwrite values for EMFs which exists in both places (in the file and in the data being exported). ",
                            @"Do you want to continue?", MessageBoxButtons.OKCancel);
                       
                        // Cancel leaves the file untouched.
                        if (result == DialogResult.Cancel)
                            return;
                        var infile = new FileStream(fileName, FileMode.Open,FileAccess.Read);
                        var reader = new StreamReader(infile);
                        if (reader != null)
                        {
                            var dataStr = string.Empty;
                            try
                            {
                                // Out-of-memory and out-of-range failures while reading are
                                // swallowed. They leave dataStr empty, so nothing is merged or
                                // written.
                                dataStr = reader.ReadToEnd();
                            }
                            catch (OutOfMemoryException ex) { }
                            catch (ArgumentOutOfRangeException ex) { }
                            finally
                            {
                                reader.Close();
                            }
                            infile.Close();
                            if (!string.IsNullOrEmpty(dataStr))
                            {
                                TimeStampedEMFStatus resObj = null;
                                try
                                {
                                    // If parsing throws InvalidOperationException, the user is
                                    // warned and the export stops without writing.
                                    resObj = Utility.GetFromXml<TimeStampedEMFStatus>(dataStr);
                                }
                                catch (System.InvalidOperationException ex)
                                {
                                    System.Windows.Forms.MessageBox.Show(i18N.EMF_InvalidImportFile_Message, i18N.EMF_ErrorDiagCaption);
                                    return;
                                 }
                                if (resObj != null)
                                {
                                    //create a map from device+Emf to the EMFStatus object.
                                    var map = new Dictionary<string, WS7890.Client.EMF>();
                                    var currentEMFList =
                                        Utility.GetFromXml<EMFListHolder>(resObj.EMFStatusString);
                                    if(currentEMFList != null && currentEMFList.List !=null
                                        && currentEMFList.List.Length > 0)
                                    foreach(var singleStatus in currentEMFList.List)
                                    {
                                        // Entries are keyed by the device ID text followed by the
                                        // EMF ID text; for example, device 2 and EMF 7 give "27".
                                        // A repeated key keeps the later entry.
                                        map[singleStatus.Id.Device_ID.ToString()+singleStatus.Id.EMF_ID.ToString()] = singleStatus;
                                    }
                                    //now update the map with the current EMFs
                                    var selectedList =
                                        Utility.GetFromXml<EMFListHolder>(m_LiveData.EMFStatusString);
                                    if (selectedList != null && selectedList.List != null &&
                                        selectedList.List.Length > 0)
                                        foreach (var singleStatus in selectedList.List)
                                        {
                                            // Live entries go in second, so for any key found in
                                            // both lists the live EMF replaces the one read from
                                            // the file, as the overwrite warning says.
                                            map[singleStatus.Id.Device_ID.ToString() + singleStatus.Id.EMF_ID.ToString()] = singleStatus;
                                        }
                                    try
                                    {
                                            // The merged list is the map's values, in the
                                            // dictionary's enumeration order rather than the order
                                            // of either source list.
                                            currentEMFList = new EMFListHolder(map.Values.ToArray());
                                    }
                                    catch (System.ArgumentNullException ex) { }
      
                                    // Truncate empties the existing file before the merged status
                                    // is written, so the file holds only the new XML.
                                    fs = new FileStream(fileName, FileMode.Truncate, FileAccess.Write);
                                    var outfile = new StreamWriter(fs);
                                    if(outfile!= null)
                                    {
                                        // The merged list is serialized, wrapped in a new
                                        // TimeStampedEMFStatus and serialized again. This gives
                                        // the same shape that Import and the merge step above read
                                        // back.
                                        var tempTimeStampedEMF =
                                            new TimeStampedEMFStatus(Utility.PutToXml(currentEMFList));
                                        var writeStr = Utility.PutToXml(tempTimeStampedEMF);
                                        outfile.Write(writeStr);
                                        outfile.Close();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // CreateNew throws IOException if a file with this name exists by now,
                        // rather than overwriting it.
                        fs = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                        var outfile = new StreamWriter(fs);
                        if (outfile != null)
                        {
                            // The live status string is wrapped as it is, without the merge step.
                            var timeWrappedEMF = new TimeStampedEMFStatus(m_LiveData.EMFStatusString);
                            var writeStr = Utility.PutToXml(timeWrappedEMF);
                            outfile.Write(writeStr);
                            outfile.Close();
                        }
                        
                    }
                }
            }
        }

        /// <summary>
        /// Loads a TimeStampedEMFStatus from a chosen XML file, makes it the displayed snapshot and
        /// switches the view to imported mode.
        /// </summary>
        private void  btnImport_Click(object sender, EventArgs e)
        {
            FileStream fs = null;
            OpenFileDialog saveFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            saveFileDialog1.Filter = "XML files (*.xml)|*.xml";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialog1.FileName;

                if (!string.IsNullOrEmpty(fileName))
                {
                    // A missing or unloadable file is caught below and ignored without a message,
                    // leaving the view unchanged.
                    try
                    {
                        fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                        TextReader reader = new StreamReader(fs);
                        if (reader != null)
                        {
                            string dataStr = string.Empty;
                            try
                            {
                                // Read failures of these two kinds are swallowed and leave dataStr
                                // empty, so the current view is kept.
                                dataStr = reader.ReadToEnd();
                                reader.Close();
                            }
                            catch (OutOfMemoryException ex) { }
                            catch (ArgumentOutOfRangeException ex) { }
                            if (!string.IsNullOrEmpty(dataStr))
                            {
                                TimeStampedEMFStatus resObj = null;
                                try
                                {
                                    // Content that fails to parse warns the user and returns with
                                    // the current view kept.
                                    resObj = Utility.GetFromXml<TimeStampedEMFStatus>(dataStr);
                                }
                                 catch (System.InvalidOperationException ex)
                                {
                                    System.Windows.Forms.MessageBox.Show(i18N.EMF_InvalidImportFile_Message, i18N.EMF_ErrorDiagCaption);
                                    return;
                                 }
                                if (resObj != null)
                                {
                                    // The imported object becomes the displayed snapshot, and the
                                    // flag turns on grey styling and allows Download on index 2
                                    // before the redraw.
                                    m_UIData = resObj;
                                    m_DisplayingImportedData = true;
                                    FormattedEMFDisplay_Shown(null,null);
                                    // The imported entry is added only once; a later import reuses
                                    // it and only redraws. The silent flag makes the list handler
                                    // return early when index 2 is selected, so it neither reloads
                                    // nor removes the entry just added.
                                    if (this.OptionsListCB.Items.Count < 3)
                                    {
                                        m_SilentListSelection = true;
                                        this.OptionsListCB.Items.Add(i18N.EMF_ListOptionImported);
                                        this.OptionsListCB.SelectedIndex = 2;
                                        m_SilentListSelection = false;
                                    }
                                    this.ValueWarning.Visible = true;
                                    // The title ends with the full path of the file read, taken
                                    // from the stream's Name.
                                    GridTitle.Text = i18N.EMF_ImportedValueLabel + fs.Name;
                                }
                            }
                        }
                    }
                    catch (FileNotFoundException ex)
                    {
                    }
                    catch (FileLoadException ex)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Switches back to the backed-up snapshot, clears imported styling, redraws and restores
        /// the backup title. Unlike list index 0, it leaves the list entries and the Export button
        /// state alone.
        /// </summary>
        private void ShowLastValues_LinkClicked(object sender,
            LinkLabelLinkClickedEventArgs e)
        {
            m_UIData = m_BackedupData;
            this.m_DisplayingImportedData = false;
            this.FormattedEMFDisplay_Shown(null, null);
            GridTitle.Visible = true;
            GridTitle.Text = i18N.EMF_BackupValueLabel;
            ValueWarning.Visible = false;
        }



        /// <summary>
        /// Applies a list choice. Indexes 0 and 1 point m_UIData at the backed-up or live snapshot,
        /// clear imported mode, set the title, enable Export only for live data, drop the imported
        /// entry and redraw.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection made by Import while this flag is set is consumed here: the flag is
            // cleared and nothing else happens.
            if (m_SilentListSelection)
            {
                m_SilentListSelection = false;
                return;
            }
            switch(this.OptionsListCB.SelectedIndex)
            {
                case 0:
                    m_UIData = m_BackedupData;
                    m_DisplayingImportedData = false;
                    ValueWarning.Visible = false;
                    GridTitle.Text = i18N.EMF_BackupValueLabel;
                    btnExport.Enabled = false;
                    // The imported entry is discarded once the user leaves it, so viewing that
                    // file again needs another import.
                    if (OptionsListCB.Items.Count > 2)
                    {
                        OptionsListCB.Items.RemoveAt(2);
                    }
                    FormattedEMFDisplay_Shown(null, null);
                    break;
                case 1:
                    m_UIData = m_LiveData;
                    m_DisplayingImportedData = false;
                    ValueWarning.Visible = false;
                    GridTitle.Text = i18N.EMF_CurrentValueLabel;
                    btnExport.Enabled = true;
                    if (OptionsListCB.Items.Count > 2)
                    {
                        OptionsListCB.Items.RemoveAt(2);
                    }
                    FormattedEMFDisplay_Shown(null, null);
                    break;
                case 2: //Show imported Values
                    //*do nothing here
                    break;
            }
        }

        /// <summary>
        /// Sends a control request through RequestDriverResponse according to the list index, then
        /// closes the form. The request object is serialized to XML and passed as the only
        /// argument.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {

            switch (this.OptionsListCB.SelectedIndex)
            {
                case 0:
                    // Index 0 asks for confirmation. Cancel returns with the form still open; OK
                    // sends a SetEMF_Status request with an empty ParamsXml.
                    var res = MessageBox.Show(i18N.ImportExport_RestoreBackup_Confirmation, 
                                    i18N.Confirmation, MessageBoxButtons.OKCancel);
                    if (res == DialogResult.OK)
                    {
                        ControlRequestItem ci = new ControlRequestItem();
                        ci.Type = ControlRequestItemType.SetEMF_Status;
                        ci.ParamsXml = string.Empty;
                        // With no subscriber the request is dropped without notice, but the form
                        // still closes.
                        if (m_requestDriverResponse != null)
                        {
                            m_requestDriverResponse(Utility.PutToXml(ci));
                        }
                    }
                    else return;
                    break;
                case 2:
                    // Index 2 sends SetEMF_ExternalStatus carrying the serialized imported
                    // snapshot. If imported mode is off, the user gets an error message instead.
                    if (m_DisplayingImportedData)
                    {
                        ControlRequestItem ci = new ControlRequestItem();
                        ci.Type = ControlRequestItemType.SetEMF_ExternalStatus;
                        ci.ParamsXml = (Utility.PutToXml(m_UIData));
                        if (m_requestDriverResponse != null)
                        {
                            m_requestDriverResponse(Utility.PutToXml(ci));
                        }
                    }
                    else
                        {
                        System.Windows.Forms.MessageBox.Show(i18N.EMF_NonImportedDataDownload, i18N.EMF_ErrorDiagCaption);
                    }
                 
                    break;
                // Index 1 (current values) lands here and sends nothing.
                default:
                   
                    break;


            }
            // Every path except Cancel at index 0 ends here, including the error-message path.
            this.Close();
        }

        /// <summary>
        /// Backing delegate for RequestDriverResponse. Download reads it directly to send requests.
        /// </summary>
        private DriverRequest m_requestDriverResponse;
        /// <summary>
        /// Add and remove use a compare-and-swap loop instead of a lock. If another thread changes
        /// m_requestDriverResponse between the read and the exchange, the loop rereads it and retries, so no handler is
        /// lost.
        /// </summary>
        public event DriverRequest RequestDriverResponse
        {
            add
            {

                DriverRequest tempEvent = m_requestDriverResponse;
                DriverRequest originalEvent;
                do
                {
                    originalEvent = tempEvent;
                    // Delegate.Combine with a null original returns value alone, so the first
                    // subscriber needs no special case.
                    DriverRequest combinedEvent = (DriverRequest)Delegate.Combine(originalEvent, value);
                    tempEvent = System.Threading.Interlocked.CompareExchange(ref m_requestDriverResponse, combinedEvent, originalEvent);
                } while (tempEvent != originalEvent);
            }
            remove
            {

                DriverRequest tempEvent = m_requestDriverResponse;
                DriverRequest originalEvent;
                do
                {
                    originalEvent = tempEvent;
                    // Delegate.Remove returns null once the last handler is removed, and returns
                    // the list unchanged if value was never added.
                    DriverRequest removedEvent = (DriverRequest)Delegate.Remove(originalEvent, value);
                    tempEvent = System.Threading.Interlocked.CompareExchange(ref m_requestDriverResponse, removedEvent, originalEvent);
                } while (tempEvent != originalEvent);
            }
        }

        /// <summary>
        /// Pressing F1 on the dialog opens the EMF page of the driver help.
        /// </summary>
        private void FormattedEMFDisplay_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpInfo.ShowDriverHelp("EMF/EMF_Info.htm");
        }

    }

}
