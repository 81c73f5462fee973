using System.Drawing;
using System.Windows.Forms;

namespace SpriteLampWinforms {
    /// <summary>
    /// Shows one map large, at its own pixel size, scrolling when it is larger than the window.
    /// </summary>
    public partial class InspectionWindow : Form {
        public InspectionWindow() {
            InitializeComponent();
        }

        public void SetPreviewImage(Bitmap image) {
            previewImage.Image = image;
        }
    }
}
