/*
 * Debugger dialog visualizer that deserializes the data from the object provider into a
 * ChannelDispatchersCollectionProxy and shows it in a FormChannelDispatcherVisualizer. If any step
 * throws, it shows the same form built from the error text instead.
 */
using Microsoft.VisualStudio.DebuggerVisualizers;
using System;
using System.Diagnostics;
using System.ServiceModel.Dispatcher;

namespace BrabeZa
{
    public class ChannelDispatcherVisualizer : DialogDebuggerVisualizer
    {
        ChannelDispatchersCollectionProxy channelDispatchers;

        protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
        {
            FormChannelDispatcherVisualizer visualizer;

            try
            {
                // The as-cast gives null if the payload is some other type. That null is then
                // handed to the form.
                channelDispatchers = VisualizerObjectSource.Deserialize(objectProvider.GetData()) as ChannelDispatchersCollectionProxy;
                visualizer = new FormChannelDispatcherVisualizer(channelDispatchers);
                visualizer.ShowDialog();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                // Includes both the message and the stack trace so the failure is readable inside
                // the dialog.
                visualizer = new FormChannelDispatcherVisualizer("Error: " + ex.Message + "\n\n\n" + ex.StackTrace);
                visualizer.ShowDialog();
            }
        }
    }
}
