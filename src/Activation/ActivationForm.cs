using System;
using System.Drawing;
using System.Windows.Forms;
using LicenseCheck;

namespace Activation
{
    /// <summary>
    /// 软件注册：显示本机机器码，输入注册码并显示注册结果
    /// </summary>
    public class ActivationForm : Form
    {
        private Label machineCodeLabel;
        private TextBox machineCodeTextBox;
        private Label codeLabel;
        private TextBox codeTextBox;
        private Button registerButton;
        private Label resultLabel;

        public ActivationForm()
        {
            InitializeComponent();
            try
            {
                machineCodeTextBox.Text = LicenseManager.GetMachineCode();
            }
            catch (Exception)
            {
                machineCodeTextBox.Text = "无法读取本机机器码";
            }
            ShowStatus();
        }

        private void registerButton_Click(object sender, EventArgs e)
        {
            try
            {
                LicenseManager.SaveRegistration(codeTextBox.Text.Trim());
            }
            catch (Exception)
            {
            }
            ShowStatus();
        }

        private void ShowStatus()
        {
            resultLabel.Text = LicenseManager.GetRegistrationStatus() ? "已注册" : "未注册";
        }

        private void InitializeComponent()
        {
            machineCodeLabel = new Label();
            machineCodeTextBox = new TextBox();
            codeLabel = new Label();
            codeTextBox = new TextBox();
            registerButton = new Button();
            resultLabel = new Label();
            SuspendLayout();
            machineCodeLabel.AutoSize = true;
            machineCodeLabel.Location = new Point(12, 18);
            machineCodeLabel.Text = "机器码：";
            machineCodeTextBox.Location = new Point(80, 15);
            machineCodeTextBox.ReadOnly = true;
            machineCodeTextBox.Size = new Size(280, 21);
            machineCodeTextBox.TabIndex = 0;
            codeLabel.AutoSize = true;
            codeLabel.Location = new Point(12, 50);
            codeLabel.Text = "注册码：";
            codeTextBox.Location = new Point(80, 47);
            codeTextBox.Size = new Size(280, 21);
            codeTextBox.TabIndex = 1;
            registerButton.Location = new Point(285, 80);
            registerButton.Size = new Size(75, 23);
            registerButton.TabIndex = 2;
            registerButton.Text = "注册";
            registerButton.Click += new EventHandler(registerButton_Click);
            resultLabel.AutoSize = true;
            resultLabel.Location = new Point(12, 85);
            AcceptButton = registerButton;
            ClientSize = new Size(374, 116);
            Controls.Add(machineCodeLabel);
            Controls.Add(machineCodeTextBox);
            Controls.Add(codeLabel);
            Controls.Add(codeTextBox);
            Controls.Add(registerButton);
            Controls.Add(resultLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "软件注册";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
