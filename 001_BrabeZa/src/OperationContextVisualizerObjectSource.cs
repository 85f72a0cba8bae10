/*
 * Debuggee-side object source pairing OperationContext with OperationContextProxy, adding nothing
 * to the generic base class.
 */
using Microsoft.VisualStudio.DebuggerVisualizers;
using System.ServiceModel;

namespace BrabeZa
{
    public class OperationContextVisualizerObjectSource : VisualizerObjectSource<OperationContextProxy, OperationContext>
    {
    }
}
