// Stand-in for the Visual Studio debugger host: opens a visualizer's dialog.
using System.Windows.Forms;

namespace Microsoft.VisualStudio.DebuggerVisualizers
{
    public interface IDialogVisualizerService
    {
        DialogResult ShowDialog(Form form);
    }
}
