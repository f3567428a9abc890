/*
 * Shows a reason-entry form whose combo box lists record names from RecordRepository, replacing
 * the designer items after layout is built. Picking a name copies it into the editable text box.
 * OK closes only when the trimmed text is non-blank and sets the flag behind OK; callers read OK
 * and Reason after the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jx;
using DataAccess;
using Bootstrap;
using System.Collections;

namespace ReasonPicker
{
	public class ReasonDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer
			components=null;
		private System.Windows.Forms.Label reasonLabel;
		private System.Windows.Forms.ComboBox reasonComboBox;
		private System.Windows.Forms.TextBox reasonTextBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private bool confirmed;

		protected override void Dispose(bool disposing)
		{
			if (disposing&&components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			if (StringTable.j(72))
			{
			this.reasonLabel=new System.Windows.Forms.Label();
			reasonComboBox=new System.Windows.Forms.ComboBox();
			reasonTextBox=new System.Windows.Forms.TextBox();
			okButton=new System.Windows.Forms.Button();
			this.cancelButton=new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.reasonLabel.AutoSize=true;
			this.reasonLabel.Location=new System.Drawing.Point(-1, 18);
			this.reasonLabel.Name=StringTable.gt(5530);
			this.reasonLabel.Size=new System.Drawing.Size(65, 12);
			this.reasonLabel.TabIndex=0;
			this.reasonLabel.Text=StringTable.gt(5546);
			reasonComboBox.FormattingEnabled=true;
			reasonComboBox.Items.AddRange(new object[] { StringTable.gt(5560), StringTable.gt(5568), StringTable.gt(5588), StringTable.gt(5598) });
			reasonComboBox.Location=new System.Drawing.Point(70, 15);
			reasonComboBox.Name=StringTable.gt(5614);
			reasonComboBox.Size=new System.Drawing.Size(197, 20);
			reasonComboBox.TabIndex=1;
			reasonComboBox.SelectedIndexChanged+=new System.EventHandler(reasonComboBox_SelectedIndexChanged);
			reasonTextBox.BackColor=System.Drawing.Color.FromArgb(255, 255, 128);
			reasonTextBox.Location=new System.Drawing.Point(1, 41);
			reasonTextBox.Multiline=true;
			reasonTextBox.Name=StringTable.gt(5642);
			reasonTextBox.Size=new System.Drawing.Size(402, 156);
			reasonTextBox.TabIndex=2;
			okButton.BackColor=System.Drawing.Color.Transparent;
			okButton.FlatAppearance.BorderSize=0;
			okButton.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
			okButton.Font=new System.Drawing.Font(StringTable.gt(5658), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			okButton.ForeColor=System.Drawing.Color.Peru;
			okButton.Image=global::randomStudent.Properties.Resources.btn;
			okButton.Location=new System.Drawing.Point(104, 221);
			okButton.Name=StringTable.gt(5666);
			okButton.Size=new System.Drawing.Size(75, 23);
			okButton.TabIndex=21;
			okButton.Tag="";
			okButton.Text=StringTable.gt(5686);
			okButton.UseVisualStyleBackColor=false;
			okButton.Click+=new System.EventHandler(this.okButton_Click);
			this.cancelButton.BackColor=System.Drawing.Color.Transparent;
			this.cancelButton.FlatAppearance.BorderSize=0;
			this.cancelButton.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
			this.cancelButton.Font=new System.Drawing.Font(StringTable.gt(5694), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cancelButton.ForeColor=System.Drawing.Color.Peru;
			this.cancelButton.Image=global::randomStudent.Properties.Resources.btn;
			this.cancelButton.Location=new System.Drawing.Point(214, 221);
			this.cancelButton.Name=StringTable.gt(5702);
			this.cancelButton.Size=new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex=22;
			this.cancelButton.Tag="";
			this.cancelButton.Text=StringTable.gt(5720);
			this.cancelButton.UseVisualStyleBackColor=false;
			this.cancelButton.Click+=new System.EventHandler(cancelButton_Click);
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			ClientSize=new System.Drawing.Size(404, 256);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(okButton);
			this.Controls.Add(reasonTextBox);
			this.Controls.Add(reasonComboBox);
			this.Controls.Add(this.reasonLabel);
			FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedSingle;
			MaximizeBox=false;
			MinimizeBox=false;
			this.Name=StringTable.gt(5728);
			ShowIcon=false;
			ShowInTaskbar=false;
			StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text=StringTable.gt(5746);
			TopMost=true;
			Load+=new System.EventHandler(ReasonDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
			}
		}

		public bool OK
		{ 
			get
			{
				return confirmed;
			}
		}

		public string Reason
		{
			get
			{
				return reasonTextBox.Text.Trim();
			}
		}

		public ReasonDialog()
		{
			BootstrapLoader.InitializeStatics();
			components=null;
			confirmed=false;
			InitializeComponent();

			ArrayList li = RecordRepository.GetRecordNames();
			// Drops the designer-defined items so only repository names are offered.
			reasonComboBox.Items.Clear();
			for (int i = 0; i < li.Count; i++)
				reasonComboBox.Items.Add(li[i].ToString());
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// Closing here leaves confirmed false, so OK reports cancellation.
			Close();
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Whitespace-only input counts as empty.
			if (reasonTextBox.Text.Trim().Length <= 0)
			{
				MessageBox.Show(StringTable.gt(5758));
				reasonTextBox.Focus();
				return;
			}

			confirmed=true;
			Close();
		}

		private void reasonComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Overwrites any typed text with the chosen item.
			reasonTextBox.Text=reasonComboBox.Items[reasonComboBox.SelectedIndex].ToString();
		}

		private void ReasonDialog_Load(object sender, System.EventArgs e)
		{
			if (reasonComboBox.Items.Count > 0)
				reasonComboBox.SelectedIndex=0;
			// Selecting index 0 above fires the change handler and fills the box, so this clears
			// it and the form starts empty.
			reasonTextBox.Text="";
		}
	}
}
