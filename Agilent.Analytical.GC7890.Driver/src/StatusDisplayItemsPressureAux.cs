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
	public partial class StatusDisplayItemsPressureAux
	{
		private bool installedField;

		private bool itemSelectedField;

		private StatusDisplayItemsPressureAuxPressureAux1 pressureAux1Field;

		private StatusDisplayItemsPressureAuxPressureAux2 pressureAux2Field;

		private StatusDisplayItemsPressureAuxPressureAux3 pressureAux3Field;

		private StatusDisplayItemsPressureAuxPressureAux4 pressureAux4Field;

		private StatusDisplayItemsPressureAuxPressureAux5 pressureAux5Field;

		private StatusDisplayItemsPressureAuxPressureAux6 pressureAux6Field;

		private StatusDisplayItemsPressureAuxPressureAux7 pressureAux7Field;

		private StatusDisplayItemsPressureAuxPressureAux8 pressureAux8Field;

		private StatusDisplayItemsPressureAuxPressureAux9 pressureAux9Field;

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

		public StatusDisplayItemsPressureAuxPressureAux1 PressureAux1
		{
			get
			{
				return this.pressureAux1Field;
			}
			set
			{
				this.pressureAux1Field = value;
			}
		}

		public StatusDisplayItemsPressureAuxPressureAux2 PressureAux2
		{
			get
			{
				return this.pressureAux2Field;
			}
			set
			{
				this.pressureAux2Field = value;
			}
		}

		public StatusDisplayItemsPressureAuxPressureAux3 PressureAux3
		{
			get
			{
				return this.pressureAux3Field;
			}
			set
			{
				this.pressureAux3Field = value;
			}
		}

		public StatusDisplayItemsPressureAuxPressureAux4 PressureAux4
		{
			get
			{
				return this.pressureAux4Field;
			}
			set
			{
				this.pressureAux4Field = value;
			}
		}

		public StatusDisplayItemsPressureAuxPressureAux5 PressureAux5
		{
			get
			{
				return this.pressureAux5Field;
			}
			set
			{
				this.pressureAux5Field = value;
			}
		}

		public StatusDisplayItemsPressureAuxPressureAux6 PressureAux6
		{
			get
			{
				return this.pressureAux6Field;
			}
			set
			{
				this.pressureAux6Field = value;
			}
		}

		public StatusDisplayItemsPressureAuxPressureAux7 PressureAux7
		{
			get
			{
				return this.pressureAux7Field;
			}
			set
			{
				this.pressureAux7Field = value;
			}
		}

		public StatusDisplayItemsPressureAuxPressureAux8 PressureAux8
		{
			get
			{
				return this.pressureAux8Field;
			}
			set
			{
				this.pressureAux8Field = value;
			}
		}

		public StatusDisplayItemsPressureAuxPressureAux9 PressureAux9
		{
			get
			{
				return this.pressureAux9Field;
			}
			set
			{
				this.pressureAux9Field = value;
			}
		}
	}
	
	[Serializable]
	[XmlType(AnonymousType = true)]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.1432")]
	public partial class StatusDisplayItemsPressureAuxPressureAux1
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
	public partial class StatusDisplayItemsPressureAuxPressureAux3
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
	public partial class StatusDisplayItemsPressureAuxPressureAux5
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
	public partial class StatusDisplayItemsPressureAuxPressureAux6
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
	public partial class StatusDisplayItemsPressureAuxPressureAux7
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
	public partial class StatusDisplayItemsPressureAuxPressureAux9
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
