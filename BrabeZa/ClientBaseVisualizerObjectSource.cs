/*
 * Runs in the debugged process: GetData wraps a ClientBase<T> in a serializable ClientBaseProxy<T>
 * and writes it to the stream that Show later reads back. ChannelDispatcherVisualizerObjectSource
 * adds no members to its generic base.
 */
using Microsoft.VisualStudio.DebuggerVisualizers;
using System.IO;
using System.ServiceModel;

namespace BrabeZa
{
    class ClientBaseVisualizerObjectSource<T> : VisualizerObjectSource where T : class
    {
        ClientBase<T> cb;
        public override void GetData(object target, System.IO.Stream outgoingData)
        {

            cb = target as ClientBase<T>;
            if (cb == null)
                return;

            ClientBaseProxy<T> proxy = new ClientBaseProxy<T>(cb);
            Serialize(outgoingData, proxy);
        }
    }

    public class ChannelDispatcherVisualizerObjectSource : VisualizerObjectSource<ChannelDispatchersCollectionProxy, System.ServiceModel.Dispatcher.ChannelDispatcherCollection>
    {

    }
}
