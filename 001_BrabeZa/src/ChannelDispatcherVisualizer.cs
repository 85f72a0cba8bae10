/*
 * Runs on the debugger side: deserializes the data sent from the debugged process into a
 * ChannelDispatchersCollectionProxy and shows it in a modal form; any exception instead opens the
 * same form with the error text.
 */
using System;
using System.Diagnostics;
using Microsoft.VisualStudio.DebuggerVisualizers;

namespace BrabeZa
{
    /// <summary>Visualizer for <see cref="System.ServiceModel.Dispatcher.ChannelDispatcher"/>.</summary>
    public class ChannelDispatcherVisualizer : DialogDebuggerVisualizer
    {
        ChannelDispatchersCollectionProxy sd;

        protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
        {
            FormChannelDispatcherVisualizer fdv;
            try
            {
                // If the deserialized object is some other type, the as cast yields null instead
                // of throwing, and that null is passed to the form.
                sd = VisualizerObjectSource.Deserialize(objectProvider.GetData()) as ChannelDispatchersCollectionProxy;
                fdv = new FormChannelDispatcherVisualizer(sd);                
                fdv.ShowDialog();
            }
            catch (System.Exception exc)
            {
                Debug.WriteLine(exc.Message);
                fdv = new FormChannelDispatcherVisualizer("Error: " + exc.Message + "\n\n\n" + exc.StackTrace);
                fdv.ShowDialog();
            }
        }
    }
}
