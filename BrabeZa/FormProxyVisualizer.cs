using System.Windows.Forms;
using System.ServiceModel.Description;
using Microsoft.VisualStudio.DebuggerVisualizers;

namespace BrabeZa
{
    /// <summary>
    /// Dialog around a ServiceEndpointProxy. It hosts the same control as the service description
    /// dialog and shows it through SetServiceEndpoint.
    /// </summary>
    public class FormProxyVisualizer : Form
   {
        ServiceEndpointProxy  se;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        
        private System.ComponentModel.IContainer components = null;
        private UCServiceDescriptionVisualizer uc;

        public FormProxyVisualizer()
        {
            InitializeComponent();
        }

        public FormProxyVisualizer(ServiceEndpointProxy se)
            : this()
        {
            // A null proxy leaves the control empty instead of throwing, so the dialog still
            // opens.
            if (se == null)
                return;

            this.se = se;
            // uc exists only because this() has already run InitializeComponent.
            this.uc.SetServiceEndpoint(se);

        }

        /// <summary>
        /// Error path: the modal message box shows first, then the empty form once the caller opens
        /// it.
        /// </summary>
        public FormProxyVisualizer(string errorMessage)
            : this()
        {
            MessageBox.Show(errorMessage);


        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
