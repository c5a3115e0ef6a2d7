/*
 * Shows the instrument's parts as buttons on a fixed-size control and turns a click on one of them
 * into a request to open the method editor at the matching tab. The constructor moves the buttons
 * out of the designer panel onto the control itself and wires each one's click and mouse handlers.
 * m_movingControl is the shared drag state: OnMouseDown sets it on a Shift+left press, OnMouseMove
 * moves only that button, OnMouseUp clears it, and OnDiagramClick sends nothing while it is set.
 * The click maps the button's Name to an EditorTabs value and sends "OpenMethodUI" to the host's
 * "DefaultResources" through RequestEdit, using the nested bookmark and collection types.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Agilent.RapidControl.InterfaceAccess;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.KeyValueInterfaces;
using static Agilent.Analytical.GC7890.Editors.MethodEditor;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.RapidControl.ResourceInterfaces;
using System.Resources;
using Agilent.Analytical.GC7890;

namespace Agilent.Analytical.GC7890.Driver
{
	/// <summary>
	/// Shows the instrument parts as buttons. A click opens the method editor at the matching page,
	/// and a shift plus left-button drag moves a button.
	/// </summary>
	public class GCInstrumentDiagram : UserControl, Agilent.RapidControl.IRCIFBase
	{
		/// <summary>
		/// RequestEdit casts this to IRCResourcesProvider, so the host object passed in must
		/// implement that interface. The parameterless constructor leaves this field null.
		/// </summary>
		private IRCInterfaceAccessProvider m_appCallback;
		private GCContextualMethod m_config;
		private bool m_isOnline = false;

		/// <summary>
		/// Static, so every instance reports the same size from GetPreferredSize.
		/// </summary>
		static private Size s_InstDgmSize = new Size(264 , 164); 
		/// <summary>
		/// Non-null only while a Shift+drag is in progress. While it is set, a second press is
		/// ignored and clicks open no editor.
		/// </summary>
		private Control m_movingControl = null;
	  	/// <summary>
	  	/// The press point in the dragged button's own coordinates. It stays fixed for the whole
	  	/// drag because the button moves along with the mouse.
	  	/// </summary>
	  	private Point m_mouseStart = Point.Empty;
		private Point m_controlStart = Point.Empty;

		#region UI related stuff

		/// <summary>
		/// InitializeComponent must run first, since the steps below read pnlGC and its buttons.
		/// </summary>
		internal GCInstrumentDiagram()
		{
			this.InitializeComponent();

            pnlGC.BackColor = Color.SteelBlue;
            BackColor = Color.SteelBlue;

            // The panel's buttons are moved onto this control so that the foreach below, which
            // sees only direct children, wires them too. Each location is shifted by the panel's
            // position so the button stays in the same place.
            Point gcPos = pnlGC.Location;
            while (pnlGC.Controls.Count > 0)
            {
                Control ctrl = pnlGC.Controls[0];
                Point p = ctrl.Location;
                // A control can have only one parent, so it leaves the panel before being added
                // here. The loop ends when the panel is empty.
                pnlGC.Controls.RemoveAt(0);
                p.Offset(gcPos);
                this.Controls.Add(ctrl);
                ctrl.Location = p;
                // The panel stays in Controls, so the moved buttons are brought in front of it to
                // remain visible.
                ctrl.BringToFront();
            }  

            Dock = DockStyle.Fill;

			// Wires 13 buttons: the five added directly in InitializeComponent and the eight moved
			// off the panel. The panel itself fails the Button test and gets no handlers.
			foreach(Control ctrl in this.Controls)
			{
				Button btn = ctrl as Button;
				if(btn != null)
				{
					btn.Click += new EventHandler(this.OnDiagramClick);
					btn.MouseMove += new MouseEventHandler(OnMouseMove);
					btn.MouseDown += new MouseEventHandler(OnMouseDown);
					btn.MouseUp += new MouseEventHandler(OnMouseUp);
				}
			}
		}

		/// <summary>
		/// Chains to this(), so the buttons are already wired and on this control before their
		/// visibility is set.
		/// </summary>
		internal GCInstrumentDiagram(IRCInterfaceAccessProvider appCallback, GCContextualMethod config,  bool isOnline) : this()
		{
			this.m_appCallback = appCallback;
			this.m_config = config;
			this.m_isOnline = isOnline;

            try
            {
                // Any null along this chain lands in the catch below, which hides the MSS button.
                // In that case the counter line is skipped and the counter button keeps its
                // designer visibility.
                this.btnMSS.Visible = config.configuration.GCConfiguration.Fixed.MSS != null;

                // Hides the counter button only when the utility reports the 7820 model.
                this.btnCounter.Visible = !Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7820);
            }
            catch (NullReferenceException)
            {
                this.btnMSS.Visible = false;
            }
		}

		/// <summary>
		/// Always the fixed 264 x 164 size, whatever size is proposed.
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
            return s_InstDgmSize;
		}

		/// <summary>
		/// Starts a drag. The handlers are attached to the buttons, so sender is always the pressed
		/// button.
		/// </summary>
		private void OnMouseDown(object sender, MouseEventArgs e)
		{
			// A second press during a drag is ignored.
			if (this.m_movingControl!=null) return;
			
			// Shift must be the only modifier, so Shift+Ctrl does not start a drag.
			if ((ModifierKeys != Keys.Shift) || (e.Button != MouseButtons.Left)) return;

			this.m_movingControl = (Control)sender;
			this.m_controlStart = this.m_movingControl.Location;
			this.m_mouseStart = e.Location;
			this.m_movingControl.Cursor = Cursors.SizeAll;
		}

		/// <summary>
		/// Events from any button other than the one being dragged are ignored.
		/// </summary>
		private void OnMouseMove(object sender, MouseEventArgs e)
		{
			if (sender!=this.m_movingControl) return;
			// e.Location is relative to the button, which moves with the mouse. For a press at
			// (10,5) and the mouse now at (14,3), delta is (-4,2) and the button moves by (+4,-2),
			// which puts the press point back under the cursor.
			Size delta = new Size(m_mouseStart) - new Size(e.Location);
			// Subtracting delta moves the button by the mouse's offset from the press point.
			this.m_movingControl.Location = this.m_movingControl.Location - delta;
			// Refresh repaints the button at once at its new place instead of waiting for the next
			// paint.
			this.m_movingControl.Refresh();
			// Keeps the dragged button drawn above any button it passes over.
			this.m_movingControl.BringToFront();
		}

		/// <summary>
		/// Ends the drag on a release over any button. A release that started no drag changes
		/// nothing.
		/// </summary>
		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			if (this.m_movingControl != null)
			{
				// Null makes the button fall back to its inherited cursor instead of SizeAll.
				this.m_movingControl.Cursor = null;
				this.m_movingControl = null;
			}
		}
		#endregion
		#region Handle Button click

		private void OnDiagramClick(object sender, EventArgs e)
		{
			// No editor request is sent while a button is being dragged.
			if(this.m_movingControl!=null) return;
			// The action name the host's resource interface is asked to run.
			String target = "OpenMethodUI";
			Agilent.Analytical.GC7890.Editors.MethodEditor.EditorTabs tabName;

			// Matches on the designer Name, so renaming a button drops it to the default case. An
			// undefined enum value prints as its number, so the default case sends "-1".
			switch(((Control)sender).Name)
			{
				case "btnInlets":
					tabName = EditorTabs.INLET;
					break;
				case "btnOven":
					tabName = EditorTabs.OVEN;
					break;
				case "btnCFT":
					tabName = EditorTabs.COLUMN;
					break;
				case "btnALS":
					tabName = EditorTabs.INJECTOR;
					break;
				case "btnRTE":
					tabName = EditorTabs.GENERALRUNTIMEEVENTS;
					break;
				case "btnSignals":
					tabName = EditorTabs.SIGNALS;
					break;
				case "btnDetectors":
					tabName = EditorTabs.DETECTOR;
					break;
				case "btnValve":
					tabName = EditorTabs.VALVE;
					break;
				case "btnTAux":
					tabName = EditorTabs.AUXZONE;
					break;
                case "btnCfg":
                    tabName = EditorTabs.CONFIGURATION;
                    break;
                case "btnBF":
                    tabName = EditorTabs.BACKFLUSH;
                    break;
				case "btnCounter":
					tabName = EditorTabs.COUNTER;
					break;
				case "btnMSS":
					tabName = EditorTabs.MSS;
					break;
				default:
					tabName = (EditorTabs)(-1);
					break;
			}
			
			// An enum's ToString gives its member name, so btnOven sends "OVEN" as the bookmark
			// value.
			RequestEdit(target, tabName.ToString());
		}

		/// <summary>
		/// Asks the host's "DefaultResources" to run the action with a single bookmark entry
		/// holding the tab name. The response is not read.
		/// </summary>
		private void RequestEdit(string target, string tabName)
		{
			IRCResourcesProvider provider = m_appCallback as IRCResourcesProvider;

			IRCResources resource;
			// The resource comes back through the out parameter, and it is used below without a
			// null check.
			provider.GetResourceInterface("DefaultResources" , out resource);
			IRCKeyValueCollection responseDatum = null;
			KeyValueCollection dataIn = new KeyValueCollection();
			// The IRCKeyValueString[] is stored in an IRCKeyValue[] property through array
			// covariance, so a later attempt to store any other kind of entry in that array would
			// throw ArrayTypeMismatchException.
			dataIn.Entries = new IRCKeyValueString[1]{new TabBookmark(tabName)};

			resource.ExecuteResourceAction(target , dataIn, out responseDatum);
		}

		#endregion
		#region Dispose

		/// <summary>
		/// components holds the tooltip, which is freed here. The buttons and the panel are freed
		/// by the base class as child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Private buttons
		/// <summary>
		/// ApplyResources loads each control's localized layout and text from the resources. The
		/// panel receives eight buttons that the constructor then moves onto this control.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GCInstrumentDiagram));
			this.tipster = new System.Windows.Forms.ToolTip(this.components);
			this.btnCounter = new System.Windows.Forms.Button();
			this.btnValve = new System.Windows.Forms.Button();
			this.btnCfg = new System.Windows.Forms.Button();
			this.btnTAux = new System.Windows.Forms.Button();
			this.btnBF = new System.Windows.Forms.Button();
			this.btnSignals = new System.Windows.Forms.Button();
			this.btnRTE = new System.Windows.Forms.Button();
			this.btnALS = new System.Windows.Forms.Button();
			this.btnCFT = new System.Windows.Forms.Button();
			this.btnDetectors = new System.Windows.Forms.Button();
			this.btnOven = new System.Windows.Forms.Button();
			this.btnInlets = new System.Windows.Forms.Button();
			this.btnMSS = new System.Windows.Forms.Button();
            this.pnlGC = new System.Windows.Forms.Panel();
            this.pnlGC.SuspendLayout();
            this.SuspendLayout();
			// 
			// tipster
			// 
			this.tipster.ShowAlways = true;
			// 
			// btnCounter
			// 
			this.btnCounter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.btnCounter, "btnCounter");
			this.btnCounter.Image = global::Agilent.Analytical.GC7890.Driver.i18N.cnt;
			this.btnCounter.Name = "btnCounter";
			this.tipster.SetToolTip(this.btnCounter, resources.GetString("btnCounter.ToolTip"));
			this.btnCounter.UseVisualStyleBackColor = false;
			// 
			// btnValve
			// 
			this.btnValve.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.btnValve, "btnValve");
			this.btnValve.Image = global::Agilent.Analytical.GC7890.Driver.i18N.vlv;
			this.btnValve.Name = "btnValve";
			this.tipster.SetToolTip(this.btnValve, resources.GetString("btnValve.ToolTip"));
			this.btnValve.UseVisualStyleBackColor = false;
			// 
			// btnCfg
			// 
			this.btnCfg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.btnCfg, "btnCfg");
			this.btnCfg.Image = global::Agilent.Analytical.GC7890.Driver.i18N.cfg;
			this.btnCfg.Name = "btnCfg";
			this.tipster.SetToolTip(this.btnCfg, resources.GetString("btnCfg.ToolTip"));
			this.btnCfg.UseVisualStyleBackColor = false;
			// 
			// btnTAux
			// 
			this.btnTAux.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.btnTAux, "btnTAux");
			this.btnTAux.Image = global::Agilent.Analytical.GC7890.Driver.i18N.axy;
			this.btnTAux.Name = "btnTAux";
			this.tipster.SetToolTip(this.btnTAux, resources.GetString("btnTAux.ToolTip"));
			this.btnTAux.UseVisualStyleBackColor = false;
			// 
			// btnBF
			// 
			this.btnBF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.btnBF, "btnBF");
			this.btnBF.Image = global::Agilent.Analytical.GC7890.Driver.i18N.opt;
			this.btnBF.Name = "btnBF";
			this.tipster.SetToolTip(this.btnBF, resources.GetString("btnBF.ToolTip"));
			this.btnBF.UseVisualStyleBackColor = false;
			// 
			// btnSignals
			// 
			this.btnSignals.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.btnSignals, "btnSignals");
			this.btnSignals.Image = global::Agilent.Analytical.GC7890.Driver.i18N.sig;
			this.btnSignals.Name = "btnSignals";
			this.tipster.SetToolTip(this.btnSignals, resources.GetString("btnSignals.ToolTip"));
			this.btnSignals.UseVisualStyleBackColor = false;
			// 
			// btnRTE
			// 
			this.btnRTE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.btnRTE, "btnRTE");
			this.btnRTE.Image = global::Agilent.Analytical.GC7890.Driver.i18N.rte;
			this.btnRTE.Name = "btnRTE";
			this.tipster.SetToolTip(this.btnRTE, resources.GetString("btnRTE.ToolTip"));
			this.btnRTE.UseVisualStyleBackColor = false;
			// 
			// btnALS
			// 
			this.btnALS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.btnALS, "btnALS");
			this.btnALS.Image = global::Agilent.Analytical.GC7890.Driver.i18N.inj;
			this.btnALS.Name = "btnALS";
			this.tipster.SetToolTip(this.btnALS, resources.GetString("btnALS.ToolTip"));
			this.btnALS.UseVisualStyleBackColor = false;
			// 
			// btnCFT
			// 
			this.btnCFT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.btnCFT, "btnCFT");
			this.btnCFT.Image = global::Agilent.Analytical.GC7890.Driver.i18N.col;
			this.btnCFT.Name = "btnCFT";
			this.tipster.SetToolTip(this.btnCFT, resources.GetString("btnCFT.ToolTip"));
			this.btnCFT.UseVisualStyleBackColor = false;
			// 
			// btnDetectors
			// 
			this.btnDetectors.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.btnDetectors, "btnDetectors");
			this.btnDetectors.Image = global::Agilent.Analytical.GC7890.Driver.i18N.det;
			this.btnDetectors.Name = "btnDetectors";
			this.tipster.SetToolTip(this.btnDetectors, resources.GetString("btnDetectors.ToolTip"));
			this.btnDetectors.UseVisualStyleBackColor = false;
			// 
			// btnOven
			// 
			this.btnOven.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.btnOven, "btnOven");
			this.btnOven.Image = global::Agilent.Analytical.GC7890.Driver.i18N.ovn;
			this.btnOven.Name = "btnOven";
			this.tipster.SetToolTip(this.btnOven, resources.GetString("btnOven.ToolTip"));
			this.btnOven.UseVisualStyleBackColor = false;
			// 
			// btnInlets
			// 
			this.btnInlets.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.btnInlets, "btnInlets");
			this.btnInlets.Image = global::Agilent.Analytical.GC7890.Driver.i18N.inl;
			this.btnInlets.Name = "btnInlets";
			this.tipster.SetToolTip(this.btnInlets, resources.GetString("btnInlets.ToolTip"));
			this.btnInlets.UseVisualStyleBackColor = false;
			// 
			// btnMSS
			// 
			this.btnMSS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.btnMSS, "btnMSS");
			this.btnMSS.Image = global::Agilent.Analytical.GC7890.Driver.i18N.mss;
			this.btnMSS.Name = "btnMSS";
			this.tipster.SetToolTip(this.btnMSS, resources.GetString("btnMSS.ToolTip"));
			this.btnMSS.UseVisualStyleBackColor = false;
            // 
            // pnlGC
            // 
            this.pnlGC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlGC.Controls.Add(this.btnSignals);
            this.pnlGC.Controls.Add(this.btnRTE);
            this.pnlGC.Controls.Add(this.btnALS);
            this.pnlGC.Controls.Add(this.btnCFT);
            this.pnlGC.Controls.Add(this.btnDetectors);
            this.pnlGC.Controls.Add(this.btnOven);
            this.pnlGC.Controls.Add(this.btnMSS);
            this.pnlGC.Controls.Add(this.btnInlets);
            resources.ApplyResources(this.pnlGC, "pnlGC");
            this.pnlGC.Name = "pnlGC";
			// 
			// GCInstrumentDiagram
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCounter);
			this.Controls.Add(this.btnValve);
			this.Controls.Add(this.btnCfg);
			this.Controls.Add(this.btnTAux);
			this.Controls.Add(this.btnBF);
            this.Controls.Add(this.pnlGC);
			this.Name = "GCInstrumentDiagram";
            this.pnlGC.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// ShowAlways makes the tooltips appear even when the containing form is not active.
		/// </summary>
		private System.Windows.Forms.ToolTip tipster;
		private System.Windows.Forms.Button btnCounter;
		private System.Windows.Forms.Button btnValve;
		private System.Windows.Forms.Button btnCfg;
		private System.Windows.Forms.Button btnTAux;
		private System.Windows.Forms.Button btnBF;
        private System.Windows.Forms.Panel pnlGC;
		private System.Windows.Forms.Button btnSignals;
		private System.Windows.Forms.Button btnRTE;
		private System.Windows.Forms.Button btnALS;
		private System.Windows.Forms.Button btnCFT;
		private System.Windows.Forms.Button btnDetectors;
		private System.Windows.Forms.Button btnOven;
		private System.Windows.Forms.Button btnInlets;
		private System.Windows.Forms.Button btnMSS;
        private System.ComponentModel.IContainer components;

		#endregion

		#region KeyValueString Implementation

		/// <summary>
		/// Key/value entry whose ID is always "bookmark".
		/// </summary>
		public class TabBookmark : IRCKeyValueString
		{
			/// <summary>
			/// The ID is fixed, so the caller supplies only the tab name as the value.
			/// </summary>
			public TabBookmark(string value) 
			{
				ID = "bookmark";
				Value = value;
			}
		
			#region IRCKeyValueString Members

			public string ID { get;set;}
			public string Value { get; set; }

			#endregion
		}

		#endregion

		#region KeyValueCollection Implemention

		/// <summary>
		/// Fixed ID. Entries are supplied by assigning the Entries array.
		/// </summary>
		public class KeyValueCollection : IRCKeyValueCollection
		{
			public KeyValueCollection()
			{
				ID = "78xxInstDgm";
				this.Entries = null;
			}
			#region IRCKeyValue Members

			public string ID{get;set;}

			#endregion

			#region IRCKeyValueCollection Members

			public IRCKeyValue[] Entries{get;set;}

			public void Add(IRCKeyValue entry)
			{
				throw new NotImplementedException();
			}

			public IRCKeyValue AddNewEntry(string ID)
			{
				throw new NotImplementedException();
			}

			public void Clear()
			{
				throw new NotImplementedException();
			}

			public void InsertAt(int entryIndex, IRCKeyValue entry)
			{
				throw new NotImplementedException();
			}

			public IRCKeyValue InsertNewEntry(int entryIndex, string ID)
			{
				throw new NotImplementedException();
			}

			public void RemoveAt(int entryIndex)
			{
				throw new NotImplementedException();
			}

			public void RemoveID(string ID)
			{
				throw new NotImplementedException();
			}

			#endregion
		}

		#endregion



	}
}
