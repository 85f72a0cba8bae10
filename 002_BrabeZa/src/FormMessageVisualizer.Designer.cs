using System.Windows.Forms;

namespace BrabeZa
{
  public class FormMessageVisualizer : Form
  {
    private UCMessageVisualizer ucmv;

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



    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public FormMessageVisualizer()
    {
      InitializeComponent();
    }

    public FormMessageVisualizer(string errorMessage):this()
    {
      ucmv = new UCMessageVisualizer(errorMessage);
      ucmv.Dock = DockStyle.Fill;
      this.Controls.Add(ucmv);
    }
    public FormMessageVisualizer(MessageProxy mp) : this()
    {

      ucmv = new UCMessageVisualizer(mp);
      ucmv.Dock = DockStyle.Fill;
      this.Controls.Add(ucmv);
    }

    public FormMessageVisualizer(Message msg)
      : this()
    {

      ucmv = new UCMessageVisualizer(msg);
      ucmv.Dock = DockStyle.Fill;
      this.Controls.Add(ucmv);
    }

  }
}
