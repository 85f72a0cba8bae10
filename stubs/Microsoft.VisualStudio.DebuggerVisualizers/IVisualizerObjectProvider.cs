// Stand-in for the Visual Studio debugger host: hands the debuggee's data to a visualizer.
using System.IO;

namespace Microsoft.VisualStudio.DebuggerVisualizers
{
    public interface IVisualizerObjectProvider
    {
        Stream GetData();
    }
}
