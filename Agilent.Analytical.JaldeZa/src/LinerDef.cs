namespace Agilent.Analytical.JaldeZa
{
	/// <summary>
	/// Liner definition class: the properties of an inlet liner as read from a product list.
	/// </summary>
	public class LinerDef : ProductDef
	{
		/// <summary>Inner diameter of the liner in millimeters</summary>
		public string IDiam { get; set; }
		/// <summary>Volume of the liner in microliters</summary>
		public string Volume { get; set; }
		/// <summary>Number of liners in a package, as written, e.g. "5/pk"</summary>
		public string Unit_Quantity { get; set; }

		/// <summary>
		/// The leading number of Unit_Quantity ("5/pk" gives 5); 0 when it has none.
		/// </summary>
		public int GetQuantity()
		{
			int count = 0;
			if (Unit_Quantity != null)
				foreach (char c in Unit_Quantity.Trim())
				{
					if (!char.IsDigit(c))
						break;
					count = 10 * count + (c - '0');
				}
			return count;
		}
	}
}
