using Agilent.RapidControl.SequenceInterfaces;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// One reason why a sequence or its resources failed validation.
    /// </summary>
    public class RCSequenceValidationFalureReason : IRCSequenceError
    {
        public RCSequenceValidationFalureReason(string reason)
        {
            Reason = reason;
        }

        public string Reason { get; set; }
    }
}
