namespace Agilent.Analytical.GC7890.Driver
{
    using Agilent.Analytical.WS7890.Client;
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    /// OnEvent wrapper channel
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace="http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/", ConfigurationName="GCEvent")]
    public interface IGCEvent
    {
        [ServiceKnownType(typeof(Agilent.Analytical.WS7890.Client.DeviceControl))]
        [ServiceKnownType(typeof(Agilent.Analytical.WS7890.Client.InletStatus))]
        [ServiceKnownType(typeof(Agilent.Analytical.WS7890.Client.DeviceInfo))]
        [ServiceKnownType(typeof(Agilent.Analytical.WS7890.Client.LeaseTerms))]
        [ServiceKnownType(typeof(Agilent.Analytical.WS7890.Client.KeyPressedEvent))]
        [ServiceKnownType(typeof(Agilent.Analytical.WS7890.Client.ReadinessControl))]
        [ServiceKnownType(typeof(Agilent.Analytical.WS7890.Client.ThresholdCrossedEventInfoArgs))]
        [XmlSerializerFormat()]
        [OperationContract(Action="urn:#OnEvent", IsOneWay=true)]
        void OnEvent(OnEvent request);
    }
}
