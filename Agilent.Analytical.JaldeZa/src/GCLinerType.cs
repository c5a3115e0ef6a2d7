/*
 * Defines the liner product type stored through XPO on top of GCItemType, adding inner diameter,
 * volume, unit quantity and an aggregated inventory of GCLiner items. Each override of the
 * comparison and merge methods first casts the source to GCLinerType and handles the liner fields,
 * then defers to the GCItemType version for part number, manufacturer and description. GetData and
 * SetData map these values to and from the string fields of LinerDef, so a round trip goes through
 * text formatting and parsing.
 */
using System;
using System.Text;
using DevExpress.Xpo;
using Agilent.Analytical.ColumnDB;

namespace Agilent.Analytical.JaldeZa {
	// GCItemType defines a standard set of product item properties and a corresponding interface to in integrate
	// with AgProductDB.
	/// <summary>
	/// Implements the generic GC Liner database type
	/// </summary>
	/// <remarks>
	/// This class adds ID. Diameter and volume properties and a collection of inlet liners to
	/// GCItemType to implement AgProductDB interface
	/// </remarks>
	///See also <see cref="GCItemType" />
	[DeferredDeletion(false)]
	[MapInheritance(MapInheritanceType.ParentTable)]
	public class GCLinerType : GCItemType, IProductDB<LinerDef> {
		private double m_iDiam;
		private double m_volume;
		private int m_unitQuanity;

		public GCLinerType() { }
		public GCLinerType(Session session) : base(session) { }
		public override void AfterConstruction() { base.AfterConstruction(); }

		/// <summary>
		/// Aggregated makes deleting a liner type also delete its inventory items; the getter
		/// resets DisplayableProperties to GCLiner.DisplayItems on every access, so grids bound to
		/// the collection show the same columns.
		/// </summary>
		[MemberDesignTimeVisibility(true), LocalizedDisplayName("LU_Inventory"), Association("Inventory", typeof(GCLiner)), Aggregated]
		public XPCollection<GCLiner> Inventory {
			get {
				XPCollection<GCLiner> items = GetCollection<GCLiner>("Inventory");
				items.DisplayableProperties = GCLiner.DisplayItems;
				return items;
			}
		}
		[LocalizedDisplayName("LUID"), Size(10), MemberDesignTimeVisibility(true)]
		public double IDiam {
			get { return m_iDiam; }
			set { SetPropertyValue<double>("IDiam", ref m_iDiam, value); }
		}
		[LocalizedDisplayName("LUVolume"), Size(10), MemberDesignTimeVisibility(true)]
		public double Volume {
			get { return m_volume; }
			set { SetPropertyValue<double>("Volume", ref m_volume, value); }
		}
		[LocalizedDisplayName("LUUnitQuantity"), MemberDesignTimeVisibility(true)]
		public int UnitQuantity {
			get { return m_unitQuanity; }
			set { SetPropertyValue<int>("UnitQuantity", ref m_unitQuanity, value); }
		}

		// IProductDB`ProductDef interface members
		public override GCItemType CopyData(GCItemType source) {
			// A source of another GCItemType subclass still gets the shared fields copied by the
			// base call, while the liner fields keep their current values.
			GCLinerType typedSource = source as GCLinerType;
			if (typedSource != null) {
				IDiam = typedSource.IDiam;
				UnitQuantity = typedSource.UnitQuantity;
				Volume = typedSource.Volume;
			}
			return base.CopyData(source);
		}
		public override bool IsDifferent(GCItemType source) {
			// Any source that is not a liner counts as different, so a change of type is always
			// reported.
			GCLinerType typedSource = source as GCLinerType;
			if (typedSource == null)
				return true;
			if (base.IsDifferent(source))
				return true;
			// Doubles are compared exactly, so 0.75 against 0.7500001 counts as a change.
			if (IDiam != typedSource.IDiam)
				return true;
			if (UnitQuantity != typedSource.UnitQuantity)
				return true;
			if (Volume != typedSource.Volume)
				return true;
			return false;
		}
		public override void UseDifferences(GCItemType source) {
			GCLinerType typedSource = source as GCLinerType;
			if (typedSource != null) {
				IDiam = typedSource.IDiam;
				UnitQuantity = typedSource.UnitQuantity;
				Volume = typedSource.Volume;
			}
			base.UseDifferences(typedSource);
		}
		public override string ShowDifferences(GCItemType source) {
			GCLinerType typedSource = source as GCLinerType;
			// A non-liner source yields no text at all, not even the base field differences.
			if (typedSource == null)
				return string.Empty;
			StringBuilder s = new StringBuilder(base.ShowDifferences(source));
			if (IDiam != typedSource.IDiam)
				s.AppendFormat(fmtChange, Lookup18N.LUID, IDiam, typedSource.IDiam).AppendLine();
			if (UnitQuantity != typedSource.UnitQuantity)
				s.AppendFormat(fmtChange, Lookup18N.LUUnitQuantity, UnitQuantity, typedSource.UnitQuantity).AppendLine();
			if (Volume != typedSource.Volume)
				s.AppendFormat(fmtChange, Lookup18N.LUVolume, Volume, typedSource.Volume).AppendLine();
			// The replacements run over the whole text, base lines included: each "-|" is removed
			// and each remaining "|" becomes a space.
			return s.ToString().Replace("-|", string.Empty).Replace("|", " ");
		}
		public LinerDef GetData() {
			return GetData(new LinerDef());
		}
		public LinerDef GetData(LinerDef def) {
			base.GetData(def);
			// Convert.ToString uses the current culture, so the decimal separator written here
			// follows the machine settings.
			def.IDiam = Convert.ToString(IDiam);
			def.Volume = Convert.ToString(Volume);
			def.Unit_Quantity = Convert.ToString(UnitQuantity);
			return def;
		}
		public void SetData(LinerDef def) {
			base.SetData(def);
			double d;
			// A value that fails to parse, such as an empty string, leaves the current IDiam
			// unchanged; "0.53" sets it to 0.53 under a culture whose decimal separator is a dot,
			// and Volume follows the same rule.
			if (double.TryParse(def.IDiam, out d))
				IDiam = d;
			if (double.TryParse(def.Volume, out d))
				Volume = d;
			UnitQuantity = def.GetQuantity();
		}
	}
}
