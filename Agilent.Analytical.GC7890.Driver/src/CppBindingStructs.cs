/*
 * Holds a status category enum and three delegate types for new signal data, raw data messages and
 * driver requests.
 */
namespace Agilent.Analytical.GC7890.Driver
{
    using Agilent.Analytical.WS7890.Client;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    /// <summary>
    /// Values run without gaps from Undefined = 0 to HydrogenSensor = 21.
    /// </summary>
    public enum StatusId : int
    {
        Undefined,
        GCInformation,
        RunInformation,
        ALS,
        FrontInlet,
        BackInlet,
        Oven,
        FrontDetector,
        BackDetector,
        AuxDetector1,
        AuxDetector2,
        ThermalAux,
        PressureAux,
        PCM,
        QQQ,
        Columns,
        Valves,
        EasySamplePrepProgram,
        EasySamplePrepResources,
        LTM,
        MiniSampleStation,
        HydrogenSensor
    }

    /// <summary>
    /// Events
    /// </summary>
    public delegate void NewDataArrivalHandler(int nSignalHandle, double[] data);

    /// <summary>
    /// Same signal-handle parameter as NewDataArrivalHandler, but the payload is raw bytes rather
    /// than doubles.
    /// </summary>
    public delegate void NewDataMessageHandler(int nSignalHandle, byte[] bytes);

    public delegate void DriverRequest(string request);
}
