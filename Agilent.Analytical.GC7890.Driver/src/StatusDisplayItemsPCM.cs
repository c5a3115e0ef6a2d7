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
	public partial class StatusDisplayItemsPCM
	{
		private bool installedField;

		private bool itemSelectedField;

		private StatusDisplayItemsPCMPCMa pCMaField;

		private StatusDisplayItemsPCMPCMb pCMbField;

		private StatusDisplayItemsPCMPCMc pCMcField;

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

		public StatusDisplayItemsPCMPCMa PCMa
		{
			get
			{
				return this.pCMaField;
			}
			set
			{
				this.pCMaField = value;
			}
		}

		public StatusDisplayItemsPCMPCMb PCMb
		{
			get
			{
				return this.pCMbField;
			}
			set
			{
				this.pCMbField = value;
			}
		}

		public StatusDisplayItemsPCMPCMc PCMc
		{
			get
			{
				return this.pCMcField;
			}
			set
			{
				this.pCMcField = value;
			}
		}
	}

	[Serializable]
	[XmlType(AnonymousType = true)]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.1432")]
	public partial class StatusDisplayItemsPCMPCMa
	{

		private bool pressureField;

		private bool flowField;

		private bool aPC_ChannelField;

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

		public bool APC_Channel
		{
			get
			{
				return this.aPC_ChannelField;
			}
			set
			{
				this.aPC_ChannelField = value;
			}
		}
	}


	[Serializable]
	[XmlType(AnonymousType = true)]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.1432")]
	public partial class StatusDisplayItemsPCMPCMb
	{
		private bool pressureField;
		private bool flowField;
		private bool aPC_ChannelField;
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

		public bool APC_Channel
		{
			get
			{
				return this.aPC_ChannelField;
			}
			set
			{
				this.aPC_ChannelField = value;
			}
		}
	}


	[Serializable]
	[XmlType(AnonymousType = true)]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("xsd", "2.0.50727.1432")]
	public partial class StatusDisplayItemsPCMPCMc
	{
		private bool pressureField;
		private bool flowField;
		private bool aPC_ChannelField;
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

		public bool APC_Channel
		{
			get
			{
				return this.aPC_ChannelField;
			}
			set
			{
				this.aPC_ChannelField = value;
			}
		}
	}
}
