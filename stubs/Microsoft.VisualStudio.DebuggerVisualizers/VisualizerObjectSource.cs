// Stand-in for the Visual Studio debugger host: the debuggee side that serializes the target.
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Microsoft.VisualStudio.DebuggerVisualizers
{
    public class VisualizerObjectSource
    {
        public virtual void GetData(object target, Stream outgoingData)
        {
            Serialize(outgoingData, target);
        }

        public static void Serialize(Stream outgoingData, object data)
        {
            new BinaryFormatter().Serialize(outgoingData, data);
        }

        public static object Deserialize(Stream serializationStream)
        {
            return new BinaryFormatter().Deserialize(serializationStream);
        }
    }
}
