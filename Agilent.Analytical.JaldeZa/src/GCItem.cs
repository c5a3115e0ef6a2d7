/*
 * Provides the common persistent fields for GC consumable inventory records, namely GC serial
 * number, location, comment, drawing data and timestamps, together with reflection helpers that
 * read per-subclass display and help settings. Subclasses declare static non-public DisplayItems
 * and HelpTopic fields, which GetDisplayItems and GetHelpTopic find by name. Saving always
 * refreshes Timestamp.
 */
using System;
using DevExpress.Xpo;

namespace Agilent.Analytical.JaldeZa
{
    [NonPersistent]
    public class GCItem : XPObject
    {
        /// <summary>
        /// Property paths are separated by semicolons, and subclasses place their own fields
        /// between these two lists to build DisplayItems.
        /// </summary>
        internal static readonly string PreDisplayItems = "CatalogItem.PartNumber;Oid";
        internal static readonly string PostDisplayItems = "GCSerialNumber;Location;Comment;Timestamp";

        public GCItem()
        {
        }

        public GCItem(Session session) : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Reads a static non-public DisplayItems field declared on T. Because no FlattenHierarchy
        /// flag is passed, a type that does not declare the field gets null. For GCLiner with
        /// appendCatalog set, the result is the liner list followed by ";CatalogItem". An empty or
        /// null list is returned unchanged.
        /// </summary>
        public static string GetDisplayItems<T>(bool appendCatalog) where T : GCItem
        {
            var type = typeof (T);
            var fi = type.GetField("DisplayItems",
                                           System.Reflection.BindingFlags.Static |
                                           System.Reflection.BindingFlags.NonPublic);
            if (fi == null)
                return null;
            var display = fi.GetValue(null) as string;
            if (appendCatalog && !string.IsNullOrEmpty(display))
                display += ";CatalogItem";
            return display;
        }

        /// <summary>
        /// Looks up T's static HelpTopic field the same way. Any missing field or failed cast falls
        /// back to HelpTopics.Undefined instead of throwing.
        /// </summary>
        public static HelpTopics GetHelpTopic<T>() where T : GCItem
        {
            var type = typeof (T);
            var helpTopic = HelpTopics.Undefined;
            try
            {
                var fi = type.GetField("HelpTopic",
                                               System.Reflection.BindingFlags.Static |
                                               System.Reflection.BindingFlags.NonPublic);
                if (fi != null)
                    helpTopic = (HelpTopics) fi.GetValue(null);
            }
            catch (Exception)
            {
            }
            return helpTopic;
        }

        [System.ComponentModel.Browsable(false)]
        public DateTime ActionDate
        {
            get { return m_actionDate; }
            // SetPropertyValue stores the value and raises XPO's change notification, so edits are
            // tracked for saving.
            set { SetPropertyValue("ActionDate", ref m_actionDate, value); }
        }

        [LocalizedDisplayName("LUGC_SN")]
        [Size(20)]
        public string GCSerialNumber
        {
            get { return m_gcSerialNumber; }
            set { SetPropertyValue("GCSerialNumber", ref m_gcSerialNumber, value); }
        }

        [LocalizedDisplayName("LUGC_LOCATION")]
        public int Location
        {
            get { return m_location; }
            set { SetPropertyValue("Location", ref m_location, value); }
        }

        [Size(100)]
        [LocalizedDisplayName("LUComment")]
        public string Comment
        {
            get { return m_comment; }
            set { SetPropertyValue("Comment", ref m_comment, value); }
        }

        // this is hidden because the EMFData is just too esoteric for anyone
        // to be bothered with
        [DbType("LONGTEXT")]
        [System.ComponentModel.Browsable(false)]
        public string EMFData
        {
            get { return m_EMFData; }
            set { SetPropertyValue("EMFData", ref m_EMFData, value); }
        }

        [LocalizedDisplayName("LUEntered")]
        public DateTime Timestamp
        {
            get { return m_timestamp; }
            set { SetPropertyValue("Timestamp", ref m_timestamp, value); }
        }

        /// <summary>
        /// Exposes the object's Oid under the column heading "#" without storing a separate value.
        /// </summary>
        [NonPersistent]
        [System.ComponentModel.DisplayName("#")]
        public int Identifier
        {
            get { return Oid; }
        }

        /// <summary>
        /// The base record has no catalog link, so it returns null, while subclasses return an
        /// empty string when unlinked.
        /// </summary>
        public virtual string GetCatalogPartNumber()
        {
            return null;
        }

        /// <summary>
        /// Copies only the descriptive fields and returns this so calls can be chained. ActionDate
        /// and Timestamp are not copied.
        /// </summary>
        public virtual GCItem CopyData(GCItem source)
        {
            // preserve the current timestamp - don't copy from the original

            Comment = source.Comment;
            GCSerialNumber = source.GCSerialNumber;
            Location = source.Location;
            EMFData = source.EMFData;
            return this;
        }

        protected override void OnSaving()
        {
            // Any Timestamp set by hand is replaced with the UTC time of each save.
            Timestamp = DateTime.UtcNow;
            base.OnSaving();
        }

        private DateTime m_actionDate;
        private string m_gcSerialNumber;
        private int m_location;
        private string m_comment;
        private string m_EMFData;
        private DateTime m_timestamp;
    }
}
