/*
 * A single-instance window that queries attendance records by date range and two combo-box
 * filters, shows them in a sortable grid, passes selected row IDs to
 * Attendance.ClassData.UpdateLevel, and exports the grid to a text file or an Excel workbook. A
 * search binds the results to dgvResult through a SortableBindingList, and header clicks sort that
 * list. Saving only records the path and extension and starts tmrExcel. Each tick then writes one
 * grid row on the UI thread while a progress panel is shown. The type, file, iCount, fs, sw and
 * excel fields carry the export's state between ticks.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;

namespace Reports
{
    /// <summary>
    /// 外部导出数据窗体
    /// </summary>
    public class ReportForm : Form
    {
        // 单一实例，提高资源利用率
        static private ReportForm instance;
        /// <summary>
        /// 记录导出文件类型（根据文件后缀判别导出xml还是excel）
        /// </summary>
        private  string type;
        /// <summary>
        /// 记录所选择文件路径
        /// </summary>
        private string file;
        /// <summary>
        /// 标识数据导出进度
        /// </summary>
        private int iCount;
        /// <summary>
        /// 用FileStream访问数据文件
        /// </summary>
        private FileStream fs;
        /// <summary>
        /// 用StreamWriter写数据到文件
        /// </summary>
        private StreamWriter sw;
        /// <summary>
        /// excel工具对象
        /// </summary>
        private ExcelReporting.ExcelWorkbookWriter excel;

        /// <summary>
        /// InitializeComponent builds these designer controls and wires them to their handlers;
        /// components owns the context menu and the timer, so disposing it releases both.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbControl;
        private System.Windows.Forms.GroupBox gbResult;
        private System.Windows.Forms.ComboBox ddlCalss;
        private System.Windows.Forms.ComboBox ddlType;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.Label lblClassName;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView dgvResult;
        private System.Windows.Forms.ContextMenuStrip cmsRig;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// goup is the progress panel; it is hidden until an export starts and hidden again after
        /// the last row, and pbExcleTs inside it counts the exported rows.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel goup;
        private DevComponents.DotNetBar.Controls.ProgressBarX pbExcleTs;
        /// <summary>
        /// tmrExcel drives the export at a 20 ms interval, one row per Tick; btnSave_Click enables
        /// it and tmrExcel_Tick disables it after the last row.
        /// </summary>
        private System.Windows.Forms.Timer tmrExcel;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        private ReportForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // Empty type and file with a null stream, writer and workbook mean no export is
            // running; Dispose checks the writer and workbook for null.
            type = "";
            file = "";
            iCount = 0;
            fs = null;
            sw = null;
            excel = null; 
        }
        #endregion

        #region 构造单一实例对象
        /// <summary> 
        /// get单一实例
        /// </summary>
        static public ReportForm GetInstance()
        {
            // A disposed form cannot be shown again, so a closed window is replaced by a new one;
            // otherwise the same window is returned, with its current query and any running
            // export.
            if (instance == null || instance.IsDisposed)
            {
                instance = new ReportForm();
            }
            return instance;
        }
        #endregion

        #region ReportForm_Shown (窗体加载事件)
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void ReportForm_Shown(object sender, EventArgs e)
        {
            // Shown fires only the first time a form is displayed, so these lists load once per
            // instance; ddlType is filled from GetClassList and ddlCalss from GetGradeList.
            ddlType.DataSource = Attendance.ClassData.GetClassList();
            ddlCalss.DataSource = Attendance.ClassData.GetGradeList();
        }
        #endregion

        #region 查询
        /// <summary>
        /// 查询
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            DateTime time2 = dtpEnd.Value;
            DateTime time1 = dtpBegin.Value;
            string year = null;
            // When the combo text equals this string-table entry, null is passed as year; any
            // other text, including typed text, is passed as the year.
            if (ddlCalss.Text != jx.StringTable.gt(5772))
            {
                year = ddlCalss.Text;
            }
            // This local shadows the type field, so a search does not change the extension held
            // for an export.
            string type = null;
            if (ddlType.Text != jx.StringTable.gt(5790))
            {
                type = ddlType.Text;
            }
            // Copying the ArrayList into a SortableBindingList lets DataGridView.Sort work on the
            // bound data, because the grid's Sort needs a data source that supports sorting.
            SortableBinding.SortableBindingList<Attendance.AttendanceRecord> item = new SortableBinding.SortableBindingList<Attendance.AttendanceRecord>();
            System.Collections.ArrayList outputItem = Attendance.ClassData.QueryRecords(time1, time2, type, year);
            // Each element is cast to AttendanceRecord, so an element of any other type throws
            // InvalidCastException here.
            foreach (Attendance.AttendanceRecord record in outputItem)
            {
                item.Add(record);
            }
            this.dgvResult.DataSource = item;
            // Headers are renamed only when binding produced exactly five columns; with any other
            // count the generated headers stay.
            if (dgvResult.Columns.Count == 5)
            {
                dgvResult.Columns[0].HeaderText = jx.StringTable.gt(5804);
                dgvResult.Columns[1].HeaderText = jx.StringTable.gt(5812);
                dgvResult.Columns[2].HeaderText = jx.StringTable.gt(5820);
                dgvResult.Columns[3].HeaderText = jx.StringTable.gt(5828);
                dgvResult.Columns[4].HeaderText = jx.StringTable.gt(5840);
            }
        }
        #endregion

        #region tsmiDelete_Click (右键删除)
        /// <summary>
        /// 右键删除结果行（数据从数据库删除）
        /// </summary>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a row is selected; the grid uses full-row selection, so
            // selecting a cell selects its whole row.
            if (dgvResult.SelectedRows.Count > 0)
            {
                if (MessageBox.Show(jx.StringTable.gt(5848), jx.StringTable.gt(5894), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {   //如果确定删除
                    for (int i = 0; i < dgvResult.SelectedRows.Count; i++)
                    {   //从数据库删除数据（在dgvResult上删除不影响数据库）
                        // Cell 0 of each selected row must hold an integer ID; a null value throws
                        // on ToString, and non-numeric text throws FormatException in int.Parse.
                        string ID = dgvResult.SelectedRows[i].Cells[0].Value.ToString();
                        Attendance.ClassData.UpdateLevel(int.Parse(ID));
                    }
                    // The grid itself is never edited; the effect of UpdateLevel only shows once
                    // this search reloads the rows from the data source.
                    btnSearch_Click(sender, e);         //更新对应的dgvResult
                }
            }
        }
        #endregion

        #region dgvResult_ColumnHeaderMouseClick (dgv 数据排序)
        /// <summary>
        /// dgvResult数据排序
        /// </summary>
        private void dgvResult_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {   //指定dgvResult排序列降序排序
            // Every header click sorts descending and never toggles; the call reaches
            // SortableBindingList.ApplySortCore through the bound list.
            dgvResult.Sort(dgvResult.Columns[e.ColumnIndex], ListSortDirection.Descending);
        }
        #endregion

        #region btnHelp_Click (帮助提示)
        /// <summary>
        /// 操作帮助
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show(jx.StringTable.gt(5906));
        }
        #endregion

        #region btnSave_Click (保存文件)
        /// <summary>
        /// 保存（导出数据载指定路径）
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty grid is refused before the dialog opens, so this button never starts the
            // timer with zero rows.
            if (dgvResult.RowCount < 1)
            {   //dgv空
                System.Windows.Forms.MessageBox.Show(jx.StringTable.gt(5914));

            }
            else
            {
                //可以通过SaveFileDialog对象打开系统“另存为”窗体  （这个对象是system.Windows.Forms下的,需要添加命名空间引用）
                SaveFileDialog fd = new SaveFileDialog();
                //指定保存文件类型
                fd.Filter = jx.StringTable.gt(5940);
                //设置要保存的文件名
                fd.FileName = ddlType.Text + jx.StringTable.gt(6016) + dtpBegin.Value.ToShortDateString() + jx.StringTable.gt(6022) + dtpEnd.Value.ToShortDateString();

                //具体打开系统窗体，然后获取用户指定的文件名
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    //用户指定的文件路径在 fd.FileName
                    int n = fd.FileName.LastIndexOf(jx.StringTable.gt(6028)); //获取文件后缀先在位置
                    // type is the lowercased text after the last occurrence of the string-table
                    // separator; if the separator is missing, n is -1 and Substring(0) makes the
                    // whole lowercased path the type.
                    type = fd.FileName.Substring(n + 1).ToLower();      //获取文件后缀，并转成小写
                    file = fd.FileName;                                      //获取文件路径
                    // Nothing is written here: enabling the timer hands the export to
                    // tmrExcel_Tick, and its first tick does the setup.
                    tmrExcel.Enabled = true;                          //开启计时器（导出数据）
                }
            }
        }
        #endregion

        #region tmrExcel_Tick (导出数据)
        /// <summary>
        /// 保存（导出数据）
        /// 计时器自动执行，当dgvResult某行数据导出成功后 将 iCount 值 加1
        /// iCount 既：dgvResult行数
        /// </summary>
        private void tmrExcel_Tick(object sender, EventArgs e)
        {
            // btnSearch.Enabled doubles as the first-tick flag: it is true while no export runs,
            // and this block clears it, so setup runs once per export.
            if (btnSearch.Enabled)
            {   //初始化进度条
                btnSearch.Enabled = false;                //禁用查询按钮
                btnSave.Enabled = false;                  //禁用保存按钮
                goup.Visible = true;               //显示导出进度面板
                // Maximum is the row count and each written row adds 1, so the bar is full when
                // the last row is written.
                pbExcleTs.Maximum = dgvResult.RowCount;    //设置进度条最大值
                pbExcleTs.Value = 0;                       //初始化数据导出进度值
                iCount = 0;                                //重置导出计数
                // FileMode.Create replaces any existing file. The stream and writer stay open
                // across ticks until the last row, or until the form is disposed.
                if (type == jx.StringTable.gt(6034))                //dgvResult导出选择为Xml
                {
                    fs = new FileStream(file, FileMode.Create);
                    sw = new StreamWriter(fs, System.Text.Encoding.UTF8);
                    // The first line is written before any row and ends with the grid's total row
                    // count.
                    sw.WriteLine(jx.StringTable.gt(6044) + dgvResult.Rows.Count.ToString());

                }
                else
                {   //dgvResult导出选择为Excel
                    // Sheet rows 1 to 4 form a header block: a title merged across columns 1–4,
                    // the ddlType text in row 2, the begin and end dates in row 3, and a merged
                    // label in row 4. Data therefore starts at row 5.
                    excel = new ExcelReporting.ExcelWorkbookWriter();                             //初始化Excel对象
                    excel.CreateWorkbook();                                //用代码创建Excel文件
                    //设置标题                 sheet   x   y
                    excel.WriteCell(jx.StringTable.gt(6058), 1, 1);     //设置单元格文本
                    excel.MergeCells(1, 1, 1, 4);                //合并单元格
                    excel.SetAlignment(1, 1, 1, 1, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter);//指定单元格对齐方式
                    //设置条件行
                    excel.WriteCell(jx.StringTable.gt(6074), 2, 1);
                    excel.WriteCell(ddlType.Text, 2, 2);
                    excel.WriteCell(jx.StringTable.gt(6084), 3, 1);
                    excel.WriteCell(dtpBegin.Value.ToShortDateString(), 3, 2); ;
                    excel.WriteCell(jx.StringTable.gt(6098), 3, 3);
                    excel.WriteCell(dtpEnd.Value.ToShortDateString(), 3, 4); ;
                    excel.WriteCell(jx.StringTable.gt(6112), 4, 1);
                    //设置列标签
                    excel.MergeCells(4, 1, 4, 4);
                    excel.SetAlignment(4, 1, 4, 1, Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter, Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter);//指定单元格对齐方式
                }
            }

            // The row index is checked against the row count, which is read again on each tick.
            if (iCount >= 0 && iCount < dgvResult.Rows.Count)
            {   //保存文件到指定路径
                if (type == jx.StringTable.gt(6124))
                {   //dgvResult导出为xml
                    // Grid columns 1 to 4 are joined with three string-table separators, and
                    // column 0 is not exported; a null cell value throws here.
                    sw.WriteLine(dgvResult.Rows[iCount].Cells[1].Value.ToString() + jx.StringTable.gt(6134) + dgvResult.Rows[iCount].Cells[2].Value.ToString() + jx.StringTable.gt(6140) + dgvResult.Rows[iCount].Cells[3].Value.ToString() + jx.StringTable.gt(6146) + dgvResult.Rows[iCount].Cells[4].Value.ToString());

                }
                else
                {   //dgvResult导出为excel
                    //创建行数    第几行    第几列
                    excel.WriteCell(dgvResult.Rows[iCount].Cells[1].Value.ToString(), iCount + 5, 1);
                    // Grid row iCount goes to sheet row iCount + 5; for example, the first row
                    // (iCount 0) lands in sheet row 5 and the third in row 7.
                    excel.WriteCell(dgvResult.Rows[iCount].Cells[2].Value.ToString(), iCount + 5, 2);
                    excel.WriteCell(dgvResult.Rows[iCount].Cells[3].Value.ToString(), iCount + 5, 3);
                    excel.WriteCell(dgvResult.Rows[iCount].Cells[4].Value.ToString(), iCount + 5, 4);
                }
                pbExcleTs.Value += 1;
            }
            // iCount advances even when the check above skipped the row, so the export still
            // reaches its end condition.
            iCount++;  //计时器自动执行一次，导出xml或excel计数器加1
            // With 3 rows, iCount reaches 3 on the third tick. At that point the timer stops, the
            // buttons and panel are restored, and the file or workbook is finished.
            if (iCount >= dgvResult.RowCount)
            {    //控制进度条    恢复保存按钮和查询按钮，
                tmrExcel.Enabled = false;
                btnSearch.Enabled = true;
                btnSave.Enabled = true;
                iCount = 0;
                goup.Visible = false;

                if (type == jx.StringTable.gt(6152))
                {   //dgvResult导出为xml结束操作
                    // The writer and stream have held the file open since the first tick; flushing
                    // and closing them here releases it.
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
                else
                {   //dgvResult导出为excel结束操作
                    // Columns are auto-fitted only after every row is written, so widths fit the
                    // widest exported value.
                    excel.AutoFitColumn(1);         //自动调整列宽
                    excel.AutoFitColumn(2);
                    excel.AutoFitColumn(3);
                    excel.AutoFitColumn(4);
                    // Borders span sheet rows 1 to Rows.Count + 4, which covers the header block
                    // plus every data row; with 3 rows that is rows 1–7 across columns 1–4.
                    excel.SetDefaultBorders(1, 1, dgvResult.Rows.Count + 4, 4);    //设置边框
                    excel.SaveWorkbookAs(file);                                      //保存指定目录        
                    excel.CloseWorkbook();                                            //关闭Excel对象连接
                    // Clearing excel leaves Dispose no workbook to close.
                    excel = null;
                }
                // Resetting type clears the finished export's extension; btnSave_Click sets it
                // again before restarting the timer.
                type = "";      //还原导出选择项
            }
        }
        #endregion

        #region Dispose (资源回收)
        /// <summary>
        /// 窗体资源回收
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes tmrExcel, which stops further ticks before the
            // open file or workbook is closed below.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // An export that did not reach its last row still holds its file or workbook.
            if (disposing && sw != null) sw.Close();
            if (disposing && excel != null) excel.CloseWorkbookSaving(false);
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent (初始化组件)
        /// <summary>
        /// 初始化窗体设计器支持组件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
            this.gbControl = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.ddlCalss = new System.Windows.Forms.ComboBox();
            this.lblClassName = new System.Windows.Forms.Label();
            this.ddlType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.gbResult = new System.Windows.Forms.GroupBox();
            this.goup = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.pbExcleTs = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.dgvResult = new System.Windows.Forms.DataGridView();
            this.cmsRig = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrExcel = new System.Windows.Forms.Timer(this.components);
            this.gbControl.SuspendLayout();
            this.gbResult.SuspendLayout();
            this.goup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.cmsRig.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbControl
            // 
            this.gbControl.Controls.Add(this.btnSave);
            this.gbControl.Controls.Add(this.btnSearch);
            this.gbControl.Controls.Add(this.ddlCalss);
            this.gbControl.Controls.Add(this.lblClassName);
            this.gbControl.Controls.Add(this.ddlType);
            this.gbControl.Controls.Add(this.lblType);
            this.gbControl.Controls.Add(this.dtpEnd);
            this.gbControl.Controls.Add(this.dtpBegin);
            this.gbControl.Controls.Add(this.lblEndDate);
            this.gbControl.Controls.Add(this.lblStartDate);
            this.gbControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbControl.Location = new System.Drawing.Point(0, 0);
            this.gbControl.Name = "gbControl";
            this.gbControl.Size = new System.Drawing.Size(652, 74);
            this.gbControl.TabIndex = 0;
            this.gbControl.TabStop = false;
            this.gbControl.Text = "导出选项";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(471, 45);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 24);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(560, 12);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 56);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Text = "查询(&S)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // ddlCalss
            // 
            this.ddlCalss.FormattingEnabled = true;
            this.ddlCalss.Location = new System.Drawing.Point(344, 47);
            this.ddlCalss.Name = "ddlCalss";
            this.ddlCalss.Size = new System.Drawing.Size(121, 20);
            this.ddlCalss.TabIndex = 3;
            // 
            // lblClassName
            // 
            this.lblClassName.AutoSize = true;
            this.lblClassName.Location = new System.Drawing.Point(287, 51);
            this.lblClassName.Name = "lblClassName";
            this.lblClassName.Size = new System.Drawing.Size(65, 12);
            this.lblClassName.TabIndex = 7;
            this.lblClassName.Text = "班级名称：";
            // 
            // ddlType
            // 
            this.ddlType.FormattingEnabled = true;
            this.ddlType.Location = new System.Drawing.Point(63, 48);
            this.ddlType.Name = "ddlType";
            this.ddlType.Size = new System.Drawing.Size(121, 20);
            this.ddlType.TabIndex = 2;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(6, 51);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(65, 12);
            this.lblType.TabIndex = 6;
            this.lblType.Text = "检测类型：";
            // 
            // dtpEnd
            // 
            this.dtpEnd.Location = new System.Drawing.Point(344, 20);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(200, 21);
            this.dtpEnd.TabIndex = 1;
            // 
            // dtpBegin
            // 
            this.dtpBegin.Location = new System.Drawing.Point(63, 20);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.Size = new System.Drawing.Size(200, 21);
            this.dtpBegin.TabIndex = 0;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(287, 26);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(65, 12);
            this.lblEndDate.TabIndex = 5;
            this.lblEndDate.Text = "结束日期：";
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(6, 26);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(65, 12);
            this.lblStartDate.TabIndex = 4;
            this.lblStartDate.Text = "开始日期：";
            // 
            // gbResult
            // 
            this.gbResult.Controls.Add(this.goup);
            this.gbResult.Controls.Add(this.dgvResult);
            this.gbResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbResult.Location = new System.Drawing.Point(0, 74);
            this.gbResult.Name = "gbResult";
            this.gbResult.Size = new System.Drawing.Size(652, 412);
            this.gbResult.TabIndex = 1;
            this.gbResult.TabStop = false;
            this.gbResult.Text = "检测结果";
            // 
            // goup
            // 
            this.goup.CanvasColor = System.Drawing.SystemColors.Control;
            this.goup.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.goup.Controls.Add(this.pbExcleTs);
            this.goup.Location = new System.Drawing.Point(6, 17);
            this.goup.Name = "goup";
            this.goup.Size = new System.Drawing.Size(640, 389);
            // 
            // 
            // 
            this.goup.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.goup.Style.BackColorGradientAngle = 90;
            this.goup.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.goup.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.goup.Style.BorderBottomWidth = 1;
            this.goup.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.goup.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.goup.Style.BorderLeftWidth = 1;
            this.goup.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.goup.Style.BorderRightWidth = 1;
            this.goup.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.goup.Style.BorderTopWidth = 1;
            this.goup.Style.CornerDiameter = 4;
            this.goup.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.goup.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.goup.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.goup.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.goup.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.goup.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.goup.TabIndex = 1;
            this.goup.Text = "数据导出进度";
            this.goup.Visible = false;
            // 
            // pbExcleTs
            // 
            // 
            // 
            // 
            this.pbExcleTs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pbExcleTs.Location = new System.Drawing.Point(72, 137);
            this.pbExcleTs.Name = "pbExcleTs";
            this.pbExcleTs.Size = new System.Drawing.Size(488, 23);
            this.pbExcleTs.TabIndex = 0;
            this.pbExcleTs.Text = "数据导出中··";
            // 
            // dgvResult
            // 
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.AllowUserToDeleteRows = false;
            this.dgvResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResult.ContextMenuStrip = this.cmsRig;
            this.dgvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvResult.Location = new System.Drawing.Point(3, 17);
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.RowTemplate.Height = 23;
            this.dgvResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvResult.Size = new System.Drawing.Size(646, 392);
            this.dgvResult.TabIndex = 0;
            this.dgvResult.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvResult_ColumnHeaderMouseClick);
            // 
            // cmsRig
            // 
            this.cmsRig.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDelete});
            this.cmsRig.Name = "cmsRig";
            this.cmsRig.Size = new System.Drawing.Size(101, 26);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(100, 22);
            this.tsmiDelete.Text = "删除记录";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // tmrExcel
            // 
            this.tmrExcel.Interval = 20;
            this.tmrExcel.Tick += new System.EventHandler(this.tmrExcel_Tick);
            // 
            // ReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 486);
            this.Controls.Add(this.gbResult);
            this.Controls.Add(this.gbControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "欺骗检测";
            this.Shown += new System.EventHandler(this.ReportForm_Shown);
            this.gbControl.ResumeLayout(false);
            this.gbControl.PerformLayout();
            this.gbResult.ResumeLayout(false);
            this.goup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.cmsRig.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
