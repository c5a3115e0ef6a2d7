/*
 * Maps result-key prefixes to value types and defines the small objects that describe keys and
 * carry typed key/value results. RIParse reads the type from the text before the first dot of an
 * ID. RCKeyIdentification holds the ID, display name and unit that its typed subclasses and the
 * RCResourceResult* value holders inherit. RCResourceResult exposes a fixed set of shared status
 * objects, one per EResourceResult value used here.
 */
using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.KeyValueIdentificationInterfaces;
using Agilent.RapidControl.KeyValueInterfaces;

namespace Agilent.Analytical.GC7890.Driver
{
  /// <summary>
  /// Both constructors are private, so outside code gets instances only through the static fields
  /// below.
  /// </summary>
  public class RCResourceResult : IRCResourceResult
  {
    private RCResourceResult(EResourceResult result) { this.ResourceResult = result; }

    private RCResourceResult() {}

    /// <summary>
    /// The check is prefix-only and ignores case, so "d.Temp" gives eDOUBLE, while "Temp" or "I"
    /// without the dot gives eNONE; id must not be null because StartsWith is called on it.
    /// </summary>
    public static RIType RIParse(string id)
    {
      if (id.StartsWith("I.", System.StringComparison.InvariantCultureIgnoreCase))
      {
        return RIType.eINTEGER;
      }
      else if (id.StartsWith("D.", System.StringComparison.InvariantCultureIgnoreCase))
      {
        return RIType.eDOUBLE;
      }
      else if (id.StartsWith("S.", System.StringComparison.InvariantCultureIgnoreCase))
      {
        return RIType.eSTRING;
      }
      else
      {
        return RIType.eNONE;
      }
    }

    public static readonly RCResourceResult eOK = new RCResourceResult(EResourceResult.eOK);
    public static readonly RCResourceResult eUnavailable = new RCResourceResult(EResourceResult.eUnavailable);
    public static readonly RCResourceResult eUnknownID = new RCResourceResult(EResourceResult.eUnknownID);

    public EResourceResult ResourceResult { get; private set; }

    /// <summary>
    /// Gives the enum member's name, for example "eOK" for the eOK instance.
    /// </summary>
    public string ResultString { get { return this.ResourceResult.ToString(); } }
  }

  /// <summary>
  /// Carries an ID with no value, for a key that has no typed result.
  /// </summary>
  public class RCResourceResultNone : IRCKeyValue
  {
    public RCResourceResultNone(string id) { this.ID = id; }

    #region IRCKeyValue Members

    public string ID { get; set; }

    #endregion
  }

  public class RCKeyIdentification : IRCKeyIdentification, IRCKeyIdentificationUnit
  {
    public RCKeyIdentification(string id, string name, string unit = "")
    {
      this.ID = id;
      // An empty or null name falls back to the ID, so new RCKeyIdentification("D.Temp", "") has
      // the Name "D.Temp".
      this.Name = string.IsNullOrEmpty(name) ? id : name;
      this.Unit = unit;
    }

    #region IRCKeyIdentification Members

    public string ID { get; set; }
    public string Name { get; set; }
    public string Unit { get; set; }

    #endregion

  }

  /// <summary>
  /// These subclasses add no members; only the interface each one implements marks the key's value
  /// kind.
  /// </summary>
  public class RCKeyIdentificationString : RCKeyIdentification, IRCKeyIdentificationString
  {
    public RCKeyIdentificationString(string id, string name, string unit = "") : base(id, name, unit) { }
  }

  public class RCKeyIdentificationInt : RCKeyIdentification, IRCKeyIdentificationInt
  {
    public RCKeyIdentificationInt(string id, string name, string unit = "") : base(id, name, unit) { }
  }

  public class RCKeyIdentificationDouble : RCKeyIdentification, IRCKeyIdentificationDouble
  {
    public RCKeyIdentificationDouble(string id, string name, string unit = "") : base(id, name, unit) { }
  }

  public class RCKeyIdentificationBool : RCKeyIdentification, IRCKeyIdentificationBool
  {
    public RCKeyIdentificationBool(string id, string name, string unit = "") : base(id, name, unit) { }
  }

  public class RCResourceResultDouble : RCKeyIdentification, IRCKeyValueDouble
  {
    /// <summary>
    /// The parameter order here is (id, value, unit, name), unlike the base's (id, name, unit);
    /// with name left at "" the Name becomes the id.
    /// </summary>
    public RCResourceResultDouble(string id, double value, string unit = "", string name = "") : base(id, name, unit) { this.Value = value; }

    #region IRCKeyValueDouble Members

    public double Value { get; set; }

    #endregion
  }

  public class RCResourceResultInt : RCKeyIdentification, IRCKeyValueInt
  {
    public RCResourceResultInt(string id, int value, string unit = "", string name = "") : base(id, name, unit) { this.Value = value; }

    #region IRCKeyValueInt Members

    public int Value { get; set; }

    #endregion
  }

  public class RCResourceResultString : RCKeyIdentification, IRCKeyValueString
  {
    public RCResourceResultString(string id, string value, string unit = "", string name = "") : base(id, name, unit) { this.Value = value; }

    #region IRCKeyValueString Members

    public string Value { get; set; }

    #endregion
  }
}
