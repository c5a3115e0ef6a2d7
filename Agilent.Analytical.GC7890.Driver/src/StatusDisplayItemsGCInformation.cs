using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Agilent.Analytical.GC7890.Driver
{
	[Serializable]
	[XmlType(AnonymousType=true)]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.1432")]
	public partial class StatusDisplayItemsGCInformation
	{
		private bool itemSelectedField;

		public bool ItemSelected
		{
			get
			{
				return this.itemSelectedField;
			}
			set
			{
				this.itemSelectedField = value;
			}
		}
	}
}
