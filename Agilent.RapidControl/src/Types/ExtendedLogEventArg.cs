using System;
using System.Runtime.InteropServices;


namespace Agilent.RapidControl.Types
{
    /// <summary>
    ///  Extended log event argument definition
    /// </summary>
    [Guid("A3386F8B-4482-4722-B4F2-9616660F0C21"), ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExtendedLogEventArg : EventArgs
    {
        #region enum declarations

        /// <summary>
        /// LogCategory describes the log event category details on log information being signalled from Rapid Control component.
        /// This information is used to convert the available details of the Rapid Control component into understandable information that helps users to find the root cause
        /// and to meet user acceptance and data audit trail guidelines.
        /// </summary>
        public enum LogCategory
        {
            /// <summary>
            /// Rapid Control component logged information relates to an error condition. The Rapid Control software will present corresponding information to the user depending on the severity of the error.
            /// </summary>
            Error = 0,
            /// <summary>
            /// Rapid Control component logged information relates to a warning. The Rapid Control software will present corresponding information to the user depending on the severity of the error.
            /// </summary>            
            Warning = 1,
            /// <summary>
            /// Rapid Control component logged information relates to an informational message. Data audit trail information needs to be written based user configuration.
            /// </summary>
            Information = 2,
            /// <summary>
            /// Rapid Control component is interrupting acquisition and is waiting for user acknowledgement (OK button on recoverable error forms). This category also covers execution of interactive steps (e.g. presenting messages and waiting for acknowledgment).
            /// </summary>
            InteractionInformation = 3,

        };
        
        /// <summary>
        /// Action to be taken in regard of logging information objects. The defined actions as referring to processing of the sequence do not refer to a programmatic exit of the sequence.
        /// </summary>
        public enum Action
        {
            /// <summary>
            /// This action type means that the logging object does not contain any action.
            /// </summary>
            None = 0,
            /// <summary>
            ///  Abort the current run only, continue sequence with next run or finish sequence in case it's the last run.
            /// </summary>
            AbortRun = 1,
            /// <summary>
            ///  Abort the current run and the sequence immediately.
            /// </summary>
            AbortSequence = 2,
            /// <summary>
            ///  If in batch mode: Terminate batch run; if in single run mode: pause sequence execution.
            /// </summary>
            PauseSequenceExecution = 3,

        };
        #endregion

        #region properties
        
        /// <summary>
        /// Message text : Localized text that describes this logging event
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Message text : English text that describes this logging event
        /// </summary>
        public string MessageEN { get; set; }

        /// <summary>
        /// Log event category
        /// </summary>
        public LogCategory Category { get; set; }
       
        /// <summary>
        /// Recommended action associated with this event
        /// </summary>
        public Action Reaction { get; set; }

        /// <summary>
        /// Stores the sequence line where the recoverable error was raised
        /// </summary>
        public int SequenceLine { get; set; }

        /// <summary>
        /// Specifies wether we have a valid sequence line
        /// </summary>
        public bool SequenceLineSpecified { get; set; }

        /// <summary>
        /// A instance of the RecoverableErrorInformation class if the class is a recoverable error message
        /// </summary>
        public RecoverableErrorInformation RecoverableErrorInformation { get; set; }

        #endregion
    }

    /// <summary>
    /// Information about a recoverable error
    /// </summary>
	[Guid("F12FCBB4-A6BA-47d5-86E6-15804CFA7186"), ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public class RecoverableErrorInformation
    {
        /// <summary>
        /// A unique string identifying the error and it's context, e.g. "FCH075:INJECTOR:NO_NEEDLE:ONSTART"
        ///  Format: "XXX000:Device:ErrorType:Context" (:)
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Information about how to present the error and reaction to the user
        /// </summary>
        public ErrorInteractionInformation ErrorInteractionInformation { get; set; }
    }

    /// <summary>
    /// Information about how to present the recoverable error and reaction to the user
    /// </summary>
	[Guid("E70EC563-6A5F-477b-B8A1-541D0FEFC96D"), ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ErrorInteractionInformation
    {
        /// <summary>
        /// A message to the user
        /// </summary>
        public string UserMessage { get; set; }

        /// <summary>
        /// Reaction options provided to the user in a dialog
        /// </summary>
        public InteractiveErrorReaction[] UserOptions { get; set; }
    }
}
