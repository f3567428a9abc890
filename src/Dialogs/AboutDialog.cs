/*
 * Shows a fixed-size dialog whose serial label displays the stored license key between tinted
 * header and footer panels. The constructor builds the controls before loading the key into that
 * label, and on Load the header separator moves to the header's bottom edge.
 */
using jx;

namespace Dialogs {
    public class AboutDialog : System.Windows.Forms.Form {
        private string licenseKey;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Panel footerPanel;
        private System.Windows.Forms.Label footerSeparatorLabel;
        private System.Windows.Forms.Button registerButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Label headerSeparatorLabel;
        private System.Windows.Forms.Label footerNoteLabel;
        private System.Windows.Forms.Label footerTitleLabel;
        private System.Windows.Forms.Label serialLabel;
        private System.Windows.Forms.Label descriptionLabel;

        public AboutDialog() {
            // Called before any StringTable lookup in this class.
            Bootstrap.BootstrapLoader.InitializeStatics();
            licenseKey = StringTable.gt(7488);
            components = null;
            InitializeComponent();
            licenseKey = LicenseCheck.LicenseManager.LoadEncryptedKey();
            // Needs InitializeComponent to have run, since serialLabel is created there, and this
            // overwrites its designer text.
            serialLabel.Text = StringTable.gt(7504) + licenseKey + StringTable.gt(7516);
        }

        private void AboutDialog_Load(object sender, System.EventArgs e) {
            // With the 55-pixel header this puts the 2-pixel separator at Top 52, flush with the
            // bottom, instead of the designer's 26.
            headerSeparatorLabel.Top = headerPanel.Height - 3;
            headerSeparatorLabel.Left = 0;
        }

