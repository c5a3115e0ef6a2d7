using DevExpress.Xpo;

namespace Agilent.Analytical.JaldeZa
{
	/// <summary>
	/// Implements the generic GC autosampler syringe database type
	/// </summary>
	/// <remarks>
	/// This class adds volume, needle and a collection of inventory syringes to GCItemType.
	/// </remarks>
	[DeferredDeletion(false)]
	[MapInheritance(MapInheritanceType.ParentTable)]
	public class GCSyringeType : GCItemType, IProductDB<SyringeDef>
	{
		/// <summary>
		/// Written only through Volume's setter, so XPO sees every change.
		/// </summary>
		private double m_volume;
		private string m_needle;

		public GCSyringeType() { }
		public GCSyringeType(Session session) : base(session) { }
		public override void AfterConstruction() { base.AfterConstruction(); }

		/// <summary>
		/// Aggregated: XPO treats the inventory syringes as owned by this type and deletes them
		/// along with it.
		/// </summary>
		[MemberDesignTimeVisibility(true), LocalizedDisplayName("LU_Inventory"), Association("Inventory", typeof(GCSyringe)), Aggregated]
		public XPCollection<GCSyringe> Inventory
		{
			get
			{
				XPCollection<GCSyringe> items = GetCollection<GCSyringe>("Inventory");
				// Reapplied on every read, so the displayed columns always follow
				// GCSyringe.DisplayItems on whatever collection GetCollection returns.
				items.DisplayableProperties = GCSyringe.DisplayItems;
				return items;
			}
		}
		[LocalizedDisplayName("LUVolume"), MemberDesignTimeVisibility(true)]
		public double Volume
		{
			get { return m_volume; }
			set { SetPropertyValue<double>("Volume", ref m_volume, value); }
		}
		/// <summary>
		/// Size(20) caps the Needle column at 20 characters.
		/// </summary>
		[LocalizedDisplayName("LUNeedle"), Size(20), MemberDesignTimeVisibility(true)]
		public string Needle
		{
			get { return m_needle; }
			set { SetPropertyValue<string>("Needle", ref m_needle, value); }
		}

		// IProductDB`ProductDef interface members
		public override GCItemType CopyData(GCItemType source)
		{
			GCSyringeType typedSource = source as GCSyringeType;
			if (typedSource != null)
			{
				Needle = typedSource.Needle;
				Volume = typedSource.Volume;
			}
			// Runs after the syringe fields, so the base class also copies its own fields, and its
			// return value is passed on.
			return base.CopyData(source);
		}
		public SyringeDef GetData()
		{
			return GetData(new SyringeDef());
		}
		public SyringeDef GetData(SyringeDef def)
		{
			base.GetData(def);
			// Volume travels as text in the current culture, so 10.5 can become "10,5"; SetData
			// parses it back with the same culture rules.
			def.Volume = System.Convert.ToString(Volume);
			def.Needle = Needle;
			return def;
		}
		public void SetData(SyringeDef def)
		{
			base.SetData(def);
			double d;
			// A null or unparsable Volume leaves the previous value in place rather than resetting
			// it to zero.
			if (double.TryParse(def.Volume, out d))
				Volume = d;
			Needle = def.Needle;
		}
	}
}
