/*
 * Debugger-side half of a client proxy visualizer. ClientBaseVisualizer<T>.Show deserializes the
 * ClientBaseProxy<T> sent from the debugged process and opens FormClientBaseVisualizer<T>, whose
 * docked UCServiceDescriptionVisualizer displays the proxy's Endpoint. Any failure is turned into
 * a second instance of the same form built from an error text.
 */
using System;
using System.ServiceModel;
using System.Windows.Forms;
using Microsoft.VisualStudio.DebuggerVisualizers;

namespace BrabeZa
{
    public class FormClientBaseVisualizer<T> : Form where T : class
    {
        ClientBaseProxy<T> cb;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UCServiceDescriptionVisualizer uc;

        public FormClientBaseVisualizer()
        {
            InitializeComponent();
        }

        public FormClientBaseVisualizer(ClientBaseProxy<T> cb)
            : this()
        {
            // A null proxy, as from a failed cast in Show, leaves the control empty instead of
            // throwing.
            if (cb == null)
                return;

            this.cb = cb;
            this.uc.SetServiceEndpoint(cb.Endpoint);

        }

        public FormClientBaseVisualizer(string errorMessage)
            : this()
        {
            // The message box appears during construction, before the caller's ShowDialog, so the
            // user closes it first and then sees the form with an empty control.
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
    public class ClientBaseVisualizer<T>:DialogDebuggerVisualizer where T : class
    {
        protected override void Show(
        IDialogVisualizerService windowService,
        IVisualizerObjectProvider objectProvider)
        {
            try
            {
                // The as cast yields null when the stream holds some other type, and the form then
                // opens without content; exceptions from GetData or Deserialize go to the catch
                // instead.
                ClientBaseProxy<T> cb = VisualizerObjectSource.Deserialize(objectProvider.GetData()) as ClientBaseProxy<T>;
                using (FormClientBaseVisualizer<T> vform = new FormClientBaseVisualizer<T>(cb))
                    vform.ShowDialog();

            }
            catch (Exception ex)
            {
                string errorMessage = string.Format("Error:\n {0}\n StackTrace:\n {1}", ex.Message, ex.StackTrace);

                using (FormClientBaseVisualizer<T> vform = new FormClientBaseVisualizer<T>(errorMessage))
                    vform.ShowDialog();
            }

        }
    }

   
    
}
