/*
 * Runs on the debugger side: it reads the serialized stream from the object provider, deserializes
 * it as a ServiceDescriptionProxy and opens a modal form on it. If anything on that path throws,
 * the message goes to debug output and a form is shown with the exception's stack trace instead.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.ServiceModel.Description;
using Microsoft.VisualStudio.DebuggerVisualizers;

namespace BrabeZa
{
    public class ServiceDescriptionVisualizer : DialogDebuggerVisualizer
    {
        private ServiceDescription sd;

        protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
        {
            try
            {
                ServiceDescriptionProxy item = VisualizerObjectSource.Deserialize(objectProvider.GetData()) as ServiceDescriptionProxy;

                FormServiceDescriptionVisualizer form = new FormServiceDescriptionVisualizer(item);

                form.ShowDialog();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);

                FormServiceDescriptionVisualizer form = new FormServiceDescriptionVisualizer("Error: " + ex.StackTrace);

                form.ShowDialog();
            }
        }
    }
}
