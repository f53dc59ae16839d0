// STAND-IN: the part of the ActiveX host that Mono's AxHost lacks. On Windows the host creates
// the control, hands it to AttachInterfaces and connects the event sink in CreateSink; Mono's
// AxHost never calls either. At EndInit this piece creates the device stand-in (ActXIMFStandIn),
// sets ocx and connects AxActXIMFEventMulticaster as its sink.
using System.ComponentModel;

namespace AxActXIMFLib
{
    public partial class AxActXIMF : ISupportInitialize
    {
        void ISupportInitialize.BeginInit()
        {
            base.BeginInit();
        }

        void ISupportInitialize.EndInit()
        {
            base.EndInit();
            eventMulticaster = new AxActXIMFEventMulticaster(this);
            ocx = new ActXIMFStandIn { Sink = eventMulticaster };
        }
    }
}
