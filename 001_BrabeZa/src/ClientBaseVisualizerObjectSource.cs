/*
 * Wraps a debugged ClientBase<T> in a ClientBaseProxy<T> and serializes that proxy to the outgoing
 * stream. Any other target writes nothing.
 */
using System.IO;
using System.ServiceModel;
using Microsoft.VisualStudio.DebuggerVisualizers;

namespace BrabeZa
{
    class ClientBaseVisualizerObjectSource<T> : VisualizerObjectSource where T : class
    {
        ClientBase<T> cb;

        public override void GetData(object target, Stream outgoingData)
        {
            cb = target as ClientBase<T>;
            if (cb == null)
                return;

            var proxy = new ClientBaseProxy<T>(cb);
            Serialize(outgoingData, proxy);
        }
    }
}
