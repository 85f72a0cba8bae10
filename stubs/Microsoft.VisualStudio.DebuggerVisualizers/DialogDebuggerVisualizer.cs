// Stand-in for the Visual Studio debugger host: the base class of a visualizer's debugger side.
namespace Microsoft.VisualStudio.DebuggerVisualizers
{
    public abstract class DialogDebuggerVisualizer
    {
        protected abstract void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider);

        internal void ShowFromHost(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
        {
            Show(windowService, objectProvider);
        }
    }
}
