/*
 * Ties the generic visualizer object source to OperationContextProxy and OperationContext, adding
 * no members.
 */
using System.ServiceModel;

namespace BrabeZa
{
    public class OperationContextVisualizerObjectSource : VisualizerObjectSource<OperationContextProxy, OperationContext>
    {
    }
}
