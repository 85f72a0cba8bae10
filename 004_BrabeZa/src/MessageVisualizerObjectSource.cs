/*
 * Debuggee-side half of the visualizer. GetData casts the inspected object to the source type,
 * builds a fresh proxy, hands it the object through SetData and serializes the proxy into the
 * stream the debugger reads. MessageVisualizerObjectSource fixes the pair to MessageProxy and
 * Message.
 */
using System.IO;
using Microsoft.VisualStudio.DebuggerVisualizers;
using System.ServiceModel.Channels;

namespace BrabeZa
{/// <summary>
    /// Debugger side object source that gets the data and applied the serializer
    /// </summary>
    public class VisualizerObjectSource<TProxy, TSource> : VisualizerObjectSource
        where TProxy: class, IDataProxy<TSource>, new()
        where TSource : class
    {
        TSource source;
        
        public override void GetData(object target, Stream outgoingData)
        {
            source = target as TSource;
            // A null or mismatched target leaves the stream unwritten.
            if (source == null)
               
                return;

           TProxy proxy = new TProxy();
           proxy.SetData(source);
           VisualizerObjectSource.Serialize(outgoingData, proxy);
        }
    }


	public class MessageVisualizerObjectSource :
        VisualizerObjectSource<MessageProxy, Message>
	{
	}
}
