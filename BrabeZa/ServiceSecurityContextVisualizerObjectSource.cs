/*
 * Object source declared on ServiceSecurityContextProxy and WCF ServiceSecurityContext.
 */
using System.ServiceModel;
using Microsoft.VisualStudio.DebuggerVisualizers;

namespace BrabeZa
{
    public class ServiceSecurityContextVisualizerObjectSource : VisualizerObjectSource<ServiceSecurityContextProxy, ServiceSecurityContext>
    {
        
    }
}
