namespace Agilent.Analytical.JaldeZa
{
	/// <summary>
	/// Values returned by DialogBox.Show: the index of the button clicked, or DefaultButton when
	/// the box was closed without one.
	/// </summary>
	public static class dlgButtonCellIndicator
	{
		public const int DefaultButton = -1;
		public const int Button1 = 0;
		public const int Button2 = 1;
		public const int Button3 = 2;
	}
}
