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
	public partial class StatusDisplayItemsColumns
	{

		private bool installedField;

		private bool itemSelectedField;

		private StatusDisplayItemsColumnsColumn1 column1Field;

		private StatusDisplayItemsColumnsColumn2 column2Field;

		private StatusDisplayItemsColumnsColumn3 column3Field;

		private StatusDisplayItemsColumnsColumn4 column4Field;

		private StatusDisplayItemsColumnsColumn5 column5Field;

		private StatusDisplayItemsColumnsColumn6 column6Field;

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

		public StatusDisplayItemsColumnsColumn1 Column1
		{
			get
			{
				return this.column1Field;
			}
			set
			{
				this.column1Field = value;
			}
		}

		public StatusDisplayItemsColumnsColumn2 Column2
		{
			get
			{
				return this.column2Field;
			}
			set
			{
				this.column2Field = value;
			}
		}

		public StatusDisplayItemsColumnsColumn3 Column3
		{
			get
			{
				return this.column3Field;
			}
			set
			{
				this.column3Field = value;
			}
		}

		public StatusDisplayItemsColumnsColumn4 Column4
		{
			get
			{
				return this.column4Field;
			}
			set
			{
				this.column4Field = value;
			}
		}

		public StatusDisplayItemsColumnsColumn5 Column5
		{
			get
			{
				return this.column5Field;
			}
			set
			{
				this.column5Field = value;
			}
		}

		public StatusDisplayItemsColumnsColumn6 Column6
		{
			get
			{
				return this.column6Field;
			}
			set
			{
				this.column6Field = value;
			}
		}
	}

	[Serializable]
	[XmlType(AnonymousType = true)]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.1432")]
	public partial class StatusDisplayItemsColumnsColumn1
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
	public partial class StatusDisplayItemsColumnsColumn5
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
}
