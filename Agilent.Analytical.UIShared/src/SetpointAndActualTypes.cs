using System;

namespace Agilent.Analytical.UIShared
{
    /// <summary>a control that a <see cref="QuantityProvider"/> can be given to (SetpointAndActual)</summary>
    public interface IQuantityProvidee { }

    /// <summary>a setpoint-and-actual control</summary>
    public interface ISetpointAndActual { }

    /// <summary>where SetpointAndActual puts its setpoint label</summary>
    public enum SetpointLabelLocation { Left, Top }

    public delegate void SetpointLabelLocationChangedEvent(object sender, EventArgs e);
    public delegate void ShowHeadersChangedEvent(object sender, EventArgs e);
    public delegate void SetpointOnOffEvent(object sender, EventArgs e);
    public delegate void ActualOnOffEvent(object sender, EventArgs e);
}
