using System;
using DevExpress.Xpo;

namespace Agilent.Analytical.JaldeZa {
	// SyringeDef defines a derivative of ProductDef for definition of a GC autosampler syringe

	/// <summary>
	/// Syringe definition class
	/// </summary>
	///The SyringeDef class contains properties specific to syringes. All
	///inherited properties of the base clase <see cref="ProductDef" /> will include any
	///values set for the derived class.
	public class SyringeDef : ProductDef{
		/// <summary>
		/// detailed description of the syringe
		/// </summary>
		///Corresponds to the detailed description of the syringe available
		///through the static (shared) <see cref="GCSyringeType.GetDetails()" /> method.
		public string SyringeDescription {get;set;}
		/// <summary>
		/// Syringe needle length in millimeters
		/// </summary>
		public string Needle { get; set; }
		/// <summary>
		/// Gauge of syringe needle
		/// </summary>
		public string Gauge { get; set; }
		/// <summary>
		/// Volume of syringe in microliters
		/// </summary>
		public string Volume { get; set; }
		/// <summary>
		/// syringe category name
		/// </summary>
		public string Type { get; set; }

		/// <summary>
		/// The keepTopLevel argument is ignored; the base is always asked to keep the top level,
		/// then the " Autosampler Syringes" suffix is stripped from the result.
		/// </summary>
		public override string GetKeyWords(bool keepTopLevel = false) {
			return base.GetKeyWords(true).Replace(" Autosampler Syringes", string.Empty);
		}

		public override string ToString() {
			// Volume is printed with a "uL" suffix, so it should hold a bare number such as "10",
			// giving "10uL".
			return string.Format("Syringe: {0}; {1}; {2}; {3}; {4}uL", base.ToString(), SyringeDescription, Needle, Type, Volume);
		}
	}
}
