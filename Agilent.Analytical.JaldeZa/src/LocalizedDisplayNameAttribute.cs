using System;
using System.ComponentModel;
using Agilent.Analytical.ColumnDB;

namespace Agilent.Analytical.JaldeZa
{
	/// <summary>
	/// Display name taken from the Lookup18N resources; the key itself is shown when it has no
	/// resource. A "|" in the text marks a line break of the grid header.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Event)]
	public class LocalizedDisplayNameAttribute : DisplayNameAttribute
	{
		public LocalizedDisplayNameAttribute(string resourceKey) : base(resourceKey) { }

		public override string DisplayName
		{
			get
			{
				string key = DisplayNameValue;
				string result = Lookup18N.ResourceManager.GetString(key, Lookup18N.Culture);
				return string.IsNullOrEmpty(result) ? key : result.Replace("|", "\r\n");
			}
		}
	}
}
