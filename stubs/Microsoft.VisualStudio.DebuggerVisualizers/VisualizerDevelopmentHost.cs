// Stand-in for the Visual Studio debugger host: runs both halves of a visualizer in one process.
using System;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.DebuggerVisualizers
{
    public class VisualizerDevelopmentHost
    {
        readonly object objectToVisualize;
        readonly Type visualizer;
        readonly Type visualizerObjectSource;

        public VisualizerDevelopmentHost(object objectToVisualize, Type visualizer)
            : this(objectToVisualize, visualizer, typeof(VisualizerObjectSource))
        {
        }

        public VisualizerDevelopmentHost(object objectToVisualize, Type visualizer, Type visualizerObjectSource)
        {
            this.objectToVisualize = objectToVisualize;
            this.visualizer = visualizer;
            this.visualizerObjectSource = visualizerObjectSource;
        }

        public void ShowVisualizer()
        {
            MemoryStream buffer = new MemoryStream();
            ((VisualizerObjectSource)Activator.CreateInstance(visualizerObjectSource)).GetData(objectToVisualize, buffer);
            byte[] data = buffer.ToArray();
            ((DialogDebuggerVisualizer)Activator.CreateInstance(visualizer)).ShowFromHost(new DialogService(), new ObjectProvider(data));
        }

        class ObjectProvider : IVisualizerObjectProvider
        {
            readonly byte[] data;

            public ObjectProvider(byte[] data)
            {
                this.data = data;
            }

            public Stream GetData()
            {
                return new MemoryStream(data, false);
            }
        }

        class DialogService : IDialogVisualizerService
        {
            public DialogResult ShowDialog(Form form)
            {
                return form.ShowDialog();
            }
        }
    }
}
