/*
 * Declares no members; all behavior comes from the generic VisualizerObjectSource base.
 */
using System.Runtime.CompilerServices;
using System.ServiceModel;

namespace BrabeZa
{
    public class ServiceSecurityContextVisualizerObjectSource : VisualizerObjectSource<ServiceSecurityContextProxy, ServiceSecurityContext>
    {
    }
}
