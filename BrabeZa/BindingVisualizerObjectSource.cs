/*
 * Ties the generic visualizer object source to BindingProxy and Binding, adding no members.
 */
using System.ServiceModel.Channels;

namespace BrabeZa
{
    public class BindingVisualizerObjectSource : VisualizerObjectSource<BindingProxy, Binding>
    {
    }
}
