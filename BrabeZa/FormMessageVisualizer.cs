using System;
using System.Windows.Forms;
using System.ServiceModel.Dispatcher;
using Microsoft.VisualStudio.DebuggerVisualizers;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Drawing;

namespace BrabeZa
{
    /// <summary>
    /// the form class that wraps the User Control
    /// </summary>
    public class FormMessageVisualizer : Form
    {
        /// <summary>
        /// The hosted control. Each constructor that takes an argument creates it and fills the
        /// form with it.
        /// </summary>
        UCMessageVisualizer ucmv;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// CTOR for the form
        /// </summary>
        public FormMessageVisualizer()
        {
            // Every overload runs this through this(), so the size and title are set before the
            // control is added.
            InitializeComponent();
        }

        /// <summary>
        /// Ctor for the form
        /// </summary>
        /// <param name="errorMessage"></param>
        public FormMessageVisualizer(String errorMessage)
            : this()
        {
            ucmv = new UCMessageVisualizer(errorMessage);
            // Fill makes the control follow the form's client area when the window is resized.
            ucmv.Dock = DockStyle.Fill;
            this.Controls.Add(ucmv);

        }

        /// <summary>
        /// ctor for the form
        /// </summary>
        /// <param name="mp">the MessageProxy object</param>
        public FormMessageVisualizer(MessageProxy mp)
            : this()
        {
            ucmv = new UCMessageVisualizer(mp);
            ucmv.Dock = DockStyle.Fill;
            this.Controls.Add(ucmv);
        }

        /// <summary>
        /// ctor for the form - with a Message object sent in
        /// </summary>
        /// <param name="msg"></param>
        public FormMessageVisualizer(System.ServiceModel.Channels.Message msg)
            : this()
        {
            ucmv = new UCMessageVisualizer(msg);
            ucmv.Dock = DockStyle.Fill;
            this.Controls.Add(ucmv);            
        }

        public FormMessageVisualizer(OperationContextProxy ocp)
            : this()
        {
            ucmv = new UCMessageVisualizer(ocp);
            ucmv.Dock = DockStyle.Fill;
            this.Controls.Add(ucmv);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Child controls such as ucmv are disposed by base.Dispose through the Controls
                // collection, not through components.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormMessageVisualizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 468);
            this.Name = "FormMessageVisualizer";
            this.Text = "Message Visualizer";
            this.ResumeLayout(false);

        }
    }
}
