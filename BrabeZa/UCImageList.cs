using System.Drawing;

namespace BrabeZa
{
    /// <summary>
    /// The tree icons, indexed as the ImageList enum numbers them. The original art is missing,
    /// so each image is a blank placeholder.
    /// </summary>
    public class UCImageList
    {
        public UCImageList()
        {
            ImagesList = new System.Windows.Forms.ImageList();
            ImagesList.ImageSize = new Size(16, 16);
            for (int i = 0; i < 14; i++)
                ImagesList.Images.Add(new Bitmap(16, 16));
        }

        public System.Windows.Forms.ImageList ImagesList { get; private set; }
    }
}
