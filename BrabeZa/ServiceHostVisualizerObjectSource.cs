/*
 * Specializes the generic object source with ServiceHostProxy and ServiceHostBase as its type
 * arguments.
 */
using System.ServiceModel;

namespace BrabeZa
{
    public class ServiceHostVisualizerObjectSource :
        VisualizerObjectSource<ServiceHostProxy, ServiceHostBase>
    {

    }
}
