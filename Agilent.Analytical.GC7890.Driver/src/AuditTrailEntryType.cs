[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Xml.Serialization.XmlType(AnonymousType = true)]
[System.Xml.Serialization.XmlRoot(Namespace = "", IsNullable = false)]
[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
public class ArrayOfAuditTrailEntryType
{
    private AuditTrailEntryType[] auditTrailEntryTypeField;

    [System.Xml.Serialization.XmlElement("AuditTrailEntryType", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public AuditTrailEntryType[] AuditTrailEntryType
    {
        get { return auditTrailEntryTypeField; }
        set { auditTrailEntryTypeField = value; }
    }
}

[System.Serializable]
[System.ComponentModel.DesignerCategory("code")]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThrough]
public class AuditTrailEntryType
{
    private OperationEnum operationField;

    private string auditTrailTextField;

    [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public OperationEnum Operation
    {
        get { return operationField; }
        set { operationField = value; }
    }

    [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string AuditTrailText
    {
        get { return auditTrailTextField; }
        set { auditTrailTextField = value; }
    }
}
