// Stand-in for an ActiveX control's event source: its connection point container and the one
// connection point for its source interface, firing events by DispId as the control does through
// IDispatch. There is no COM on this machine, so the tests and the example hand this to the
// event providers as the control.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Stubs
{
    public sealed class ControlEventSource : IConnectionPointContainer, IConnectionPoint
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private readonly Type sourceInterface;
        private readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
        private int lastCookie;

        public ControlEventSource(Type sourceInterface)
        {
            this.sourceInterface = sourceInterface;
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != sourceInterface.GUID)
                throw new COMException("The control has no connection point for " + riid, CONNECT_E_NOCONNECTION);
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            sinks.Remove(dwCookie);
        }

        /// <summary>
        /// Calls the source interface's method with this DispId on every advised sink, and returns
        /// the arguments as the sinks left them.
        /// </summary>
        public object[] Fire(int dispId, params object[] args)
        {
            MethodInfo method = sourceInterface.GetMethods().Single(m => m.GetCustomAttribute<DispIdAttribute>().Value == dispId);
            foreach (object sink in sinks.Values.ToList())
                method.Invoke(sink, args);
            return args;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
        public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
    }
}
