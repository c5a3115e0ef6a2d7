/*
 * Dialog that edits one of four extra GC methods (sleep, wake, conditioning, MS vent) kept in a
 * GCContextualMethod's configuration, through an embedded RCMethodUI that exchanges XML. SetMode
 * picks which configuration slot is used, so it should run before SetMethodSettings; m_mode
 * otherwise stays SLEEP, the enum's first member. SetMethodSettings stores the incoming active
 * method in Active and loads the slot's method into the editor, and GetMethod writes the edited
 * method back into that slot and puts Active back as the context's method. "Set from active"
 * either sends a request through RequestResponse, whose reply arrives in ReturnedRequestResponse,
 * or copies Active directly. Printing builds text lines in BeginPrint and pages through them in
 * PrintPage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.Types;

namespace Agilent.Analytical.GC7890.Driver
{
  public class SleepMethodHost : Form
  {
    /// <summary>
    /// Index of the next line of methodToPrint to draw; it carries over between PrintPage calls so
    /// each page continues where the previous one stopped.
    /// </summary>
    private int checkPrint;
    // This is the data that went into the host
    private GCContextualMethod m_context;

    // This is the gc setup method to show, this may change if the user points at the gc
    private Method Active; 

    // This stores which method we are editing / getting
    internal enum HostMode { SLEEP, WAKE, CONDITIONING, MSVENT };
    /// <summary>
    /// Defaults to SLEEP until SetMode is called.
    /// </summary>
    private HostMode m_mode;

    // For the printing mechanism
    private String[] methodToPrint;

    /// <summary>
    /// When a handler is attached, "set from active" asks the host for the method, and the host
    /// must pass its reply to ReturnedRequestResponse.
    /// </summary>
    internal event RequestResponseEventHandler RequestResponse;

    private System.ComponentModel.IContainer components = null;
    private Panel pnlMain;
    private Button btnOK;
    private Button btnCancel;
    private Button btnHelp;
    private RCMethodUI methodUI1;
    private ErrorProvider epValidation;
    private Label lblValidation;
    private Label lblOption;
    private Button btnSetFromActive;
    private Panel pnlTop;
    private FlowLayoutPanel flowMethodOptions;
    private PrintDialog printMethodDlg;
    private System.Drawing.Printing.PrintDocument printMethod;
    private Button btnPrint;
    private Label lblVentMethodFromActive;

    public SleepMethodHost()
    {
      InitializeComponent();
      epValidation.SetIconAlignment(lblValidation, ErrorIconAlignment.MiddleLeft);
      lblValidation.Visible = false;
      lblVentMethodFromActive.Visible = false;
      methodUI1.Enabled = true;
      // btnOK's Click is wired only here, while the other buttons are wired in
      // InitializeComponent; wiring it in both places would run the handler twice per click.
      btnOK.Click += new EventHandler(btnOK_Click);
      printMethod.BeginPrint +=new System.Drawing.Printing.PrintEventHandler(this.printMethod_BeginPrint);
      printMethod.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printMethod_PrintPage);
    }

    private void printMethod_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
    {
      float linesPerPage = 0;
      float yPos = 0;
      int count = 0;
      float leftMargin = ev.MarginBounds.Left;
      float topMargin = ev.MarginBounds.Top;
      string line = null;
      Font printFont = new Font(i18N.MethodPrintoutFontName, 9);
      // For example, a margin area 900 units high with a 15-unit line height gives 60, so at most
      // 60 lines go on this page.
      linesPerPage = ev.MarginBounds.Height / printFont.GetHeight(ev.Graphics);
      // The loop ends when the page is full, when every line has been drawn, or at a null entry.
      while (count < linesPerPage && checkPrint < methodToPrint.Length && ((line = methodToPrint[checkPrint]) != null))
      {
        yPos = topMargin + (count * printFont.GetHeight(ev.Graphics));
        ev.Graphics.DrawString(line, printFont, System.Drawing.Brushes.Black, leftMargin, yPos, new StringFormat());
        count++;
        checkPrint++;
      }
      // Setting HasMorePages makes the PrintDocument call this handler again for another page,
      // resuming at checkPrint.
      if (checkPrint < methodToPrint.Length)
      {
        ev.HasMorePages = true;
      }
      else
      {
        ev.HasMorePages = false;
      }
    }

    private void printMethod_BeginPrint(Object sender, System.Drawing.Printing.PrintEventArgs e)
    {
      // Resetting the cursor lets a second print job start again from the first line.
      checkPrint = 0;
      // A temporary RCProcessIF formats the text; it gets the current context as configuration and
      // the editor's current XML as the method, so edits not yet confirmed with OK are printed
      // too.
      RCProcessIF tempProcess = new RCProcessIF();
      tempProcess.SetConfigSettings(Utility.PutToXml(m_context));
      String methodXml;
      methodUI1.GetMethodSettings(out methodXml);
      tempProcess.SetMethodSettings(methodXml);
      StringBuilder sb = new StringBuilder();
      switch (m_mode)
      {
        case HostMode.CONDITIONING:
          sb.AppendLine(i18N.Conditioning_Method);
          break;
        case HostMode.MSVENT:
          sb.AppendLine(i18N.Vent_Method);
          break;
        case HostMode.SLEEP:
          sb.AppendLine(i18N.Sleep_Method);
          break;
        case HostMode.WAKE:
          sb.AppendLine(i18N.Wake_Method);
          break;
      }
      sb.AppendLine(tempProcess.FormatMethodSettings());
      // AppendLine ends lines with Environment.NewLine, so on Windows each piece keeps a trailing
      // '\r', and the final newline leaves an empty last entry that prints as a blank line.
      methodToPrint = sb.ToString().Split(new char[] { '\n' });
    }

    internal void SetMode(HostMode mode)
    {
      // Only the mode, caption and OK text change here; the editor is not reloaded, so a later
      // SetMethodSettings call is what loads the method for this mode.
      m_mode = mode;
      switch (m_mode)
      {
        case HostMode.CONDITIONING:
          btnOK.Text = i18N.Set_Conditioning_Method;
          this.Text = i18N.Conditioning_Method;
          break;
        case HostMode.WAKE:
          btnOK.Text = i18N.Set_Wake_Method;
          this.Text = i18N.Wake_Method;
          break;
        case HostMode.SLEEP:
          btnOK.Text = i18N.Set_Sleep_Method;
          this.Text = i18N.Sleep_Method;
          break;
        case HostMode.MSVENT:
          btnOK.Text = i18N.Set_Vent_Method;
          this.Text = i18N.Vent_Method;
          break;
      }
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      Utility.FixControlMessageHandling(this);
    }

    /// <summary>
    /// The edited method is copied into the configuration slot for the current mode, creating a
    /// MethodPlusType if the slot is empty; contextMethod.configuration must not be null.
    /// </summary>
    public GCContextualMethod GetMethod()
    {
        string str;
      methodUI1.GetMethodSettings(out str);
      GCContextualMethod contextMethod = Utility.GetFromXml<GCContextualMethod>(str);

      switch (m_mode)
      {
        case HostMode.CONDITIONING:
          if (contextMethod.configuration.ConditioningMethod == null)
            contextMethod.configuration.ConditioningMethod = new MethodPlusType();
          contextMethod.configuration.ConditioningMethod.Method = contextMethod.method;
          break;
        case HostMode.SLEEP:
          if (contextMethod.configuration.SleepMethod == null)
            contextMethod.configuration.SleepMethod = new MethodPlusType();
          contextMethod.configuration.SleepMethod.Method = contextMethod.method;
          break;
        case HostMode.WAKE:
          if (contextMethod.configuration.WakeMethod == null)
            contextMethod.configuration.WakeMethod = new MethodPlusType();
          contextMethod.configuration.WakeMethod.Method = contextMethod.method;
          break;
        case HostMode.MSVENT:
          if (contextMethod.configuration.MSVentMethod == null)
            contextMethod.configuration.MSVentMethod = new MethodPlusType();
          contextMethod.configuration.MSVentMethod.Method = contextMethod.method;
          break;
      }
      // Putting Active back means the returned context keeps the active method unchanged and
      // carries the edited method only in its configuration.
      contextMethod.method = Active; 
      return contextMethod;
    }

    public void SetMethodSettings(string xmlMethodSettings)
    {
      m_context = Utility.GetFromXml<GCContextualMethod>(xmlMethodSettings);
      // Active keeps the incoming method so GetMethod and "set from active" can use it after
      // m_context.method is replaced below.
      Active = m_context.method;
      lblVentMethodFromActive.Visible = false;

      switch (m_mode)
      {
        case HostMode.CONDITIONING:
          // If no method is stored for this mode, m_context.method stays the active method, so the
          // editor starts from it.
          if (m_context.configuration.ConditioningMethod != null && 
            m_context.configuration.ConditioningMethod.Method != null)
            m_context.method = m_context.configuration.ConditioningMethod.Method;
          break;
        case HostMode.SLEEP:
          if (m_context.configuration.SleepMethod != null && 
            m_context.configuration.SleepMethod.Method != null)
          {
            m_context.method = m_context.configuration.SleepMethod.Method;
            // This version does the overriding of methods by configuration on the client side
            if (m_context.method.GC != null && m_context.method.GC.Inlet != null &&
              m_context.configuration.GCConfiguration != null && m_context.configuration.GCConfiguration.Variable != null && 
              m_context.configuration.GCConfiguration.Variable.Inlet != null && m_context.configuration.GCConfiguration.Fixed != null && 
              m_context.configuration.GCConfiguration.Fixed.Inlet != null)
            {
              // The fixed inlet array sets the loop bound, and the variable-inlet and method-inlet
              // arrays are read at the same index, so they must be at least as long.
              for(int i = 0; i < m_context.configuration.GCConfiguration.Fixed.Inlet.Length; i++)
              {
                GC_ConfigurationFixedInlet fixedInlet = m_context.configuration.GCConfiguration.Fixed.Inlet[i];
                GC_InletInfo variableInlet = m_context.configuration.GCConfiguration.Variable.Inlet[i];
                InletMethod inletmethod = m_context.method.GC.Inlet[i];
                
                // Only inlets marked ConfiguredForGC and of the listed types are switched to
                // Standby; other inlets keep their stored settings.
                if (fixedInlet != null && variableInlet != null && inletmethod != null && fixedInlet.ConfiguredForGC)
                {
                  switch(fixedInlet.TypeID)
                  {
                    case DeviceTypeID.MMI: 
                    case DeviceTypeID.MMI_Compact: 
                    case DeviceTypeID.CFT: 
                    case DeviceTypeID.MMI_COC: 
                    case DeviceTypeID.PP: 
                      inletmethod.Setpoints.Operation.Mode = InletMethodSetpointsOperationMode.Standby; break;
                  }
                }
              }
            }
            // Runs only when a stored sleep method was found.
            GCController.CleanMethodForWSDL(m_context.method, m_context.configuration.ConnectionSettings.WsdlVersion);
          }
          break;
        case HostMode.WAKE:
          if (m_context.configuration.WakeMethod != null && 
            m_context.configuration.WakeMethod.Method != null)
            m_context.method = m_context.configuration.WakeMethod.Method;
          break;
        case HostMode.MSVENT:
          if (m_context.configuration.MSVentMethod != null && 
            m_context.configuration.MSVentMethod.Method != null)
          {
            m_context.method = m_context.configuration.MSVentMethod.Method;
            // The second argument is false for a stored vent method and true when the active
            // method is the starting point, matching whether the "from active" label is shown.
            GCController.SetupVentMethod(m_context, false);
          }
          else
          {
            lblVentMethodFromActive.Visible = true;
            GCController.SetupVentMethod(m_context, true);
          }
          break;
      }      
      // The editor receives the whole context, configuration included, not just the method.
      methodUI1.SetMethodSettings(Utility.PutToXml(m_context));
    }

    /// <summary>
    /// Handles the reply to the request sent by btnSetFromActive_Click. Only a GetMethod reply
    /// replaces the displayed method, and the button is re-enabled only in that case.
    /// </summary>
    internal void ReturnedRequestResponse(string xmlResponse)
    {
      // Any failure parsing the reply is swallowed, leaving the editor as it was.
      try
      {
        ControlResponseItem response = Utility.GetFromXml<ControlResponseItem>(xmlResponse);
        if (response.Type == ControlResponseItemType.GetMethod)
        {
          GCContextualMethod contextMethod = Utility.GetFromXml<GCContextualMethod>(response.Response);
          // Only the method is replaced; the configuration loaded earlier in m_context is kept.
          m_context.method = contextMethod.method;
          if(m_mode == HostMode.MSVENT)
            lblVentMethodFromActive.Visible = true;
          methodUI1.SetMethodSettings(Utility.PutToXml(m_context));
          btnSetFromActive.Enabled = true;
        }
      }
      catch
      {
      }
    }

    public void SetConfigSettings(string xmlConfigSettings)
    {
      methodUI1.SetConfigSettings(xmlConfigSettings);
    }

    private void btnSetFromActive_Click(object sender, EventArgs e)
    {
      // With a host attached, the button is disabled until a GetMethod reply arrives; without one,
      // Active is copied straight into the editor.
      if (RequestResponse != null)
      {
        ControlRequestItem crItem = new ControlRequestItem();
        crItem.Type = ControlRequestItemType.GetMethod;
        String xmlRequest = Utility.PutToXml(crItem);
        btnSetFromActive.Enabled = false;
        RequestResponse(xmlRequest);
      }
      else
      {
        m_context.method = Active;
        if(m_mode == HostMode.MSVENT)
          lblVentMethodFromActive.Visible = true;
        methodUI1.SetMethodSettings(Utility.PutToXml(m_context));
      }
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // The previous error is cleared before validating, so a stale message does not stay after a
      // successful check.
      lblValidation.Visible = false;
      epValidation.SetError(lblValidation, String.Empty);
      bool pass = methodUI1.ValidateMethodSettings();
      if (pass)
      {
        // btnOK has no DialogResult of its own, so the dialog closes with OK only after validation
        // passes; on failure it stays open and shows the label's text through the error provider.
        DialogResult = DialogResult.OK;
        Close();
      }
      else
      {
        lblValidation.Visible = true;
        epValidation.SetError(lblValidation, lblValidation.Text);
      }
    }

    private void btnHelp_Click(object sender, EventArgs e)
    {
      // Vent mode opens a fixed driver help page; the other modes use the editor's own help.
      if (m_mode == HostMode.MSVENT)
      {
        HelpInfo.ShowDriverHelp("EMF/Vent_Method.htm");
      }
      else if(methodUI1 != null)
      {
        methodUI1.ShowHelp();
      }
    }

    private void btnPrint_Click(object sender, System.EventArgs e)
    {
      // Printing starts only if the print dialog is confirmed; BeginPrint then builds the lines
      // from the editor's current contents.
      if (printMethodDlg.ShowDialog() == DialogResult.OK)
      {
        printMethod.Print();
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Text, sizes and positions come from the form's resource file through ApplyResources;
    /// AcceptButton makes Enter press OK and CancelButton makes Esc close the form with Cancel.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SleepMethodHost));
      this.pnlMain = new Panel();
      this.btnOK = new Button();
      this.btnCancel = new Button();
      this.btnHelp = new Button();
      this.epValidation = new ErrorProvider(this.components);
      this.lblValidation = new Label();
      this.lblOption = new Label();
      this.btnSetFromActive = new Button();
      this.pnlTop = new Panel();
      this.flowMethodOptions = new FlowLayoutPanel();
      this.btnPrint = new Button();
      this.printMethodDlg = new PrintDialog();
      this.printMethod = new System.Drawing.Printing.PrintDocument();
      this.methodUI1 = new RCMethodUI();
      this.lblVentMethodFromActive = new Label();
      this.pnlMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.epValidation)).BeginInit();
      this.pnlTop.SuspendLayout();
      this.flowMethodOptions.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlMain
      // 
      resources.ApplyResources(this.pnlMain, "pnlMain");
      this.pnlMain.Controls.Add(this.methodUI1);
      this.pnlMain.Name = "pnlMain";
      // 
      // btnOK
      // 
      resources.ApplyResources(this.btnOK, "btnOK");
      this.btnOK.Name = "btnOK";
      this.btnOK.UseVisualStyleBackColor = true;
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // btnHelp
      // 
      resources.ApplyResources(this.btnHelp, "btnHelp");
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.UseVisualStyleBackColor = true;
      this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
      // 
      // epValidation
      // 
      this.epValidation.BlinkStyle = ErrorBlinkStyle.NeverBlink;
      this.epValidation.ContainerControl = this;
      // 
      // lblValidation
      // 
      resources.ApplyResources(this.lblValidation, "lblValidation");
      this.lblValidation.ForeColor = Color.Firebrick;
      this.lblValidation.Name = "lblValidation";
      // 
      // lblOption
      // 
      resources.ApplyResources(this.lblOption, "lblOption");
      this.lblOption.Name = "lblOption";
      // 
      // btnSetFromActive
      // 
      resources.ApplyResources(this.btnSetFromActive, "btnSetFromActive");
      this.btnSetFromActive.Name = "btnSetFromActive";
      this.btnSetFromActive.UseVisualStyleBackColor = true;
      this.btnSetFromActive.Click += new EventHandler(this.btnSetFromActive_Click);
      // 
      // pnlTop
      // 
      this.pnlTop.Controls.Add(this.flowMethodOptions);
      this.pnlTop.Controls.Add(this.lblOption);
      resources.ApplyResources(this.pnlTop, "pnlTop");
      this.pnlTop.Name = "pnlTop";
      // 
      // flowMethodOptions
      // 
      this.flowMethodOptions.Controls.Add(this.btnSetFromActive);
      this.flowMethodOptions.Controls.Add(this.btnPrint);
      this.flowMethodOptions.Controls.Add(this.lblVentMethodFromActive);
      resources.ApplyResources(this.flowMethodOptions, "flowMethodOptions");
      this.flowMethodOptions.Name = "flowMethodOptions";
      // 
      // btnPrint
      // 
      resources.ApplyResources(this.btnPrint, "btnPrint");
      this.btnPrint.Name = "btnPrint";
      this.btnPrint.UseVisualStyleBackColor = true;
      this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
      // 
      // printMethodDlg
      // 
      this.printMethodDlg.UseEXDialog = true;
      // 
      // lblVentMethodFromActive
      // 
      resources.ApplyResources(this.lblVentMethodFromActive, "lblVentMethodFromActive");
      this.lblVentMethodFromActive.Name = "lblVentMethodFromActive";
      // 
      // SleepMethodHost
      // 
      this.AcceptButton = this.btnOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.Controls.Add(this.pnlTop);
      this.Controls.Add(this.lblValidation);
      this.Controls.Add(this.btnHelp);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.pnlMain);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SleepMethodHost";
      this.pnlMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.epValidation)).EndInit();
      this.pnlTop.ResumeLayout(false);
      this.pnlTop.PerformLayout();
      this.flowMethodOptions.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
