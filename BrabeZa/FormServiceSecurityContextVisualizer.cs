/*
 * Window that shows a ServiceSecurityContextProxy in a docked PropertyGrid, or an error message
 * when it is built from a string.
 */
using System.Windows.Forms;

namespace BrabeZa
{
    public class FormServiceSecurityContextVisualizer : FormVisualizer<ServiceSecurityContextProxy>
    {
        private PropertyGrid propg = new PropertyGrid();

        public FormServiceSecurityContextVisualizer()
        {
            propg.Dock = DockStyle.Fill;
            this.Controls.Add(propg);
            this.ClientSize = new System.Drawing.Size(560, 468);
            this.Text = "ServiceSecurityContext Visualizer";
        }

        public FormServiceSecurityContextVisualizer(ServiceSecurityContextProxy item)
            : this()
        {
            SetDataVisualizer(item);
        }

        public FormServiceSecurityContextVisualizer(string errorMessage)
            : this()
        {
            SetError(errorMessage);
        }

        public override void SetDataVisualizer(ServiceSecurityContextProxy item)
        {
            base.SetDataVisualizer(item);
            // Assigning the proxy makes the grid list its public properties, showing each
            // Description attribute's text for the selected property.
            propg.SelectedObject = item;
        }
    }
}
