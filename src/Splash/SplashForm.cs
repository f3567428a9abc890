using System.Drawing;
using System.Windows.Forms;

namespace Splash
{
    /// <summary>
    /// Shows a student's photo large.
    /// </summary>
    public class SplashForm : Form
    {
        private PictureBox photoBox;

        public SplashForm()
        {
            photoBox = new PictureBox();
            photoBox.Dock = DockStyle.Fill;
            photoBox.SizeMode = PictureBoxSizeMode.Zoom;
            ClientSize = new Size(600, 600);
            Controls.Add(photoBox);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "查看照片";
        }

        public void SetImageLocation(string location)
        {
            photoBox.ImageLocation = location;
        }
    }
}
