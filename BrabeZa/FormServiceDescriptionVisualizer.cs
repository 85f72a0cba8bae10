/*
 * Hosts a UCServiceDescriptionVisualizer that fills the whole form and passes it a
 * ServiceDescriptionProxy to display; a second constructor reports an error text instead.
 */
using System.Windows.Forms;
using Microsoft.VisualStudio.DebuggerVisualizers;
using System.ServiceModel.Description;

namespace BrabeZa
{
    public class FormServiceDescriptionVisualizer : Form
    {
        ServiceDescriptionProxy sd;
        private UCServiceDescriptionVisualizer ucServiceDescriptionVisualizer1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormServiceDescriptionVisualizer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The chained this() runs InitializeComponent first, which creates the control, so
        /// SetServiceDescription never meets a null field; the proxy itself is passed on without a
        /// null test.
        /// </summary>
        public FormServiceDescriptionVisualizer(ServiceDescriptionProxy  sd)
            : this()
        {
            this.sd = sd;
            this.ucServiceDescriptionVisualizer1.SetServiceDescription(sd);

        }

        public FormServiceDescriptionVisualizer(string errorMessage)
            : this()
        {
            // The box is modal and opens while the form is still being built, so the caller's
            // ShowDialog runs only after it closes, leaving the control empty.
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
            this.ucServiceDescriptionVisualizer1 = new UCServiceDescriptionVisualizer();
            this.SuspendLayout();
            // 
            // ucServiceDescriptionVisualizer1
            // 
            this.ucServiceDescriptionVisualizer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucServiceDescriptionVisualizer1.Location = new System.Drawing.Point(0, 0);
            this.ucServiceDescriptionVisualizer1.Name = "ucServiceDescriptionVisualizer1";
            this.ucServiceDescriptionVisualizer1.Size = new System.Drawing.Size(635, 562);
            this.ucServiceDescriptionVisualizer1.TabIndex = 0;
            // 
            // FormServiceDescriptionVisualizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 562);
            this.Controls.Add(this.ucServiceDescriptionVisualizer1);
            this.Name = "FormServiceDescriptionVisualizer";
            this.Text = "ServiceDescription Visualizer";
            this.ResumeLayout(false);

        }
    }
}
