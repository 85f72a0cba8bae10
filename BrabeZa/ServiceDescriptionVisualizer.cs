/*
 * Debugger dialog visualizer that deserializes the provider's data into a ServiceDescriptionProxy
 * and shows it in a FormServiceDescriptionVisualizer. On any exception it shows the same form with
 * an error text instead.
 */
using System;
using System.Diagnostics;
using System.ServiceModel.Description;
using Microsoft.VisualStudio.DebuggerVisualizers;

namespace BrabeZa
{
    public class ServiceDescriptionVisualizer : DialogDebuggerVisualizer
    {
        ServiceDescription sd;

        protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
        {
            ServiceDescriptionProxy sdp;
            FormServiceDescriptionVisualizer visualizer;

            try
            {
                // The as-cast gives null if the payload is not a ServiceDescriptionProxy.
                sdp = VisualizerObjectSource.Deserialize(objectProvider.GetData()) as ServiceDescriptionProxy;
                visualizer = new FormServiceDescriptionVisualizer(sdp);
                visualizer.ShowDialog();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                // The dialog shows only the stack trace after "Error: ". The exception message
                // goes to debug output.
                visualizer = new FormServiceDescriptionVisualizer("Error: " + ex.StackTrace);
                visualizer.ShowDialog();
            }
        }
    }
}
