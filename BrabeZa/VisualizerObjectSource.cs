/*
 * Debuggee-side sources that turn the inspected object into a serializable proxy and write it to
 * the stream the debugger reads.
 */
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using Microsoft.VisualStudio.DebuggerVisualizers;

namespace BrabeZa
{
    /// <summary>
    /// Writes nothing when the target is not a TSource, for example when it is null. Otherwise it
    /// creates an empty TProxy through its parameterless constructor, fills it with SetData and
    /// serializes it.
    /// </summary>
    public class VisualizerObjectSource<TProxy, TSource> : VisualizerObjectSource where TProxy : class, IDataProxy<TSource>, new() where TSource : class
    {
        private TSource source;

        public override void GetData(object target, Stream outgoingData)
        {
            source = target as TSource;
            if (source == null) return;

            TProxy item = new TProxy();
            item.SetData(source);

            Serialize(outgoingData, item);
        }
    }

    public class ServiceDescriptionVisualizerObjectSource : VisualizerObjectSource<ServiceDescriptionProxy, ServiceDescription>
    {
    }

    public class WebOperationContextVisualizerObjectSource : VisualizerObjectSource
    {
        /// <summary>
        /// Ignores target and snapshots OperationContext.Current, which is bound to the thread the
        /// debuggee is stopped on.
        /// </summary>
        public override void GetData(object target, Stream outgoingData)
        {
            OperationContextProxy item = new OperationContextProxy(OperationContext.Current);

            Serialize(outgoingData, item);
        }
    }
}