        private void closeButton_Click(object sender , System.EventArgs e) {
            Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            if (StringTable.j(100)) {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialogs.AboutDialog));
                headerPanel = new System.Windows.Forms.Panel();
                headerSeparatorLabel = new System.Windows.Forms.Label();
                titleLabel = new System.Windows.Forms.Label();
                footerPanel = new System.Windows.Forms.Panel();
                footerTitleLabel = new System.Windows.Forms.Label();
                footerNoteLabel = new System.Windows.Forms.Label();
                footerSeparatorLabel = new System.Windows.Forms.Label();
                contentPanel = new System.Windows.Forms.Panel();
                serialLabel = new System.Windows.Forms.Label();
                descriptionLabel = new System.Windows.Forms.Label();
                registerButton = new System.Windows.Forms.Button();
                closeButton = new System.Windows.Forms.Button();
                headerPanel.SuspendLayout();
                footerPanel.SuspendLayout();
                contentPanel.SuspendLayout();
                SuspendLayout();
                headerPanel.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
                headerPanel.Controls.Add(headerSeparatorLabel);
                headerPanel.Controls.Add(titleLabel);
                headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
                headerPanel.Location = new System.Drawing.Point(0, 0);
                headerPanel.Name = StringTable.gt(7522);
                headerPanel.Size = new System.Drawing.Size(427, 55);
                headerPanel.TabIndex = 4;
                headerSeparatorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                headerSeparatorLabel.Location = new System.Drawing.Point(-2, 26);
                headerSeparatorLabel.Name = StringTable.gt(7538);
                headerSeparatorLabel.Size = new System.Drawing.Size(430, 2);
                headerSeparatorLabel.TabIndex = 6;
                titleLabel.AutoSize = true;
                titleLabel.Font = new System.Drawing.Font(StringTable.gt(7554), 30f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)134));
                titleLabel.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
                titleLabel.Location = new System.Drawing.Point(61, 9);
                titleLabel.Name = StringTable.gt(7562);
                titleLabel.Size = new System.Drawing.Size(304, 40);
                titleLabel.TabIndex = 5;
                titleLabel.Text = StringTable.gt(7578);
                footerPanel.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
                footerPanel.Controls.Add(footerTitleLabel);
                footerPanel.Controls.Add(footerNoteLabel);
                footerPanel.Controls.Add(footerSeparatorLabel);
                footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
                footerPanel.Location = new System.Drawing.Point(0, 175);
                footerPanel.Name = StringTable.gt(7596);
                footerPanel.Size = new System.Drawing.Size(427, 63);
                footerPanel.TabIndex = 5;
                footerTitleLabel.AutoSize = true;
                footerTitleLabel.Font = new System.Drawing.Font(StringTable.gt(7612), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)134));
                footerTitleLabel.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
                footerTitleLabel.Location = new System.Drawing.Point(136, 12);
                footerTitleLabel.Name = StringTable.gt(7620);
                footerTitleLabel.Size = new System.Drawing.Size(116, 16);
                footerTitleLabel.TabIndex = 7;
                footerTitleLabel.Text = StringTable.gt(7636);
                footerNoteLabel.AutoSize = true;
                footerNoteLabel.Font = new System.Drawing.Font(StringTable.gt(7664), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)134));
                footerNoteLabel.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
                footerNoteLabel.Location = new System.Drawing.Point(3, 38);
                footerNoteLabel.Name = StringTable.gt(7672);
                footerNoteLabel.Size = new System.Drawing.Size(420, 16);
                footerNoteLabel.TabIndex = 6;
                footerNoteLabel.Text = StringTable.gt(7688);
                footerSeparatorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                footerSeparatorLabel.Dock = System.Windows.Forms.DockStyle.Top;
                footerSeparatorLabel.Location = new System.Drawing.Point(0, 0);
                footerSeparatorLabel.Name = StringTable.gt(7764);
                footerSeparatorLabel.Size = new System.Drawing.Size(427, 2);
                footerSeparatorLabel.TabIndex = 3;
                contentPanel.BackColor = System.Drawing.Color.White;
                contentPanel.Controls.Add(serialLabel);
                contentPanel.Controls.Add(descriptionLabel);
                contentPanel.Controls.Add(registerButton);
                contentPanel.Controls.Add(closeButton);
                contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                contentPanel.Location = new System.Drawing.Point(0, 55);
                contentPanel.Name = StringTable.gt(7780);
                contentPanel.Size = new System.Drawing.Size(427, 120);
                contentPanel.TabIndex = 6;
                serialLabel.BackColor = System.Drawing.Color.Transparent;
                serialLabel.Font = new System.Drawing.Font(StringTable.gt(7796), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
                serialLabel.ForeColor = System.Drawing.Color.Black;
                serialLabel.Location = new System.Drawing.Point(12, 25);
                serialLabel.Name = StringTable.gt(7804);
                serialLabel.Size = new System.Drawing.Size(263, 18);
                serialLabel.TabIndex = 8;
                serialLabel.Text = StringTable.gt(7820);
                descriptionLabel.BackColor = System.Drawing.Color.Transparent;
                descriptionLabel.Font = new System.Drawing.Font(StringTable.gt(7844), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)134));
                descriptionLabel.ForeColor = System.Drawing.Color.Black;
                descriptionLabel.Location = new System.Drawing.Point(12, 57);
                descriptionLabel.Name = StringTable.gt(7852);
                descriptionLabel.Size = new System.Drawing.Size(300, 53);
                descriptionLabel.TabIndex = 7;
                descriptionLabel.Text = StringTable.gt(7868);
                registerButton.BackColor = System.Drawing.SystemColors.ButtonFace;
                registerButton.Location = new System.Drawing.Point(331, 53);
                registerButton.Name = StringTable.gt(8062);
                registerButton.Size = new System.Drawing.Size(75, 23);
                registerButton.TabIndex = 3;
                registerButton.Text = StringTable.gt(8080);
                registerButton.UseVisualStyleBackColor = false;
                closeButton.BackColor = System.Drawing.SystemColors.ButtonFace;
                closeButton.Location = new System.Drawing.Point(331, 82);
                closeButton.Name = StringTable.gt(8088);
                closeButton.Size = new System.Drawing.Size(75, 23);
                closeButton.TabIndex = 2;
                closeButton.Text = StringTable.gt(8106);
                closeButton.UseVisualStyleBackColor = false;
                closeButton.Click += new System.EventHandler(closeButton_Click);
                AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
                AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                BackColor = System.Drawing.SystemColors.Control;
                ClientSize = new System.Drawing.Size(427, 238);
                Controls.Add(contentPanel);
                Controls.Add(footerPanel);
                Controls.Add(headerPanel);
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.gt(8114))));
                MaximizeBox = false;
                MinimizeBox = false;
                Name = StringTable.gt(8138);
                ShowInTaskbar = false;
                StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                Text = StringTable.gt(8160);
                Load += new System.EventHandler(AboutDialog_Load);
                headerPanel.ResumeLayout(false);
                headerPanel.PerformLayout();
                footerPanel.ResumeLayout(false);
                footerPanel.PerformLayout();
                contentPanel.ResumeLayout(false);
                ResumeLayout(false);
            }
        }
    }
}
