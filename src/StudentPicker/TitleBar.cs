using System;
using System.Drawing;
using System.Windows.Forms;
using App.Forms;

namespace StudentPicker
{
    /// <summary>
    /// The borderless main window's title bar. It lies behind the window's controls and fills the
    /// window, draws the title at its top left, moves the window when dragged, and holds the
    /// window's options and close buttons at its top right.
    /// </summary>
    public class TitleBar : Panel
    {
        private string title;
        private Point pressedAt;
        private Point formAtPress;

        public TitleBar()
        {
            AddButton("选项", 84, 50, new EventHandler(optionsButton_Click));
            AddButton("×", 30, 26, new EventHandler(closeButton_Click));
        }

        /// <summary>
        /// Adds a button at the top right, its left edge this far from the bar's right edge.
        /// </summary>
        private void AddButton(string text, int fromRight, int width, EventHandler click)
        {
            Button button = new Button();
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.Location = new Point(Width - fromRight, 4);
            button.Size = new Size(width, 23);
            button.Text = text;
            button.Click += click;
            Controls.Add(button);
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

        protected override void OnMouseDown(MouseEventArgs me)
        {
            base.OnMouseDown(me);
            pressedAt = PointToScreen(me.Location);
            formAtPress = FindForm().Location;
        }

        /// <summary>
        /// Moves the window with a left-button drag, as a caption would. It follows the pointer's
        /// present screen position, as a move's own position may predate the window's last move.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs me)
        {
            base.OnMouseMove(me);
            if (me.Button == MouseButtons.Left)
                FindForm().Location = formAtPress
                    + new Size(MousePosition.X - pressedAt.X, MousePosition.Y - pressedAt.Y);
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
