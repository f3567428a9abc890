/*
 * Loads a class roster from a GB2312 text file into the list box, then picks students either at
 * random on questionTimer or in list order on timer1, and shows each pick's name, photo and a
 * flashing name overlay. viewMode keeps question mode and auto mode apart, and result, the last
 * picked name, is shared by speech, the flash timer and the recording buttons, which log the pick
 * through ClassData.LogEvent. Most actions first check LicenseManager registration. The borderless
 * window is dragged by handing the mouse press to Windows as a caption click.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using SpeechLib;
using Splash;
using ReasonPicker;
using Activation;
using Attendance;
using Reports;
using Dialogs;
using LicenseCheck;

namespace StudentPicker
{
    public partial class StudentPickerForm : Form
    {
        #region dll
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        #endregion
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HTCAPTION makes Windows treat the press as a press on a
        /// title bar, so it moves this borderless form with the mouse.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HTCAPTION = 2;
        /// <summary>
        /// For "C:\x\1班.txt", classname is "1班" and picpath is "C:\x\1班\".
        /// </summary>
        private string filepath;//名单文件路径
        private string classname;//班级名称
        private string picpath;//照片所在目录
        /// <summary>
        /// Name last shown by setNameAndPic; it stays null until the first pick.
        /// </summary>
        private string result;
        private SpVoice voice = new SpVoice();//扬声器对象
        /// <summary>
        /// SVSFIsXML has the text parsed as XML markup, and SVSFlagsAsync returns at once so the UI
        /// keeps running while the name is read.
        /// </summary>
        private SpeechVoiceSpeakFlags speakFlags = SpeechVoiceSpeakFlags.SVSFIsXML | SpeechVoiceSpeakFlags.SVSFlagsAsync;
        private string lastname;//for the flashTimer
        /// <summary>
        /// Milliseconds the current name has been flashing; flashTimer_Tick resets it whenever
        /// result changes.
        /// </summary>
        private int time;

        public StudentPickerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used from the second auto tick on; timer1 starts at 100 ms so the first pick comes
        /// quickly.
        /// </summary>
        internal int pickIntervalMs;//自动抽选的间隔

        PickState viewMode = PickState.Normal;

        #region 按钮事件

        /// <summary>
        /// 打开数据源文件
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.DefaultExt = "文本文件名单表(.txt)";
            op.Filter = "文本文件名单表|*.txt";
            // This changes the process-wide current directory, so the dialog opens in SourceData.
            Directory.SetCurrentDirectory(Application.StartupPath + "\\SourceData");
            if (op.ShowDialog() == DialogResult.OK)
            {
                filepath = op.FileName;
                if (filepath.Length > 0)
                {
                    // Cuts at the last dot and the last backslash to get the photo folder and the
                    // class name.
                    picpath = filepath.Substring(0, filepath.LastIndexOf("."));//提取扩展名前的字符
                    classname = picpath.Substring(picpath.LastIndexOf("\\") + 1);//提取班级名称
                    picpath += "\\";
                }
                //读入数据
                StreamReader sr = new StreamReader(op.FileName, Encoding.GetEncoding("GB2312"));
                string eachLine;
                ArrayList al = new ArrayList();
                while ((eachLine = sr.ReadLine()) != null)
                {
                    al.Add(eachLine);
                }
                sr.Close();
                _list.Items.Clear();//清除之前的元素
                _list.Items.AddRange(al.ToArray());
                _sum.Text = "班级人数（共 " + _list.Items.Count.ToString() + " 人）";

            }
            else
                filepath = "";
            // Enter now starts question mode.
            AcceptButton = _startQuestion;
            _startQuestion.Focus();
        }

        private void button2_Click(object sender, EventArgs e)//开启点名提问
        {
            // An unregistered copy inside its trial only gets a warning and carries on; an expired
            // one stops here.
            if (!LicenseManager.GetRegistrationStatus())
            {
                if (LicenseManager.OutDate)
                {
                    MessageBox.Show(Messages.QuestionTrialOver);
                    return;
                }
                else MessageBox.Show(Messages.NotRegistered);
            }

            if (viewMode == PickState.Auto)
            {
                MessageBox.Show(Messages.AutoPickingRunning);
                return;
            }
            viewMode = PickState.Question;
            // questionTimer's Interval is never set, so it ticks at the Windows Forms default of
            // 100 ms.
            questionTimer.Enabled = true;
            _stopQuestion.Enabled = true;
            _startQuestion.Enabled = false;

            AcceptButton = _stopQuestion;
        }



        private void questionTimer_Tick(object sender, EventArgs e)
        {
            // Next(0, Count) gives 0..Count-1; with an empty list it gives 0, and the failing
            // selection is swallowed in setNameAndPic.
            Random r = new Random((int)DateTime.Now.Ticks);
            int x = r.Next(0, _list.Items.Count);
            // Question-mode picks are not spoken; speak runs once when stopQuestion_Click ends the
            // mode.
            setNameAndPic(x);
        }

        /// <summary>
        /// 显示名单项目和照片
        /// </summary>
        /// <param name="x">名单表中的名单序号</param>
        void setNameAndPic(int x)
        {
            try
            {
                // If the index changes this raises _list_SelectedIndexChanged, which re-enters
                // this method with the same index and sets the same values.
                _list.SelectedIndex = x;
                result = _list.Items[x].ToString();
                // Restarts the overlay for every pick; flashTimer_Tick notices the new name.
                flashTimer.Enabled = true;
                _result.Text = result;

                // Photo is picpath + name + ".jpg", e.g. "C:\x\1班\" + "A" gives "C:\x\1班\A.jpg";
                // otherwise default.jpg in the startup folder.
                if (File.Exists(picpath + result + ".jpg"))
                {
                    _photo.ImageLocation = picpath + result + ".jpg";
                }
                else
                {
                    // Any exception, such as index -1 or an empty list, leaves the earlier name
                    // and photo in place.
                    _photo.ImageLocation = Application.StartupPath + "\\default.jpg";
                }
            }
            catch
            {}
        }

        void speak()
        {
            // Speech is only for registered copies.
            if (!LicenseManager.GetRegistrationStatus()) return;
            voice.Speak(result, speakFlags);
        }

        private void stopQuestion_Click(object sender, EventArgs e)//结束点名提问
        {
            // Unlike button2_Click, an unregistered copy still in its trial stops without a
            // warning.
            if (!LicenseManager.GetRegistrationStatus() && LicenseManager.OutDate)
            {
                MessageBox.Show(Messages.TrialOver);
                return;
            }

            questionTimer.Enabled = false;
            _stopQuestion.Enabled = false;
            _startQuestion.Enabled = true;

            AcceptButton = _startQuestion;
            viewMode = PickState.Normal;
            speak();
        }

        private void button3_Click(object sender, EventArgs e)//关闭当前程序
        {
            Close();
        }

        private void View_MouseDown(object sender, MouseEventArgs e)//设置鼠标按下的样式
        {         
            Cursor = Cursors.NoMove2D;
        }

        private void View_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void View_MouseMove(object sender, MouseEventArgs e)//实现窗口移动
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Capture = false;
                // Capture is released so Windows can run its own move loop, then taken back after
                // the drag.
                SendMessage(this.Handle, WM_NCLBUTTONDOWN,
                HTCAPTION, 0);
                this.Capture = true;
                Cursor = Cursors.Default;
            }
            Cursor = Cursors.Default;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            AboutDialog fm = new AboutDialog();
            fm.ShowDialog(this);

        }
        
        private void button6_Click(object sender, EventArgs e)
        {
            ActivationForm frm = new ActivationForm();
            frm.ShowDialog(this);            
        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            //显示查看照片的窗口
            SplashForm frm = new SplashForm();
            frm.SetImageLocation(_photo.ImageLocation);
            frm.ShowDialog(this);
        }

        private void button8_Click(object sender, EventArgs e)
        {
            if (!LicenseManager.GetRegistrationStatus())
            {
                MessageBox.Show(Messages.ReportNeedsRegistration);
                return;
            }
            // GetInstance hands back the report window, and Normal restores it if it was
            // minimized.
            ReportForm report = ReportForm.GetInstance();
            report.BringToFront();
                report.WindowState = FormWindowState.Normal;
            report.Show();

        }

        /// <summary>
        /// Shared Click handler of the recording buttons: each Tag is the reason code written with
        /// the current class and name, and Tag "r" asks for a text first.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            if (!LicenseManager.GetRegistrationStatus() && LicenseManager.OutDate)
            {
                MessageBox.Show(Messages.RecordingTrialOver);
                return;
            }

            Button b = (Button)sender;
            string reason = b.Tag.ToString();
            if (reason != "r")
            {
                ClassData.LogEvent(classname, result, reason);

            }
            else
            {
                ReasonDialog frm = new ReasonDialog();
                frm.ShowDialog(this);
                if (frm.OK)
                {
                    // Logged as "搞捣乱 " plus the typed reason; cancelling the dialog logs nothing.
                    reason = "搞捣乱 " + frm.Reason;
                    ClassData.LogEvent(classname, result, reason);

                }
                else return;

            }
        }

        private void UI_MouseDown(object sender, MouseEventArgs e)
        {
            Button b = (Button)sender;
            // Popup while pressed and Flat again on release gives the buttons a pressed look.
            b.FlatStyle = FlatStyle.Popup;
        }

        private void UI_MouseUp(object sender, MouseEventArgs e)
        {
            Button b = (Button)sender;
            b.FlatStyle = FlatStyle.Flat;
        }

        private void button7_Click(object sender, EventArgs e)
        {
            if (!LicenseManager.GetRegistrationStatus())
            {
                if (LicenseManager.OutDate)
                {
                    MessageBox.Show(Messages.AutoPickingTrialOver);
                    return;
                }
                else MessageBox.Show(Messages.NotRegistered);
            }
            //开启自动检索 
            if (_auto.Text == "开始自动抽选")
            {
                if (viewMode == PickState.Question)
                {
                    MessageBox.Show(Messages.QuestionRunning);
                    return;
                }
                timer1.Interval = 100;
                timer1.Enabled = true;
                _auto.Text = "停止抽选";
                viewMode = PickState.Auto;
            }
            else
            {
                // runTimes is not reset here, so starting again continues from the next student.
                timer1.Enabled = false;
                _auto.Text = "开始自动抽选";//停止定时器的运行，并恢复抽选按钮的标题
                viewMode = PickState.Normal;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // runTimes walks the list in order: with 3 students the ticks pick 0, 1 and 2, and the
            // fourth tick stops and resets; an empty list stops on the first tick.
            if (runTimes < _list.Items.Count)
            {
                // A changed selection is read aloud by _list_SelectedIndexChanged; an unchanged
                // one raises no event, so it is read here.
                int selected = _list.SelectedIndex;
                setNameAndPic(runTimes++);
                if (_list.SelectedIndex == selected) speak();
                // Switches from the 100 ms first tick to the configured interval.
                if (timer1.Interval != pickIntervalMs) timer1.Interval = pickIntervalMs;
            }
            else
            {
                timer1.Enabled = false;
                _auto.Text = "开始自动抽选";//停止定时器的运行，并恢复抽选按钮的标题
                viewMode = PickState.Normal;
                runTimes = 0;//开始下一班级的抽选
                MessageBox.Show("已抽查完当前班级，请继续后面的工作。");
            }
        }
        #endregion

        #region Event Handler


        /// <summary>
        /// Runs for user clicks and for selections set in code; only auto mode reads the name
        /// aloud.
        /// </summary>
        private void _list_SelectedIndexChanged(object sender, EventArgs e)
        {
            setNameAndPic(_list.SelectedIndex);
            if (viewMode == PickState.Auto)//如果是处于自动抽选的状态
            {
                speak();
            }
        }

        #endregion
        #region 自动抽选所需的方法
        /// <summary>
        /// 当前自动抽到第几个
        /// </summary>
        private int runTimes = 0;
        #endregion
        #region 按钮颜色

        internal Color GetButtonColor()
        {
            // _open's colour stands for the colour of every button.
            return _open.ForeColor;
        }

        internal void SetButtonColor(Color c)
        {
            // The same colour is a no-op; a new one is written through
            // LicenseManager.WriteLimitLog as its ARGB value before being applied.
            if (c == _open.ForeColor) return;
            LicenseManager.WriteLimitLog(c.ToArgb());
            // Only buttons placed directly on the form are recoloured.
            foreach (Control item in Controls)
            {
                if (item is Button)
                {
                    Button btn = item as Button;
                    btn.ForeColor = c;
                }
            }
        }

        #endregion

        /// <summary>
        /// Every 500 ms the overlay toggles between yellow and red; after 60000 ms, 120 ticks, it
        /// hides and stops until the next pick.
        /// </summary>
        private void flashTimer_Tick(object sender, EventArgs e)
        {
            if (result != lastname)
            {
                lastname = result;
                time = 0;
                nameLabel.Text = result;
            }
            if (nameLabel.Visible == false)
            {
                nameLabel.Visible = true;
            }

            if (nameLabel.ForeColor == Color.Yellow) nameLabel.ForeColor = Color.Red; else nameLabel.ForeColor = Color.Yellow;
            time += flashTimer.Interval;

            if(time >= 60000)
            {
                time = 0;
                nameLabel.Visible = false;
                flashTimer.Enabled = false;
            }

        }
    }
}
