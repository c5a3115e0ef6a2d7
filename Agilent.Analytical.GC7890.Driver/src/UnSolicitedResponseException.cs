using System;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Thrown by a receiver of request responses when it gets a response it did not ask for.
    /// </summary>
    public class UnSolicitedResponseException : Exception
    {
    }
}
