/*
 * Checks that the FontAndColors dialog gives its shell form the font selected in its property
 * grid. Preview applies it while the dialog stays open, and Save applies the one selected
 * afterwards. Both clicks happen inside the read callback, and ReadEach then closes the dialog.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrabeZa.Forms;
using Xunit;

namespace Visualizers.Tests
{
    public class FontAndColorsTests
    {
        [Fact]
        public void PreviewAndSaveGiveTheShellTheFontInTheGrid()
        {
            Form shell = new Form();
            Font preview = new Font(FontFamily.GenericSerif, 14);
            Font saved = new Font(FontFamily.GenericMonospace, 9);
            Font previewed = null;

            VisualizerWindow.ReadEach(() => new FontAndColors(shell).ShowDialog(), form =>
            {
                PropertyGrid grid = VisualizerWindow.Find<PropertyGrid>(form).Single();
                Button[] buttons = VisualizerWindow.Find<Button>(form).ToArray();
                grid.SelectedObject = preview;
                buttons.Single(b => b.Text == "Preview").PerformClick();
                // Captured between the two clicks because Save replaces shell.Font afterwards.
                previewed = shell.Font;
                grid.SelectedObject = saved;
                buttons.Single(b => b.Text == "Save").PerformClick();
                return form;
            });

            Assert.Same(preview, previewed);
            Assert.Same(saved, shell.Font);
        }
    }
}
