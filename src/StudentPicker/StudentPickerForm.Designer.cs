namespace StudentPicker
{
    partial class StudentPickerForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StudentPickerForm));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this._ok = new System.Windows.Forms.Button();
            this._questions = new System.Windows.Forms.Button();
            this._absent = new System.Windows.Forms.Button();
            this._excellent = new System.Windows.Forms.Button();
            this._night = new System.Windows.Forms.Button();
            this._result = new System.Windows.Forms.Label();
            this._sum = new System.Windows.Forms.Label();
            this._queue = new System.Windows.Forms.Button();
            this._auto = new System.Windows.Forms.Button();
            this._rules = new System.Windows.Forms.Button();
            this._quarrel = new System.Windows.Forms.Button();
            this._sleep = new System.Windows.Forms.Button();
            this.questionTimer = new System.Windows.Forms.Timer(this.components);
            this._listSettings = new System.Windows.Forms.Button();
            this._startQuestion = new System.Windows.Forms.Button();
            this._stopQuestion = new System.Windows.Forms.Button();
            this._photo = new System.Windows.Forms.PictureBox();
            this._open = new System.Windows.Forms.Button();
            this._list = new System.Windows.Forms.ListBox();
            this._succ = new System.Windows.Forms.Label();
            this._elapsed = new System.Windows.Forms.Label();
            this.panelName = new System.Windows.Forms.Panel();
            this.nameLabel = new System.Windows.Forms.Label();
            this.titleBar = new TitleBar();
            this.flashTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._photo)).BeginInit();
            this.panelName.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tag = "自动抽问的定时器";
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // _ok
            // 
            this._ok.BackColor = System.Drawing.Color.Transparent;
            this._ok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("B.BackgroundImage")));
            this._ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this._ok.FlatAppearance.BorderSize = 0;
            this._ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._ok.Font = new System.Drawing.Font("华文中宋", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._ok.ForeColor = System.Drawing.Color.Peru;
            this._ok.Location = new System.Drawing.Point(582, 552);
            this._ok.Name = "_ok";
            this._ok.Size = new System.Drawing.Size(77, 26);
            this._ok.TabIndex = 62;
            this._ok.Tag = "b";
            this._ok.Text = "当堂消化";
            this._ok.UseVisualStyleBackColor = false;
            this._ok.Click += new System.EventHandler(this.button9_Click);
            this._ok.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI_MouseDown);
            this._ok.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UI_MouseUp);
            // 
            // _questions
            // 
            this._questions.BackColor = System.Drawing.Color.Transparent;
            this._questions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("P.BackgroundImage")));
            this._questions.Cursor = System.Windows.Forms.Cursors.Hand;
            this._questions.FlatAppearance.BorderSize = 0;
            this._questions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._questions.Font = new System.Drawing.Font("华文中宋", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._questions.ForeColor = System.Drawing.Color.Peru;
            this._questions.Location = new System.Drawing.Point(422, 519);
            this._questions.Name = "_questions";
            this._questions.Size = new System.Drawing.Size(77, 26);
            this._questions.TabIndex = 61;
            this._questions.Tag = "q";
            this._questions.Text = "课堂提问";
            this._questions.UseVisualStyleBackColor = false;
            this._questions.Click += new System.EventHandler(this.button9_Click);
            this._questions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI_MouseDown);
            this._questions.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UI_MouseUp);
            // 
            // _absent
            // 
            this._absent.BackColor = System.Drawing.Color.Transparent;
            this._absent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("l.BackgroundImage")));
            this._absent.Cursor = System.Windows.Forms.Cursors.Hand;
            this._absent.FlatAppearance.BorderSize = 0;
            this._absent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._absent.Font = new System.Drawing.Font("华文中宋", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._absent.ForeColor = System.Drawing.Color.Peru;
            this._absent.Location = new System.Drawing.Point(503, 519);
            this._absent.Name = "_absent";
            this._absent.Size = new System.Drawing.Size(77, 26);
            this._absent.TabIndex = 60;
            this._absent.Tag = "a";
            this._absent.Text = "缺    勤";
            this._absent.UseVisualStyleBackColor = false;
            this._absent.Click += new System.EventHandler(this.button9_Click);
            this._absent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI_MouseDown);
            this._absent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UI_MouseUp);
            // 
            // _excellent
            // 
            this._excellent.BackColor = System.Drawing.Color.Transparent;
            this._excellent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("J.BackgroundImage")));
            this._excellent.Cursor = System.Windows.Forms.Cursors.Hand;
            this._excellent.FlatAppearance.BorderSize = 0;
            this._excellent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._excellent.Font = new System.Drawing.Font("华文中宋", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._excellent.ForeColor = System.Drawing.Color.Peru;
            this._excellent.Location = new System.Drawing.Point(582, 519);
            this._excellent.Name = "_excellent";
            this._excellent.Size = new System.Drawing.Size(77, 26);
            this._excellent.TabIndex = 59;
            this._excellent.Tag = "e";
            this._excellent.Text = "优    秀";
            this._excellent.UseVisualStyleBackColor = false;
            this._excellent.Click += new System.EventHandler(this.button9_Click);
            this._excellent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI_MouseDown);
            this._excellent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UI_MouseUp);
            // 
            // _night
            // 
            this._night.BackColor = System.Drawing.Color.Transparent;
            this._night.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("K.BackgroundImage")));
            this._night.Cursor = System.Windows.Forms.Cursors.Hand;
            this._night.FlatAppearance.BorderSize = 0;
            this._night.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._night.Font = new System.Drawing.Font("华文中宋", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._night.ForeColor = System.Drawing.Color.Peru;
            this._night.Location = new System.Drawing.Point(662, 519);
            this._night.Name = "_night";
            this._night.Size = new System.Drawing.Size(77, 26);
            this._night.TabIndex = 58;
            this._night.Tag = "o";
            this._night.Text = "留堂补教";
            this._night.UseVisualStyleBackColor = false;
            this._night.Click += new System.EventHandler(this.button9_Click);
            this._night.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI_MouseDown);
            this._night.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UI_MouseUp);
            // 
            // _result
            // 
            this._result.AutoSize = true;
            this._result.BackColor = System.Drawing.Color.Transparent;
            this._result.Font = new System.Drawing.Font("华文中宋", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._result.ForeColor = System.Drawing.Color.Black;
            this._result.Location = new System.Drawing.Point(232, 521);
            this._result.Name = "_result";
            this._result.Size = new System.Drawing.Size(70, 27);
            this._result.TabIndex = 46;
            this._result.Text = "未点到";
            // 
            // _sum
            // 
            this._sum.AutoSize = true;
            this._sum.BackColor = System.Drawing.Color.Transparent;
            this._sum.Font = new System.Drawing.Font("华文中宋", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._sum.ForeColor = System.Drawing.Color.Black;
            this._sum.Location = new System.Drawing.Point(7, 526);
            this._sum.Name = "_sum";
            this._sum.Size = new System.Drawing.Size(129, 19);
            this._sum.TabIndex = 47;
            this._sum.Text = "班级人数（共 \"\"\"\"人）";
            // 
            // _queue
            // 
            this._queue.BackColor = System.Drawing.Color.Transparent;
            this._queue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("n.BackgroundImage")));
            this._queue.Cursor = System.Windows.Forms.Cursors.Hand;
            this._queue.FlatAppearance.BorderSize = 0;
            this._queue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._queue.Font = new System.Drawing.Font("华文中宋", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._queue.ForeColor = System.Drawing.Color.Peru;
            this._queue.Location = new System.Drawing.Point(422, 552);
            this._queue.Name = "_queue";
            this._queue.Size = new System.Drawing.Size(77, 26);
            this._queue.TabIndex = 57;
            this._queue.Tag = "u";
            this._queue.Text = "排    队";
            this._queue.UseVisualStyleBackColor = false;
            this._queue.Click += new System.EventHandler(this.button9_Click);
            this._queue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI_MouseDown);
            this._queue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UI_MouseUp);
            // 
            // _auto
            // 
            this._auto.BackColor = System.Drawing.Color.Transparent;
            this._auto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("R.BackgroundImage")));
            this._auto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._auto.Cursor = System.Windows.Forms.Cursors.Hand;
            this._auto.FlatAppearance.BorderSize = 0;
            this._auto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._auto.Font = new System.Drawing.Font("华文中宋", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._auto.ForeColor = System.Drawing.Color.Peru;
            this._auto.Location = new System.Drawing.Point(98, 36);
            this._auto.Name = "开始抽选";
            this._auto.Size = new System.Drawing.Size(109, 23);
            this._auto.TabIndex = 56;
            this._auto.Text = "开始自动抽选";
            this._auto.UseVisualStyleBackColor = false;
            this._auto.Click += new System.EventHandler(this.button7_Click);
            this._auto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI_MouseDown);
            this._auto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UI_MouseUp);
            // 
            // _rules
            // 
            this._rules.BackColor = System.Drawing.Color.Transparent;
            this._rules.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Z.BackgroundImage")));
            this._rules.Cursor = System.Windows.Forms.Cursors.Hand;
            this._rules.FlatAppearance.BorderSize = 0;
            this._rules.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._rules.Font = new System.Drawing.Font("华文中宋", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._rules.ForeColor = System.Drawing.Color.Peru;
            this._rules.Image = ((System.Drawing.Image)(resources.GetObject("Z.Image")));
            this._rules.Location = new System.Drawing.Point(495, 36);
            this._rules.Name = "button3";
            this._rules.Size = new System.Drawing.Size(75, 23);
            this._rules.TabIndex = 54;
            this._rules.Text = "设置规则";
            this._rules.UseVisualStyleBackColor = false;
            this._rules.Click += new System.EventHandler(this.button6_Click);
            this._rules.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI_MouseDown);
            this._rules.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UI_MouseUp);
            // 
            // _quarrel
            // 
            this._quarrel.BackColor = System.Drawing.Color.Transparent;
            this._quarrel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m.BackgroundImage")));
            this._quarrel.Cursor = System.Windows.Forms.Cursors.Hand;
            this._quarrel.FlatAppearance.BorderSize = 0;
            this._quarrel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._quarrel.Font = new System.Drawing.Font("华文中宋", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._quarrel.ForeColor = System.Drawing.Color.Peru;
            this._quarrel.Location = new System.Drawing.Point(502, 552);
            this._quarrel.Name = "_quarrel";
            this._quarrel.Size = new System.Drawing.Size(77, 26);
            this._quarrel.TabIndex = 52;
            this._quarrel.Tag = "r";
            this._quarrel.Text = "搞捣乱";
            this._quarrel.UseVisualStyleBackColor = false;
            this._quarrel.Click += new System.EventHandler(this.button9_Click);
            this._quarrel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI_MouseDown);
            this._quarrel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UI_MouseUp);
            // 
            // _sleep
            // 
            this._sleep.BackColor = System.Drawing.Color.Transparent;
            this._sleep.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("c.BackgroundImage")));
            this._sleep.Cursor = System.Windows.Forms.Cursors.Hand;
            this._sleep.FlatAppearance.BorderSize = 0;
            this._sleep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._sleep.Font = new System.Drawing.Font("华文中宋", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._sleep.ForeColor = System.Drawing.Color.Peru;
            this._sleep.Location = new System.Drawing.Point(662, 552);
            this._sleep.Name = "_sleep";
            this._sleep.Size = new System.Drawing.Size(77, 26);
            this._sleep.TabIndex = 53;
            this._sleep.Text = "打　瞌　睡";
            this._sleep.UseVisualStyleBackColor = false;
            this._sleep.Click += new System.EventHandler(this.button8_Click);
            this._sleep.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI_MouseDown);
            this._sleep.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UI_MouseUp);
            // 
            // questionTimer
            // 
            this.questionTimer.Tag = "自动提问的定时器";
            this.questionTimer.Tick += new System.EventHandler(this.questionTimer_Tick);
            // 
            // _listSettings
            // 
            this._listSettings.BackColor = System.Drawing.Color.Transparent;
            this._listSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this._listSettings.FlatAppearance.BorderSize = 0;
            this._listSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._listSettings.Font = new System.Drawing.Font("华文中宋", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._listSettings.ForeColor = System.Drawing.Color.Peru;
            this._listSettings.Image = ((System.Drawing.Image)(resources.GetObject("V.Image")));
            this._listSettings.Location = new System.Drawing.Point(414, 36);
            this._listSettings.Name = "button6";
            this._listSettings.Size = new System.Drawing.Size(75, 23);
            this._listSettings.TabIndex = 51;
            this._listSettings.Text = "设置名单";
            this._listSettings.UseVisualStyleBackColor = false;
            this._listSettings.Click += new System.EventHandler(this.button5_Click);
            this._listSettings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI_MouseDown);
            this._listSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UI_MouseUp);
            // 
            // _startQuestion
            // 
            this._startQuestion.BackColor = System.Drawing.Color.Transparent;
            this._startQuestion.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("av.BackgroundImage")));
            this._startQuestion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._startQuestion.Cursor = System.Windows.Forms.Cursors.Hand;
            this._startQuestion.FlatAppearance.BorderSize = 0;
            this._startQuestion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._startQuestion.Font = new System.Drawing.Font("华文中宋", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._startQuestion.ForeColor = System.Drawing.Color.Peru;
            this._startQuestion.Location = new System.Drawing.Point(213, 36);
            this._startQuestion.Name = "button2";
            this._startQuestion.Size = new System.Drawing.Size(94, 23);
            this._startQuestion.TabIndex = 45;
            this._startQuestion.Text = "允许点名提问";
            this._startQuestion.UseVisualStyleBackColor = false;
            this._startQuestion.Click += new System.EventHandler(this.button2_Click);
            this._startQuestion.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI_MouseDown);
            this._startQuestion.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UI_MouseUp);
            // 
            // _stopQuestion
            // 
            this._stopQuestion.BackColor = System.Drawing.Color.Transparent;
            this._stopQuestion.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("G.BackgroundImage")));
            this._stopQuestion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._stopQuestion.Cursor = System.Windows.Forms.Cursors.Hand;
            this._stopQuestion.Enabled = false;
            this._stopQuestion.FlatAppearance.BorderSize = 0;
            this._stopQuestion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._stopQuestion.Font = new System.Drawing.Font("华文中宋", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._stopQuestion.ForeColor = System.Drawing.Color.Peru;
            this._stopQuestion.Location = new System.Drawing.Point(313, 36);
            this._stopQuestion.Name = "exam";
            this._stopQuestion.Size = new System.Drawing.Size(95, 23);
            this._stopQuestion.TabIndex = 49;
            this._stopQuestion.Text = "停止点名提问";
            this._stopQuestion.UseVisualStyleBackColor = false;
            this._stopQuestion.Click += new System.EventHandler(this.stopQuestion_Click);
            this._stopQuestion.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI_MouseDown);
            this._stopQuestion.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UI_MouseUp);
            // 
            // _photo
            // 
            this._photo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._photo.Image = global::randomStudent.Properties.Resources._default;
            this._photo.Location = new System.Drawing.Point(254, 65);
            this._photo.Name = "pictureBox1";
            this._photo.Size = new System.Drawing.Size(486, 452);
            this._photo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._photo.TabIndex = 48;
            this._photo.TabStop = false;
            this._photo.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            // 
            // _open
            // 
            this._open.BackColor = System.Drawing.Color.Transparent;
            this._open.Cursor = System.Windows.Forms.Cursors.Hand;
            this._open.FlatAppearance.BorderSize = 0;
            this._open.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._open.Font = new System.Drawing.Font("华文中宋", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._open.ForeColor = System.Drawing.Color.Peru;
            this._open.Image = global::randomStudent.Properties.Resources.btn1;
            this._open.Location = new System.Drawing.Point(13, 36);
            this._open.Name = "button1";
            this._open.Size = new System.Drawing.Size(75, 23);
            this._open.TabIndex = 44;
            this._open.Text = "点名册";
            this._open.UseVisualStyleBackColor = false;
            this._open.Click += new System.EventHandler(this.button1_Click);
            this._open.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI_MouseDown);
            this._open.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UI_MouseUp);
            // 
            // _list
            // 
            this._list.BackColor = System.Drawing.Color.White;
            this._list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._list.ForeColor = System.Drawing.Color.DarkOrange;
            this._list.FormattingEnabled = true;
            this._list.ItemHeight = 12;
            this._list.Location = new System.Drawing.Point(12, 65);
            this._list.Name = "_list";
            this._list.ScrollAlwaysVisible = true;
            this._list.Size = new System.Drawing.Size(236, 458);
            this._list.TabIndex = 43;
            this._list.SelectedIndexChanged += new System.EventHandler(this._list_SelectedIndexChanged);
            // 
            // _succ
            // 
            this._succ.AutoSize = true;
            this._succ.BackColor = System.Drawing.Color.Transparent;
            this._succ.Font = new System.Drawing.Font("华文中宋", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._succ.ForeColor = System.Drawing.Color.Black;
            this._succ.Location = new System.Drawing.Point(137, 526);
            this._succ.Name = "_succ";
            this._succ.Size = new System.Drawing.Size(109, 19);
            this._succ.TabIndex = 63;
            this._succ.Text = "成功点到共 \"\"人";
            // 
            // _elapsed
            // 
            this._elapsed.AutoSize = true;
            this._elapsed.BackColor = System.Drawing.Color.Transparent;
            this._elapsed.Font = new System.Drawing.Font("华文中宋", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._elapsed.ForeColor = System.Drawing.Color.Black;
            this._elapsed.Location = new System.Drawing.Point(348, 526);
            this._elapsed.Name = "_eplase";
            this._elapsed.Size = new System.Drawing.Size(29, 19);
            this._elapsed.TabIndex = 64;
            this._elapsed.Text = "时间";
            // 
            // panelName
            // 
            this.panelName.BackColor = System.Drawing.Color.Transparent;
            this.panelName.Controls.Add(this.nameLabel);
            this.panelName.Location = new System.Drawing.Point(254, 65);
            this.panelName.Name = "panel_Name";
            this.panelName.Size = new System.Drawing.Size(485, 79);
            this.panelName.TabIndex = 66;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.nameLabel.Font = new System.Drawing.Font("华文中宋", 60F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nameLabel.ForeColor = System.Drawing.Color.Yellow;
            this.nameLabel.Location = new System.Drawing.Point(0, 0);
            this.nameLabel.Name = "label1";
            this.nameLabel.Size = new System.Drawing.Size(196, 80);
            this.nameLabel.TabIndex = 66;
            this.nameLabel.Text = "所点学生";
            this.nameLabel.Visible = false;
            // 
            // titleBar
            // 
            this.titleBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("au.BackgroundImage")));
            this.titleBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleBar.ForeColor = System.Drawing.Color.Black;
            this.titleBar.Location = new System.Drawing.Point(0, 0);
            this.titleBar.Name = "panelTop11";
            this.titleBar.Size = new System.Drawing.Size(761, 585);
            this.titleBar.TabIndex = 0;
            this.titleBar.Title = "金迪点名册";
            // 
            // flashTimer
            // 
            this.flashTimer.Interval = 500;
            this.flashTimer.Tick += new System.EventHandler(this.flashTimer_Tick);
            // 
            // StudentPickerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(761, 585);
            this.ControlBox = false;
            this.Controls.Add(this.panelName);
            this.Controls.Add(this._elapsed);
            this.Controls.Add(this._result);
            this.Controls.Add(this._succ);
            this.Controls.Add(this._ok);
            this.Controls.Add(this._questions);
            this.Controls.Add(this._absent);
            this.Controls.Add(this._excellent);
            this.Controls.Add(this._night);
            this.Controls.Add(this._queue);
            this.Controls.Add(this._auto);
            this.Controls.Add(this._rules);
            this.Controls.Add(this._quarrel);
            this.Controls.Add(this._sleep);
            this.Controls.Add(this._listSettings);
            this.Controls.Add(this._startQuestion);
            this.Controls.Add(this._stopQuestion);
            this.Controls.Add(this._open);
            this.Controls.Add(this._sum);
            this.Controls.Add(this._photo);
            this.Controls.Add(this._list);
            this.Controls.Add(this.titleBar);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "View";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "View";
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.View_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.View_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.View_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this._photo)).EndInit();
            this.panelName.ResumeLayout(false);
            this.panelName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TitleBar titleBar;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button _ok;
        private System.Windows.Forms.Button _questions;
        private System.Windows.Forms.Button _absent;
        private System.Windows.Forms.Button _excellent;
        private System.Windows.Forms.Button _night;
        private System.Windows.Forms.Label _result;
        private System.Windows.Forms.Label _sum;
        private System.Windows.Forms.Button _queue;
        private System.Windows.Forms.Button _auto;
        private System.Windows.Forms.Button _rules;
        private System.Windows.Forms.Button _quarrel;
        private System.Windows.Forms.Button _sleep;
        private System.Windows.Forms.Timer questionTimer;
        private System.Windows.Forms.Button _listSettings;
        private System.Windows.Forms.Button _startQuestion;
        private System.Windows.Forms.Button _stopQuestion;
        private System.Windows.Forms.PictureBox _photo;
        private System.Windows.Forms.Button _open;
        private System.Windows.Forms.ListBox _list;
        private System.Windows.Forms.Label _succ;
        private System.Windows.Forms.Label _elapsed;
        private System.Windows.Forms.Panel panelName;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Timer flashTimer;
    }
}
