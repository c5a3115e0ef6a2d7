/*
 * Describes an inventory record for a syringe and mirrors the liner record: a catalog type link, a
 * lot number and a CopyData that re-finds the catalog type by part number in this object's
 * session. The mapping attribute asks XPO to keep its fields in the parent class's table, and
 * deletion is immediate.
 */
using System.Linq;
using DevExpress.Xpo;

namespace Agilent.Analytical.JaldeZa
{
	[DeferredDeletion(false)]
	[MapInheritance(MapInheritanceType.ParentTable)]
	public class GCSyringe : GCItem
	{
		/// <summary>
		/// The columns are the same as the liner list: catalog part number, Oid, Identifier,
		/// LotNumber and ActionDate, then the shared trailing fields.
		/// </summary>
		internal static readonly string DisplayItems = PreDisplayItems + ";Identifier;LotNumber;ActionDate;" +
																	 PostDisplayItems;
		internal static readonly HelpTopics HelpTopic = HelpTopics.SyringeInventory;

		public GCSyringe()
		{
		}

		public GCSyringe(Session session) : base(session)
		{
		}

		public override void AfterConstruction()
		{
			base.AfterConstruction();
		}

		/// <summary>
		/// XPO pairs this reference with the "Inventory" association declared on the syringe
		/// catalog type.
		/// </summary>
		[Association("Inventory")]
        [LocalizedDisplayName("LU_CatalogItem")]
		public GCSyringeType CatalogItem
		{
			get
			{
				return m_catalogItem;
			}
			set
			{
				SetPropertyValue("CatalogItem", ref m_catalogItem, value);
			}
		}

        [Size(20)]
        [LocalizedDisplayName("LU_LotNumber")]
		public string LotNumber
		{
			get
			{
				return m_lotNumber;
			}
			set
			{
				SetPropertyValue("LotNumber", ref m_lotNumber, value);
			}
		}

        /// <summary>
        /// The syringe type is looked up again by part number in this object's Session, and
        /// CatalogItem is set to null when no type matches. For a source that is not a GCSyringe,
        /// only the base CopyData fields are copied.
        /// </summary>
        public override GCItem CopyData(GCItem source)
        {
            // copy the type first to avoid AddToInventory commit
            var syr = source as GCSyringe;
            if (syr != null)
            {
                // copy the catalog info 
                var type = source.GetCatalogPartNumber();
                if (!string.IsNullOrEmpty(type))
                {
                    var col = new XPCollection<GCSyringeType>(Session);
                    CatalogItem = col.FirstOrDefault(x => x.PartNumber == type);
                }
                GCSerialNumber = syr.GCSerialNumber;
                Location = syr.Location;
                LotNumber = syr.LotNumber;
            }
            return base.CopyData(source);
        }

        // for the catalog drop-down
        public override string GetCatalogPartNumber()
        {
            return CatalogItem != null ? CatalogItem.PartNumber : string.Empty;
        }

        public override string ToString()
        {
            // For example, Oid 3 with lot "B2" and a linked part "X" gives "#3: LN B2 --> X".
            return string.Format("#{0}: LN {1} --> {2}", Oid, LotNumber, GetCatalogPartNumber());
        }

		private GCSyringeType m_catalogItem;
		private string m_lotNumber;
	}
}
