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
	public partial class StatusDisplayItemsFrontInlet
	{

		private bool installedField;

		private bool itemSelectedField;

		private bool temperatureField;

		private bool pressureField;

		private bool flowField;

		public bool Installed
		{
			get
			{
				return this.installedField;
			}
			set
			{
				this.installedField = value;
			}
		}

		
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

		public bool Temperature
		{
			get
			{
				return this.temperatureField;
			}
			set
			{
				this.temperatureField = value;
			}
		}

		public bool Pressure
		{
			get
			{
				return this.pressureField;
			}
			set
			{
				this.pressureField = value;
			}
		}

		public bool Flow
		{
			get
			{
				return this.flowField;
			}
			set
			{
				this.flowField = value;
			}
		}
	}
}
