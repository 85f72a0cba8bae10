namespace BrabeZa.Forms {
    partial class FontAndColors {
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.PropertyGrid pgFont;

        private System.Windows.Forms.Form Shell;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        void InitializeComponent() {
            this.btnSave = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.pgFont = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(254, 310);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(173, 310);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 6;
            this.btnPreview.Text = "Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // pgFont
            // 
            this.pgFont.Location = new System.Drawing.Point(12, 12);
            this.pgFont.Name = "pgFont";
            this.pgFont.Size = new System.Drawing.Size(318, 292);
            this.pgFont.TabIndex = 8;
            // 
            // FontAndColors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 345);
            this.Controls.Add(this.pgFont);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnSave);
            this.Name = "FontAndColors";
            this.Text = "Font & Colors";
            this.ResumeLayout(false);

        }
    }
}
