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
	public partial class StatusDisplayItemsThermalAux
	{
		private bool installedField;

		private bool itemSelectedField;

		private StatusDisplayItemsThermalAuxThermalAux1 thermalAux1Field;

		private StatusDisplayItemsThermalAuxThermalAux2 thermalAux2Field;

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

		public StatusDisplayItemsThermalAuxThermalAux1 ThermalAux1
		{
			get
			{
				return this.thermalAux1Field;
			}
			set
			{
				this.thermalAux1Field = value;
			}
		}

		public StatusDisplayItemsThermalAuxThermalAux2 ThermalAux2
		{
			get
			{
				return this.thermalAux2Field;
			}
			set
			{
				this.thermalAux2Field = value;
			}
		}
	}
	
	[Serializable]
	[XmlType(AnonymousType = true)]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.1432")]
	public partial class StatusDisplayItemsThermalAuxThermalAux1
	{
		private object temperatureField;

		public object Temperature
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
	}
	
	[Serializable]
	[XmlType(AnonymousType = true)]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.1432")]
	public partial class StatusDisplayItemsThermalAuxThermalAux2
	{
		private object temperatureField;

		public object Temperature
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
	}
}
