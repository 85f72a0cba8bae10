/*
 * Debugger visualizer for a WCF ServiceHostBase, with an object source declared on
 * ServiceHostProxy and ServiceHostBase. Show opens a modal form built from the object provider; if
 * building or showing it throws, the same form type opens instead with the exception text.
 */
using Microsoft.VisualStudio.DebuggerVisualizers;
using System;
using System.Diagnostics;
using System.ServiceModel;

namespace BrabeZa
{
    public class ServiceHostVisualizerObjectSource : VisualizerObjectSource<ServiceHostProxy ,ServiceHostBase>
    {
    }

    public class ServiceHostVisualizer : DialogDebuggerVisualizer
    {
        ServiceHostProxy host;
        protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
        {
            FormServiceHostVisualizer form;
            try
            {
                form = new FormServiceHostVisualizer(objectProvider);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                // The fallback form takes a string rather than a provider, so the message and
                // stack trace, split by blank lines, replace the host view.
                form = new FormServiceHostVisualizer("Error: " + ex.Message + "\n\n\n" + ex.StackTrace);
                form.ShowDialog();
            }
        }
    }
}
