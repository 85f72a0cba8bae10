/*
 * Edits a host form's Font in a property grid. Preview applies the edited font, and Save applies
 * it and then closes this dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrabeZa.Forms
{
    public partial class FontAndColors : Form
    {
        public FontAndColors()
        {
            InitializeComponent();
        }

        public FontAndColors(Form f)
            :this()
        {
            Shell = f;
            // The grid edits the font object taken from the host form, and SetData assigns it
            // back.
            pgFont.SelectedObject = f.Font;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SetData();

            Close();
        }

        private void SetData()
        {
            // Depends on Shell, which only the Form constructor sets.
            Shell.Font = (Font)pgFont.SelectedObject;
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            SetData();
        }
    }
}
