using System;

namespace Agilent.Analytical.GC7890.Driver
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.ServiceModel.MessageContract(IsWrapped = false)]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public partial class OnEvent
    {
        private const long TICKSperSECOND = 10000000;

        [System.ServiceModel.MessageBodyMember(Namespace = "http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/", Order = 0)]
        public WS7890.Client.EventSimpleNotification EventSimpleNotification;

        private readonly DateTime baseTimeUtc = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public OnEvent()
        {
        }

        public OnEvent(WS7890.Client.EventSimpleNotification EventSimpleNotification)
        {
            this.EventSimpleNotification = EventSimpleNotification;
        }
    }
}
