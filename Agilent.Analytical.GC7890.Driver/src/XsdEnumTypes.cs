using System;
using System.CodeDom.Compiler;

[Serializable]
[GeneratedCode("xsd", "4.0.30319.17929")]
public enum DistributionPatternType : int
{
    row_linear = 0,
    row_serpent = 1,
    col_linear = 2,
    col_serpent = 3
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.17929")]
public enum NumberingSchemaType : int
{
    numeric = 0,
    letter = 1
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
public enum OperationEnum : int
{
    Added = 0,
    Changed = 1,
    Deleted = 2,
    Moved = 3
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.17929")]
public enum Origin11Enum : int
{
    LeftLowerEdge = 0,
    RightLowerEdge = 1,
    LeftUpperEdge = 2,
    RightUpperEdge = 3
}
