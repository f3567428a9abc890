using System;
using System.Drawing;
using System.Windows.Forms;
using App.Forms;

namespace e
{
    /// <summary>
    /// The borderless main window's title bar. It lies behind the window's controls and fills the
    /// window, draws the title at its top left, and holds the window's options and close buttons
    /// at its top right.
    /// </summary>
    public class TitleBar : Panel
    {
        private string title;
        private Button optionsButton;
        private Button closeButton;

        public TitleBar()
        {
            optionsButton = new Button();
            optionsButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            optionsButton.Location = new Point(Width - 84, 4);
            optionsButton.Size = new Size(50, 23);
            optionsButton.Text = "选项";
            optionsButton.Click += new EventHandler(optionsButton_Click);
            closeButton = new Button();
            closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            closeButton.Location = new Point(Width - 30, 4);
            closeButton.Size = new Size(26, 23);
            closeButton.Text = "×";
            closeButton.Click += new EventHandler(closeButton_Click);
            Controls.Add(optionsButton);
            Controls.Add(closeButton);
        }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            using (Brush brush = new SolidBrush(ForeColor))
            using (Font titleFont = new Font(Font.FontFamily, 12F, FontStyle.Bold))
            {
                pe.Graphics.DrawString(title, titleFont, brush, 8, 8);
            }
        }

        private void optionsButton_Click(object sender, EventArgs args)
        {
            OptionsForm frm = new OptionsForm();
            frm.ShowDialog(FindForm());
        }

        private void closeButton_Click(object sender, EventArgs args)
        {
            FindForm().Close();
        }
    }
}
