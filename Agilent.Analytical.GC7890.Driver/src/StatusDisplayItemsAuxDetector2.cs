using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Agilent.Analytical.GC7890.Driver
{
	[Serializable]
	[XmlType(AnonymousType = true)]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.1432")]
	public partial class StatusDisplayItemsAuxDetector2
	{
		private bool installedField;
		private bool itemSelectedField;
		private bool temperatureField;
		private bool pressureField;
		private StatusDisplayItemsAuxDetector2Flow flowField;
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

		public StatusDisplayItemsAuxDetector2Flow Flow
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
	
	[Serializable]
	[XmlType(AnonymousType = true)]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.1432")]
	public partial class StatusDisplayItemsAuxDetector2Flow
	{
		private bool fuelField;
		private bool utilityField;
		private bool makeupField;
		public bool Fuel
		{
			get
			{
				return this.fuelField;
			}
			set
			{
				this.fuelField = value;
			}
		}

		public bool Utility
		{
			get
			{
				return this.utilityField;
			}
			set
			{
				this.utilityField = value;
			}
		}

		public bool Makeup
		{
			get
			{
				return this.makeupField;
			}
			set
			{
				this.makeupField = value;
			}
		}
	}
}
