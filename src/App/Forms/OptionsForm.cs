/*
 * Edits the owning StudentPickerForm's settings, keeps a list of named records, and imports a
 * tab-separated file. On load it copies the owner's pick interval and button color into the
 * controls, and OK writes them back. The records tab keeps the list box in step with
 * RecordRepository on add and delete. For an import, the button click stores the chosen path and
 * starts a timer. Each tick then reads one line and passes its fields to ClassData.LogOperation,
 * while a progress panel covers the form; importFilePath and importReader carry state from the
 * click through the ticks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Attendance;
using DataAccess;
using StudentPicker;
using jx;

namespace App.Forms
{
    public class OptionsForm : Form
    {
        public OptionsForm()
        {
            this.InitializeComponent();
            this.Load += new EventHandler(this.OptionsForm_Load);
        }

        private void OptionsForm_Load(object sender, EventArgs args)
        {
            // The form must be shown with a StudentPickerForm as its Owner: any other owner type
            // makes this cast throw, and a null owner fails on the next line.
            StudentPickerForm pickerForm = (StudentPickerForm)this.Owner;
            this.intervalTextBox.Text = Convert.ToString(pickerForm.pickIntervalMs);
            this.colorPickerButton.SelectedColor = pickerForm.GetButtonColor();
            this.recordsListBox.Items.AddRange(RecordRepository.GetRecordNames().ToArray());
        }

        private void cancelButton_Click(object sender, EventArgs args)
        {
            this.Close();
        }

        private void okButton_Click(object sender, EventArgs args)
        {
            try
            {
                // A non-numeric interval makes int.Parse throw here, before the owner is touched;
                // the empty catch drops the error, so the form closes with nothing applied.
                LicenseCheck.LicenseManager.WriteCountLog(int.Parse(this.intervalTextBox.Text));
                StudentPickerForm pickerForm = (StudentPickerForm)this.Owner;
                pickerForm.pickIntervalMs = int.Parse(this.intervalTextBox.Text);
                pickerForm.SetButtonColor(this.colorPickerButton.SelectedColor);
            }
            catch
            {
            }
            this.Close();
        }

        private void resetButton_Click(object sender, EventArgs args)
        {
            // ClassData.ResetState runs only when the user answers Yes.
            if (MessageBox.Show(StringTable.gt(2478), StringTable.gt(2542), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ClassData.ResetState();
                MessageBox.Show(StringTable.gt(2550));
            }
        }

        private void recordsListBox_SelectedIndexChanged(object sender, EventArgs args)
        {
            // SelectedIndex is -1 when the selection is cleared, for example after a delete
            // removes the selected item, so the text box is filled only for a real index.
            if (this.recordsListBox.SelectedIndex >= 0 && this.recordsListBox.SelectedIndex < this.recordsListBox.Items.Count)
            {
                this.recordTextBox.Text = this.recordsListBox.SelectedItem.ToString();
            }
        }

        private void deleteButton_Click(object sender, EventArgs args)
        {
            if (MessageBox.Show(StringTable.gt(2562), StringTable.gt(2580), MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // The repository is updated first with the trimmed text, then matching list
                // entries are removed.
                RecordRepository.RemoveRecord(this.recordTextBox.Text.Trim());
                int i = 0;
                // i advances only when nothing was removed, because RemoveAt shifts the next item
                // into slot i. After a removal, later comparisons use the cleared text box.
                while (i < this.recordsListBox.Items.Count)
                {
                    if (this.recordsListBox.Items[i].ToString().Equals(this.recordTextBox.Text.Trim()))
                    {
                        this.recordsListBox.Items.RemoveAt(i);
                        this.recordTextBox.Text = "";
                    }
                    else
                    {
                        i = i + 1;
                    }
                }
            }
        }

        private void addButton_Click(object sender, EventArgs args)
        {
            // Blank or whitespace-only text is ignored; nothing checks for duplicates here, so
            // adding the same name twice lists it twice.
            if (this.recordTextBox.Text.Trim().Length > 0)
            {
                RecordRepository.AddRecord(this.recordTextBox.Text.Trim());
                this.recordsListBox.Items.Add(this.recordTextBox.Text.Trim());
            }
        }

        private void importButton_Click(object sender, EventArgs args)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = StringTable.gt(2592);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The click only records the path and starts the timer; the file is opened on the
                // first tick.
                this.importFilePath = dialog.FileName;
                this.importTimer.Enabled = true;
            }
        }

        private void importTimer_Tick(object sender, EventArgs args)
        {
            string line = "";
            // importButton.Enabled serves as the not-started flag. The first tick disables the
            // button, stretches the progress panel over the form, opens the file and reads the
            // header line.
            if (this.importButton.Enabled)
            {
                this.importButton.Enabled = false;
                this.progressPanel.Visible = true;
                this.progressPanel.Left = 0;
                this.progressPanel.Top = 0;
                this.progressPanel.Width = this.Width;
                this.progressPanel.Height = this.Height;
                this.importReader = new StreamReader(this.importFilePath, Encoding.UTF8);
                line = this.importReader.ReadLine();
                string[] parts = line.Split(new char[]
                {
                    '\u0009'
                });
                // The header's second tab-separated field sets the progress bar maximum; a header
                // with no tab throws here.
                this.importProgressBar.Maximum = int.Parse(parts[1]);
                this.importProgressBar.Value = 0;
            }
            // Every tick, including the first one right after the header, imports at most one
            // line. At 20 ms per tick, 500 records take about 10 seconds.
            if ((line = this.importReader.ReadLine()) != null)
            {
                string[] parts = line.Split(new char[]
                {
                    '\u0009'
                });
                // Each record line needs at least four tab-separated fields; a shorter one is
                // skipped.
                if (parts.Length >= 4)
                {
                    ClassData.LogOperation(parts[0], parts[1], parts[2], parts[3]);
                    this.importProgressBar.Value = this.importProgressBar.Value + 1;
                }
            }
            else
            {
                // Re-enabling the button resets the not-started flag for the next import.
                this.importTimer.Enabled = false;
                this.importButton.Enabled = true;
                this.progressPanel.Visible = false;
                this.importReader.Close();
                MessageBox.Show(StringTable.gt(2630));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // An import that did not reach the end of its file still holds it open.
            if (disposing && this.importReader != null)
            {
                this.importReader.Close();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three tab panels, grouped by content: the interval and color controls; the record
        /// list with add and delete; and import and reset with a hidden progress panel. Control
        /// names and captions come from StringTable, and the import timer starts disabled with a 20
        /// ms interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.intervalLabel = new LabelX();
            this.intervalTextBox = new TextBoxX();
            this.okButton = new ButtonX();
            this.cancelButton = new ButtonX();
            this.resetButton = new ButtonX();
            this.colorLabel = new LabelX();
            this.colorPickerButton = new ColorPickerButton();
            this.tabControl = new SuperTabControl();
            this.dataPanel = new SuperTabControlPanel();
            this.progressPanel = new GroupPanel();
            this.importProgressBar = new ProgressBarX();
            this.importButton = new ButtonX();
            this.dataTab = new SuperTabItem();
            this.recordsPanel = new SuperTabControlPanel();
            this.addButton = new ButtonX();
            this.deleteButton = new ButtonX();
            this.recordTextBox = new TextBoxX();
            this.recordsListBox = new ListBox();
            this.recordsTab = new SuperTabItem();
            this.generalPanel = new SuperTabControlPanel();
            this.generalTab = new SuperTabItem();
            this.importTimer = new Timer(this.components);
            this.tabControl.BeginInit();
            this.tabControl.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.recordsPanel.SuspendLayout();
            this.generalPanel.SuspendLayout();
            this.SuspendLayout();
            this.intervalLabel.BackgroundStyle.CornerType = eCornerType.Square;
            this.intervalLabel.Location = new Point(3, 13);
            this.intervalLabel.Name = StringTable.gt(2646);
            this.intervalLabel.Size = new Size(159, 23);
            this.intervalLabel.TabIndex = 0;
            this.intervalLabel.Text = StringTable.gt(2664);
            this.intervalTextBox.Border.Class = StringTable.gt(2694);
            this.intervalTextBox.Border.CornerType = eCornerType.Square;
            this.intervalTextBox.Location = new Point(154, 13);
            this.intervalTextBox.Name = StringTable.gt(2724);
            this.intervalTextBox.Size = new Size(82, 21);
            this.intervalTextBox.TabIndex = 1;
            this.okButton.AccessibleRole = AccessibleRole.PushButton;
            this.okButton.ColorTable = eButtonColor.OrangeWithBackground;
            this.okButton.Location = new Point(228, 180);
            this.okButton.Name = StringTable.gt(2746);
            this.okButton.Size = new Size(75, 23);
            this.okButton.Style = eDotNetBarStyle.VS2005;
            this.okButton.TabIndex = 2;
            this.okButton.Text = StringTable.gt(2766);
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton.AccessibleRole = AccessibleRole.PushButton;
            this.cancelButton.ColorTable = eButtonColor.OrangeWithBackground;
            this.cancelButton.Location = new Point(309, 180);
            this.cancelButton.Name = StringTable.gt(2774);
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Style = eDotNetBarStyle.VS2005;
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = StringTable.gt(2794);
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            this.resetButton.AccessibleRole = AccessibleRole.PushButton;
            this.resetButton.ColorTable = eButtonColor.OrangeWithBackground;
            this.resetButton.Location = new Point(38, 92);
            this.resetButton.Name = StringTable.gt(2802);
            this.resetButton.Size = new Size(91, 23);
            this.resetButton.Style = eDotNetBarStyle.VS2005;
            this.resetButton.TabIndex = 4;
            this.resetButton.Text = StringTable.gt(2822);
            this.resetButton.Click += new EventHandler(this.resetButton_Click);
            this.colorLabel.BackgroundStyle.CornerType = eCornerType.Square;
            this.colorLabel.Location = new Point(3, 42);
            this.colorLabel.Name = StringTable.gt(2838);
            this.colorLabel.Size = new Size(159, 23);
            this.colorLabel.TabIndex = 5;
            this.colorLabel.Text = StringTable.gt(2856);
            this.colorPickerButton.AccessibleRole = AccessibleRole.PushButton;
            this.colorPickerButton.ColorTable = eButtonColor.OrangeWithBackground;
            this.colorPickerButton.Image = (Image)resources.GetObject(StringTable.gt(2876));
            this.colorPickerButton.Location = new Point(125, 42);
            this.colorPickerButton.Name = StringTable.gt(2928);
            this.colorPickerButton.SelectedColorImageRectangle = new Rectangle(2, 2, 12, 12);
            this.colorPickerButton.Size = new Size(37, 23);
            this.colorPickerButton.Style = eDotNetBarStyle.Metro;
            this.colorPickerButton.TabIndex = 6;
            this.tabControl.ControlBox.CloseBox.Name = "";
            this.tabControl.ControlBox.MenuBox.Name = "";
            this.tabControl.ControlBox.Name = "";
            this.tabControl.ControlBox.SubItems.AddRange(new BaseItem[]
            {
                this.tabControl.ControlBox.MenuBox,
                this.tabControl.ControlBox.CloseBox
            });
            this.tabControl.Controls.Add(this.generalPanel);
            this.tabControl.Controls.Add(this.dataPanel);
            this.tabControl.Controls.Add(this.recordsPanel);
            this.tabControl.Dock = DockStyle.Top;
            this.tabControl.Location = new Point(0, 0);
            this.tabControl.Name = StringTable.gt(2968);
            this.tabControl.ReorderTabsEnabled = true;
            this.tabControl.SelectedTabFont = new Font(StringTable.gt(3004), 9f, FontStyle.Bold);
            this.tabControl.SelectedTabIndex = 1;
            this.tabControl.Size = new Size(401, 164);
            this.tabControl.TabFont = new Font(StringTable.gt(3012), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.tabControl.TabIndex = 7;
            this.tabControl.Tabs.AddRange(new BaseItem[]
            {
                this.generalTab,
                this.recordsTab,
                this.dataTab
            });
            this.tabControl.Text = StringTable.gt(3020);
            this.dataPanel.Controls.Add(this.progressPanel);
            this.dataPanel.Controls.Add(this.importButton);
            this.dataPanel.Controls.Add(this.resetButton);
            this.dataPanel.Dock = DockStyle.Fill;
            this.dataPanel.Location = new Point(0, 0);
            this.dataPanel.Name = StringTable.gt(3056);
            this.dataPanel.Size = new Size(401, 164);
            this.dataPanel.TabIndex = 0;
            this.dataPanel.TabItem = this.dataTab;
            this.progressPanel.CanvasColor = SystemColors.Control;
            this.progressPanel.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.progressPanel.Controls.Add(this.importProgressBar);
            this.progressPanel.Location = new Point(41, 72);
            this.progressPanel.Name = StringTable.gt(3102);
            this.progressPanel.Size = new Size(159, 103);
            this.progressPanel.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.progressPanel.Style.BackColorGradientAngle = 90;
            this.progressPanel.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.progressPanel.Style.BorderBottom = eStyleBorderType.Solid;
            this.progressPanel.Style.BorderBottomWidth = 1;
            this.progressPanel.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.progressPanel.Style.BorderLeft = eStyleBorderType.Solid;
            this.progressPanel.Style.BorderLeftWidth = 1;
            this.progressPanel.Style.BorderRight = eStyleBorderType.Solid;
            this.progressPanel.Style.BorderRightWidth = 1;
            this.progressPanel.Style.BorderTop = eStyleBorderType.Solid;
            this.progressPanel.Style.BorderTopWidth = 1;
            this.progressPanel.Style.CornerDiameter = 4;
            this.progressPanel.Style.CornerType = eCornerType.Rounded;
            this.progressPanel.Style.TextAlignment = eStyleTextAlignment.Center;
            this.progressPanel.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.progressPanel.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.progressPanel.StyleMouseDown.CornerType = eCornerType.Square;
            this.progressPanel.StyleMouseOver.CornerType = eCornerType.Square;
            this.progressPanel.TabIndex = 8;
            this.progressPanel.Text = StringTable.gt(3128);
            this.progressPanel.Visible = false;
            this.importProgressBar.BackgroundStyle.CornerType = eCornerType.Square;
            this.importProgressBar.Location = new Point(35, 81);
            this.importProgressBar.Name = StringTable.gt(3144);
            this.importProgressBar.Size = new Size(297, 23);
            this.importProgressBar.TabIndex = 0;
            this.importProgressBar.Text = StringTable.gt(3174);
            this.importButton.AccessibleRole = AccessibleRole.PushButton;
            this.importButton.ColorTable = eButtonColor.OrangeWithBackground;
            this.importButton.Location = new Point(38, 17);
            this.importButton.Name = StringTable.gt(3204);
            this.importButton.Size = new Size(91, 23);
            this.importButton.Style = eDotNetBarStyle.VS2005;
            this.importButton.TabIndex = 5;
            this.importButton.Text = StringTable.gt(3224);
            this.importButton.Click += new EventHandler(this.importButton_Click);
            this.dataTab.AttachedControl = this.dataPanel;
            this.dataTab.GlobalItem = false;
            this.dataTab.Name = StringTable.gt(3236);
            this.dataTab.Text = StringTable.gt(3266);
            this.recordsPanel.Controls.Add(this.addButton);
            this.recordsPanel.Controls.Add(this.deleteButton);
            this.recordsPanel.Controls.Add(this.recordTextBox);
            this.recordsPanel.Controls.Add(this.recordsListBox);
            this.recordsPanel.Dock = DockStyle.Fill;
            this.recordsPanel.Location = new Point(0, 0);
            this.recordsPanel.Name = StringTable.gt(3274);
            this.recordsPanel.Size = new Size(401, 164);
            this.recordsPanel.TabIndex = 0;
            this.recordsPanel.TabItem = this.recordsTab;
            this.addButton.AccessibleRole = AccessibleRole.PushButton;
            this.addButton.ColorTable = eButtonColor.OrangeWithBackground;
            this.addButton.Location = new Point(309, 57);
            this.addButton.Name = StringTable.gt(3320);
            this.addButton.Size = new Size(75, 23);
            this.addButton.Style = eDotNetBarStyle.VS2005;
            this.addButton.TabIndex = 4;
            this.addButton.Text = StringTable.gt(3340);
            this.addButton.Click += new EventHandler(this.addButton_Click);
            this.deleteButton.AccessibleRole = AccessibleRole.PushButton;
            this.deleteButton.ColorTable = eButtonColor.OrangeWithBackground;
            this.deleteButton.Location = new Point(219, 57);
            this.deleteButton.Name = StringTable.gt(3348);
            this.deleteButton.Size = new Size(75, 23);
            this.deleteButton.Style = eDotNetBarStyle.VS2005;
            this.deleteButton.TabIndex = 3;
            this.deleteButton.Text = StringTable.gt(3368);
            this.deleteButton.Click += new EventHandler(this.deleteButton_Click);
            this.recordTextBox.Border.Class = StringTable.gt(3376);
            this.recordTextBox.Border.CornerType = eCornerType.Square;
            this.recordTextBox.Location = new Point(219, 12);
            this.recordTextBox.Name = StringTable.gt(3406);
            this.recordTextBox.Size = new Size(165, 21);
            this.recordTextBox.TabIndex = 1;
            this.recordsListBox.Dock = DockStyle.Left;
            this.recordsListBox.FormattingEnabled = true;
            this.recordsListBox.ItemHeight = 12;
            this.recordsListBox.Location = new Point(0, 0);
            this.recordsListBox.Name = StringTable.gt(3428);
            this.recordsListBox.Size = new Size(185, 160);
            this.recordsListBox.TabIndex = 0;
            this.recordsListBox.SelectedIndexChanged += new EventHandler(this.recordsListBox_SelectedIndexChanged);
            this.recordsTab.AttachedControl = this.recordsPanel;
            this.recordsTab.GlobalItem = false;
            this.recordsTab.Name = StringTable.gt(3448);
            this.recordsTab.Text = StringTable.gt(3478);
            this.generalPanel.Controls.Add(this.intervalTextBox);
            this.generalPanel.Controls.Add(this.colorPickerButton);
            this.generalPanel.Controls.Add(this.intervalLabel);
            this.generalPanel.Controls.Add(this.colorLabel);
            this.generalPanel.Dock = DockStyle.Fill;
            this.generalPanel.Location = new Point(0, 28);
            this.generalPanel.Name = StringTable.gt(3490);
            this.generalPanel.Size = new Size(401, 136);
            this.generalPanel.TabIndex = 1;
            this.generalPanel.TabItem = this.generalTab;
            this.generalTab.AttachedControl = this.generalPanel;
            this.generalTab.GlobalItem = false;
            this.generalTab.Name = StringTable.gt(3536);
            this.generalTab.Text = StringTable.gt(3566);
            this.importTimer.Interval = 20;
            this.importTimer.Tick += new EventHandler(this.importTimer_Tick);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(401, 215);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.gt(3574);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.gt(3590);
            this.tabControl.EndInit();
            this.tabControl.ResumeLayout(false);
            this.dataPanel.ResumeLayout(false);
            this.progressPanel.ResumeLayout(false);
            this.recordsPanel.ResumeLayout(false);
            this.generalPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set by the import click and read once, on the first timer tick.
        /// </summary>
        private string importFilePath;

        /// <summary>
        /// Open from the first import tick until end of file or Dispose.
        /// </summary>
        private StreamReader importReader;

        private IContainer components;

        private LabelX intervalLabel;

        private TextBoxX intervalTextBox;

        private ButtonX okButton;

        private ButtonX cancelButton;

        private ButtonX resetButton;

        private LabelX colorLabel;

        private ColorPickerButton colorPickerButton;

        private SuperTabControl tabControl;

        private SuperTabControlPanel generalPanel;

        private SuperTabItem generalTab;

        private SuperTabControlPanel dataPanel;

        private SuperTabItem dataTab;

        private SuperTabControlPanel recordsPanel;

        private SuperTabItem recordsTab;

        private ListBox recordsListBox;

        private ButtonX addButton;

        private ButtonX deleteButton;

        private TextBoxX recordTextBox;

        private ButtonX importButton;

        private GroupPanel progressPanel;

        private ProgressBarX importProgressBar;

        /// <summary>
        /// Started by importButton_Click and stopped by the tick that reaches end of file.
        /// </summary>
        private Timer importTimer;
    }
}
