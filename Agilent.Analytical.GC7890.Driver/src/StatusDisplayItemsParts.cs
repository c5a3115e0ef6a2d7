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
	public partial class StatusDisplayItemsColumnsColumn2
	{
		private object flowField;

		public object Flow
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
	public partial class StatusDisplayItemsColumnsColumn3
	{
		private object flowField;

		public object Flow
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
	public partial class StatusDisplayItemsColumnsColumn4
	{
		private object flowField;

		public object Flow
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
	public partial class StatusDisplayItemsColumnsColumn6
	{
		private object flowField;

		public object Flow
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
	public partial class StatusDisplayItemsPressureAuxPressureAux2
	{
		private bool pressureField;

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
	}

	[Serializable]
	[XmlType(AnonymousType = true)]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.1432")]
	public partial class StatusDisplayItemsPressureAuxPressureAux4
	{
		private bool pressureField;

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
	}

	[Serializable]
	[XmlType(AnonymousType = true)]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.1432")]
	public partial class StatusDisplayItemsPressureAuxPressureAux8
	{
		private bool pressureField;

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
	}
}
