using System.ServiceModel.Dispatcher;

namespace BrabeZa
{
	/// <summary>
	/// This takes the target object and returns a downstream
	/// data structure to be serialized back to the visualizer
	/// for display.
	/// </summary>
	public class ClientRuntimeVisualizerObjectSource : VisualizerObjectSource<ClientRuntimeProxy, ClientRuntime>
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ClientRuntimeVisualizerObjectSource() : base()
		{
		}
	}
}
