using System;

namespace Agilent.RapidControl.Types
{
    /// <summary>
    /// Exception of type RCControlException to be used by all RapidControl components.
    /// Corresponds to asynchronous exceptions and distinguishes between a few different levels
    /// that have different actions within the Logging System.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class RCControlException : System.ApplicationException
    {
        /// <summary>
        /// Sets the HResult to the values of Actions
        /// </summary>
        public enum RCActions
        {
            /// <summary>
            /// Component experienced an unexpected problem. Log entry is created and sequence will be cancelled.
            /// </summary>
            LogAndAbortSequence  = unchecked((int)0x8A001001),
            /// <summary>
            /// Component experienced an unexpected problem. Log entry is created and current run will be cancelled.
            /// </summary>
            LogAndAbortCurrentRunOnly = unchecked((int)0x8A001002),
            /// <summary>
            /// Component experienced an unexpected problem. Log entry is created and sequence will be cancelled after the current run finishes.
            /// </summary>
            LogAndAbortSequenceAfterRunCompletes = unchecked((int)0x8A001003),
            /// <summary>
            /// Component generated a warning message. Log entry is created and execution continues.
            /// </summary>
            LogWarningMessage = unchecked((int)0x8A001004),
            /// <summary>
            /// Component generated an information message. Log entry is created and execution continues.
            /// </summary>
            LogInformationMessage = unchecked((int)0x8A001005),
            /// <summary>
            /// Component wants to create an audit trail entry. Log entry is created and execution continues.
            /// </summary>
            LogDataAuditTrailEntry = unchecked((int)0x8A001006),
            /// <summary>
            /// Component experienced an user (manually) initiated stop of the current action. Log entry is created and current run will be cancelled.
            /// The whole sequence is continued after stopping the current run.
            /// </summary>
            LogAndUserStoppedCurrentRun = unchecked((int)0x8A001007),
        };
        /// <summary>
        /// Constructor of RCControlException
        /// </summary>
        /// <param name="lActionCode">RCAction Code as defined above.</param>
        /// <param name="strErrorMessage">Human readable error message as string e.g. name of exception</param>
        public RCControlException(RCActions lActionCode, string strErrorMessage) : base(strErrorMessage)
        {
            // The action code travels as the HResult, so the logging system can read the required
            // reaction from the exception alone; the values share the 0x8A0010xx range, from
            // 0x8A001001 to 0x8A001007.
            HResult = (int)lActionCode;
        }
        /// <summary>
        /// Constructor of RCControlException
        /// </summary>
        /// <param name="lActionCode">RCAction Code as defined above.</param>
        /// <param name="strErrorMessage">Human readable error message as string e.g. name of exception</param>
        /// <param name="ex">Exception ex occured</param>
        public RCControlException(RCActions lActionCode, string strErrorMessage, Exception ex) : base(strErrorMessage+"\n"+ex.Message, ex)
        {
            // The inner message is appended after a newline, so both texts reach the log; ex must
            // not be null, since ex.Message is read before the base constructor runs.
            HResult = (int)lActionCode;
        }
        /// <summary>
        /// Constructor of RCControlException
        /// </summary>
        /// <param name="lActionCode">RCAction Code as defined above.</param>
        /// <param name="ex">Exception ex occured</param>
        public RCControlException(RCActions lActionCode, Exception ex) : base(ex.Message, ex)
        {
            // The message is taken from ex, so ex must not be null; the original exception stays
            // reachable as InnerException.
            HResult = (int)lActionCode;
        }
    }

    /// <summary>
    /// Will be thrown if a feature has to been implemented in a later version.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class RCNotImplementedException : System.ApplicationException
    {
        /// <summary>
        /// Constructor for RCNotImplementedException
        /// </summary>
        public RCNotImplementedException()
            : base("")
        {
            // This fixed HResult lies outside the 0x8A00xxxx range of the other exceptions, so it
            // cannot be mistaken for an RCActions code.
            HResult = unchecked((int)0x80000001);
        }
    }

    /// <summary>
    /// Fatal exception when processing is canceled due to a unrecoverable error.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class RCFatalException : System.ApplicationException
    {
        /// <summary>
        /// Constructor of RCFatalException
        /// </summary>
        /// <param name="strErrorMessage">Human readable error message as string e.g. name of exception</param>
        public RCFatalException(string strErrorMessage) : base(strErrorMessage)
        {
            // All RCFatalException constructors set the same HResult, 0x8A002001, which sits apart
            // from the 0x8A0010xx action codes, so a handler can tell a fatal error from an action
            // request by HResult alone.
            HResult = unchecked((int)0x8A002001);
        }
        /// <summary>
        /// Constructor of RCFatalException
        /// </summary>
        /// <param name="strErrorMessage">Human readable error message as string e.g. name of exception</param>
        /// <param name="ex">Exception ex occured</param>
        public RCFatalException(string strErrorMessage, Exception ex) : base(strErrorMessage+"\n"+ex.Message, ex)
        {
            // ex must not be null; its message is joined to strErrorMessage with a newline, and ex
            // is kept as InnerException.
            HResult = unchecked((int)0x8A002001);
        }
        /// <summary>
        /// Constructor of RCFatalException
        /// </summary>
        /// <param name="ex">Exception ex occured</param>
        public RCFatalException(Exception ex) : base(ex.Message, ex)
        {
            // The message is copied from ex, so a null ex fails before this line runs.
            HResult = unchecked((int)0x8A002001);
        }
    }
}
