namespace Agilent.Analytical.JaldeZa
{
	/// <summary>
	/// Kind of consumable named by a barcode label.
	/// </summary>
	public enum BarcodeType
	{
		Column,
		Liner,
		Syringe
	}
}
