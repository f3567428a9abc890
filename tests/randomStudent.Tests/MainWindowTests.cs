using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using StudentPicker;
using Xunit;

namespace randomStudent.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowOpensWithItsTitleBar()
        {
            using (StudentPickerForm form = new StudentPickerForm())
            {
                form.Show();
                Application.DoEvents();

                Assert.True(form.Visible);
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                TitleBar titleBar = form.Controls.OfType<TitleBar>().Single();
                Assert.Equal("金迪点名册", titleBar.Title);
                Assert.Equal(form.ClientSize, titleBar.Size);
            }
        }

        [Fact]
        public void SelectingANameShowsItWithItsPhotoOrTheDefault()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (Bitmap photo = new Bitmap(4, 4))
            {
                photo.Save(Path.Combine(folder, "张三.jpg"), ImageFormat.Jpeg);
            }
            using (StudentPickerForm form = new StudentPickerForm())
            {
                // As the 点名册 button leaves it for the list file <folder>.txt.
                Private.SetField(form, "picpath", folder + "\\");
                ListBox list = (ListBox)form.Controls["_list"];
                PictureBox photoBox = (PictureBox)form.Controls["pictureBox1"];
                list.Items.AddRange(new object[] { "张三", "李四" });

                list.SelectedIndex = 0;
                Assert.Equal("张三", form.Controls["_result"].Text);
                Assert.Equal(folder + "\\张三.jpg", photoBox.ImageLocation);

                list.SelectedIndex = 1;
                Assert.Equal("李四", form.Controls["_result"].Text);
                Assert.Equal(Application.StartupPath + "\\default.jpg", photoBox.ImageLocation);
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void TitleBarCloseButtonClosesTheWindow()
        {
            StudentPickerForm form = new StudentPickerForm();
            form.Show();
            TitleBar titleBar = form.Controls.OfType<TitleBar>().Single();

            titleBar.Controls.OfType<Button>().Single(b => b.Text == "×").PerformClick();

            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void DraggingTheTitleBarMovesTheWindow()
        {
            using (StudentPickerForm form = new StudentPickerForm())
            {
                form.Show();
                Point start = form.Location;
                TitleBar titleBar = form.Controls.OfType<TitleBar>().Single();

                Private.Call(titleBar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 40, 10, 0));
                Cursor.Position = new Point(start.X + 140, start.Y + 70);
                Private.Call(titleBar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 140, 70, 0));

                Assert.Equal(new Point(start.X + 100, start.Y + 60), form.Location);
            }
        }

        [Fact]
        public void ResettingTheDataWithNoDatabaseReturns()
        {
            Attendance.ClassData.ResetState();
        }

        [Fact]
        public void OptionsShowTheMainWindowsValuesAndOkAppliesThem()
        {
            using (StudentPickerForm main = new StudentPickerForm())
            {
                main.Show();
                main.pickIntervalMs = 800;

                OptionsForm options = new OptionsForm();
                options.Show(main);
                TextBoxX interval = Private.Field<TextBoxX>(options, "intervalTextBox");
                ColorPickerButton color = Private.Field<ColorPickerButton>(options, "colorPickerButton");
                Assert.Equal("800", interval.Text);
                Assert.Equal(Color.Peru, color.SelectedColor);
                interval.Text = "1500";
                color.SelectedColor = Color.Blue;
                Private.Field<ButtonX>(options, "cancelButton").PerformClick();
                Assert.Equal(800, main.pickIntervalMs);
                Assert.Equal(Color.Peru, main.GetButtonColor());

                options = new OptionsForm();
                options.Show(main);
                Private.Field<TextBoxX>(options, "intervalTextBox").Text = "1500";
                Private.Field<ColorPickerButton>(options, "colorPickerButton").SelectedColor = Color.Blue;
                Private.Field<ButtonX>(options, "okButton").PerformClick();

                Assert.True(options.IsDisposed);
                Assert.Equal(1500, main.pickIntervalMs);
                Assert.Equal(Color.Blue, main.GetButtonColor());
                Assert.Equal(Color.Blue, main.Controls["_ok"].ForeColor);
            }
        }
    }
}
