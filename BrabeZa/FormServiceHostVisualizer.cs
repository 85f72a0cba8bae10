/*
 * Window that shows a ServiceHostProxy in a property grid filling the form. One constructor
 * deserializes the proxy from the debugger's object provider; another shows error text instead.
 */
using System.Windows.Forms;
using Microsoft.VisualStudio.DebuggerVisualizers;

namespace BrabeZa
{
    public class FormServiceHostVisualizer : FormVisualizer<ServiceHostProxy>
    {
        private PropertyGrid propg = new PropertyGrid();

        public FormServiceHostVisualizer()
        {
            propg.Dock = DockStyle.Fill;
            this.Controls.Add(propg);
            this.ClientSize = new System.Drawing.Size(560, 468);
            this.Text = "ServiceHost Visualizer";
        }

        public FormServiceHostVisualizer(IVisualizerObjectProvider objectProvider)
            : this()
        {
            // The cast expects the provider's data to deserialize to a ServiceHostProxy. Any other
            // type throws InvalidCastException here.
            SetDataVisualizer((ServiceHostProxy)VisualizerObjectSource.Deserialize(objectProvider.GetData()));
        }

        public FormServiceHostVisualizer(string errorMessage)
            : this()
        {
            SetError(errorMessage);
        }

        public override void SetDataVisualizer(ServiceHostProxy item)
        {
            base.SetDataVisualizer(item);
            propg.SelectedObject = item;
        }
    }
}
