using System.ServiceModel.Channels;

namespace BrabeZa
{
    /// <summary>
    /// The VisualizerObjectSource for Bindings
    /// </summary>
    public class BindingVisualizerObjectSource : VisualizerObjectSource<BindingProxy, Binding>
    {
        /// <summary>
        /// default ctor
        /// </summary>
        public BindingVisualizerObjectSource()
            : base()
        {
        }
    }
}
