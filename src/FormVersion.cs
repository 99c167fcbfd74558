using System;
using System.Windows.Forms;

namespace OblaDex.Tool.SAppli_Compile_Supporter
{
	/// <summary>
	/// Version dialog: the product's name, version and maker, from the assembly's attributes.
	/// </summary>
	public class FormVersion : Form
	{
		private Label labProduct;
		private Label labVersion;
		private Label labCompany;
		private Button btnOK;

		public FormVersion()
		{
			InitializeComponent();
		}

		private void FormVersion_Load(object sender, EventArgs e)
		{
			labProduct.Text	= ProductName;
			labVersion.Text	= "Version " + GetType().Assembly.GetName().Version;
			labCompany.Text	= Application.CompanyName;
		}

		private void InitializeComponent()
		{
			this.labProduct = new System.Windows.Forms.Label();
			this.labVersion = new System.Windows.Forms.Label();
			this.labCompany = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// labProduct
			//
			this.labProduct.AutoSize = true;
			this.labProduct.Location = new System.Drawing.Point(12, 15);
			//
			// labVersion
			//
			this.labVersion.AutoSize = true;
			this.labVersion.Location = new System.Drawing.Point(12, 40);
			//
			// labCompany
			//
			this.labCompany.AutoSize = true;
			this.labCompany.Location = new System.Drawing.Point(12, 65);
			//
			// btnOK
			//
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(197, 97);
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK(&O)";
			//
			// FormVersion
			//
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(284, 132);
			this.Controls.Add(this.labProduct);
			this.Controls.Add(this.labVersion);
			this.Controls.Add(this.labCompany);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "バージョン情報";
			this.Load += new System.EventHandler(this.FormVersion_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
