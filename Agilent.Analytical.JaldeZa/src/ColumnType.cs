namespace Agilent.Analytical.JaldeZa
{
	/// <summary>
	/// Kind of column being edited: Standard and LTM columns may be edited freely, while CityNotLTM
	/// and OutsideCity columns have their identity and dimensions locked.
	/// </summary>
	public enum ColumnType
	{
		Standard,
		LTM,
		CityNotLTM,
		OutsideCity
	}
}
