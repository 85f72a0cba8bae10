/*
 * A window that fills itself with one docked visualizer control. One constructor hands a proxy on
 * to that control, and another only shows an error message, so the window can open with nothing to
 * display.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
 
namespace BrabeZa
{
    public class FormChannelDispatcherVisualizer : Form
    {
        private UCChannelDispatcherVisualizer ucChannelDispatcherVisualizer1;
        /// <summary>
        /// Set only by the proxy constructor; the other two constructors leave it null.
        /// </summary>
        private ChannelDispatchersCollectionProxy cdcp;

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and only the
            // base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucChannelDispatcherVisualizer1 = new BrabeZa.UCChannelDispatcherVisualizer();
            this.SuspendLayout();
            // 
            // ucChannelDispatcherVisualizer1
            // 
            this.ucChannelDispatcherVisualizer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucChannelDispatcherVisualizer1.Location = new System.Drawing.Point(0, 0);
            this.ucChannelDispatcherVisualizer1.Name = "ucChannelDispatcherVisualizer1";
            this.ucChannelDispatcherVisualizer1.Size = new System.Drawing.Size(657, 496);
            this.ucChannelDispatcherVisualizer1.TabIndex = 0;
            // 
            // FormChannelDispatcherVisualizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(657, 496);
            this.Controls.Add(this.ucChannelDispatcherVisualizer1);
            this.Name = "FormChannelDispatcherVisualizer";
            this.Text = "ChannelDispatcher Visualizer";
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        public FormChannelDispatcherVisualizer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This chains to the parameterless constructor, so the control exists before the proxy is
        /// handed to it.
        /// </summary>
        public FormChannelDispatcherVisualizer(ChannelDispatchersCollectionProxy cdcp) : this()
        {
            this.cdcp = cdcp;            
            this.ucChannelDispatcherVisualizer1.SetChannelDispatchersCollectionProxy(cdcp);         
        }

        /// <summary>
        /// The message box is modal and appears during construction, before the form itself is
        /// shown.
        /// </summary>
        public FormChannelDispatcherVisualizer(string errorMessage) : this()
        {
            // No proxy is passed to the control on this path.
            MessageBox.Show(errorMessage);
        }

    }
}
