/*
 * Event argument classes that carry a snapshot of a device's runtime progress: runtime state,
 * time-to-complete mode, remaining time, elapsed time and device name. The base class sets all
 * five in its constructor, and private setters keep them unchanged afterwards. The two derived
 * classes pass the same five values through.
 */
using System;

namespace Agilent.RapidControl.UI.PlugInProviderInterfaces
{
    public class RuntimeChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Values are stored exactly as given, with no checks, so a null deviceName stays null.
        /// </summary>
        public RuntimeChangedEventArgs(RuntimeStateEnum runtimeState, TimeToCompleteModeEnum timeToCompleteMode, double timeToComplete, double elapsedTime, string deviceName)
        {
            RuntimeState = runtimeState;
            TimeToCompleteMode = timeToCompleteMode;
            TimeToComplete = timeToComplete;
            ElapsedTime = elapsedTime;
            DeviceName = deviceName;
        }

        public RuntimeStateEnum RuntimeState { get;  private set; }
        public TimeToCompleteModeEnum TimeToCompleteMode { get; private set; }
        public double TimeToComplete { get; private set; }
        public double ElapsedTime { get; private set; }
        public string DeviceName { get; private set; }
    }
    /// <summary>
    /// Text and Description are not constructor parameters. They stay null until set after
    /// construction.
    /// </summary>
    public class ActionChangedEventArgs : RuntimeChangedEventArgs
    {
        public ActionChangedEventArgs(RuntimeStateEnum runtimeState, TimeToCompleteModeEnum timeToCompleteMode,
                                      double timeToComplete, double elapsedTime, string deviceName) :
            base(runtimeState, timeToCompleteMode, timeToComplete, elapsedTime, deviceName)
        {

        }

        public string Text { get; set; }
        public string Description { get; set; }

    }

    /// <summary>
    /// Adds no members. The type alone separates post-time updates from other runtime events.
    /// </summary>
    public class PosttimeChangedEventArgs : RuntimeChangedEventArgs
    {
        public PosttimeChangedEventArgs(RuntimeStateEnum runtimeState, TimeToCompleteModeEnum timeToCompleteMode,
                                        double timeToComplete, double elapsedTime, string deviceName) :
            base(runtimeState, timeToCompleteMode, timeToComplete, elapsedTime, deviceName)
        {

        }
    }

}
