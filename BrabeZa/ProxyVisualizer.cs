/*
 * Reads a serialized ServiceEndpointProxy from the debugger and opens FormProxyVisualizer on it.
 * Any exception instead opens the same form with the error message and stack trace.
 */
using System;
using Microsoft.VisualStudio.DebuggerVisualizers;

namespace BrabeZa
{
    public class ProxyVisualizer : DialogDebuggerVisualizer
    {
        protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
        {
            try
            {
                // The as cast yields null rather than throwing when the data is some other type.
                ServiceEndpointProxy ep = VisualizerObjectSource.Deserialize(objectProvider.GetData()) as ServiceEndpointProxy;
                FormProxyVisualizer vform = new FormProxyVisualizer(ep);
                vform.ShowDialog();
            }
            catch (Exception ex)
            {
                string errorMessage = string.Format("Error:\n {0}\n StackTrace:\n {1}", ex.Message, ex.StackTrace);
                FormProxyVisualizer vform = new FormProxyVisualizer(errorMessage);
                vform.ShowDialog();
            }
        }
    }
}
