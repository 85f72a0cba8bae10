/*
 * A form that fills its client area with a UCServiceDescriptionVisualizer and passes it a
 * ServiceEndpointProxy to display, or shows an error message instead. Every constructor chains to
 * the parameterless one, so the control exists before either of the others uses it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrabeZa
{
    public class FormProxyVisualizer : Form
    {
        private IContainer components = null;
        private ServiceEndpointProxy se;
        private UCServiceDescriptionVisualizer uc;
        public FormProxyVisualizer()
        {
            InitializeComponent();
        }

        public FormProxyVisualizer(ServiceEndpointProxy se)
            : this()
        {
            // A null proxy leaves the control empty instead of throwing.
            if (se == null) { return; } 
            this.se = se;
            uc.SetServiceEndpoint(se);
        }
        public FormProxyVisualizer(string errorMessage)
            : this()
        {
            MessageBox.Show(errorMessage);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.uc = new UCServiceDescriptionVisualizer();
            this.SuspendLayout();
            // 
            // uc
            // 
            this.uc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc.Location = new System.Drawing.Point(0, 0);
            this.uc.Name = "uc";
            this.uc.Size = new System.Drawing.Size(635, 562);
            this.uc.TabIndex = 0;
            // 
            // FormProxyVisualizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 562);
            this.Controls.Add(this.uc);
            this.Name = "FormProxyVisualizer";
            this.Text = "ServiceEndpoint Visualizer";
            this.ResumeLayout(false);

        }
    }
}
