/*
 * Edits the default paths and argument strings for the external tools a build uses, grouped on
 * four tab pages. On Load the text boxes are filled from static fields of StructOption, and browse
 * buttons fill a box through one shared OpenFileDialog. OK trims each path box and stops at the
 * first non-empty one that is not an existing file. Otherwise it writes every value both to an XML
 * file and back into StructOption. Cancel closes through the button's preset DialogResult and
 * touches neither.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace OblaDex.Tool.SAppli_Compile_Supporter
{
	public class FormOption : Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// btnOK_Click switches this control to the page holding a rejected path, so the
		/// highlighted box is visible.
		/// </summary>
		private TabControl tacOption;
		private TabPage tabCompiler;
		private Button btnBrowsePreverify;
		private TextBox txtPreverify;
		private Label label2;
		private Button btnBrowseJavac;
		private TextBox txtJavac;
		private Button btnCancel;
		private Button btnOK;
		/// <summary>
		/// Every browse button shares this dialog. Each handler resets its title, start name,
		/// filter and default extension, because the previous use leaves its own settings behind.
		/// </summary>
		private OpenFileDialog ofdOpen;
		private Label label3;
		private Label label4;
		private Label label5;
		private Button btnBrowseJar;
		private TextBox txtJar;
		private Label label6;
		private TabPage tabLibrary;
		private Button btnBrowseStubclass;
		private TextBox txtStubClass;
		private Label label13;
		private Label label14;
		private TabPage tabObfuscator;
		private Label label15;
		private Label label16;
		private Label label11;
		private Label label12;
		private Label label9;
		private Button btnBrowseJava;
		private TextBox txtJava;
		private Label label10;
		private Label label1;
		private Label label7;
		private Label label8;
		private Button btnBrowse7Zip;
		private TextBox txt7Zip;
		private Label label18;
		private Button btnBrowseProGuard;
		private TextBox txtProGuard;
		private Label label17;
		private TabPage tabEmulator;
		private Button btnBrowseEmulator;
		private TextBox txtEmulator;
		private Label label19;
		private Label label20;
		private Label label24;
		private Label label25;
		private Label label26;
		private Label label27;
		private Label label22;
		private Label label23;
		/// <summary>
		/// Emulator argument text is saved as typed, like txtJavacArgument.
		/// </summary>
		private TextBox txtEmulatorArgument;
		private Label label21;
		private Label label28;
		/// <summary>
		/// Unlike the path boxes, btnOK_Click saves this argument text without trimming or checking
		/// it.
		/// </summary>
		private TextBox txtJavacArgument;

		/// <summary>
		/// Every control must exist before FormOption_Load writes into the text boxes.
		/// </summary>
		public FormOption()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// The boxes start from whatever StructOption holds when the form loads, and btnOK_Click
		/// writes back to these same fields.
		/// </summary>
		private void FormOption_Load(object sender, EventArgs e)
		{
			txtJavac.Text		= StructOption.sJavac;
			txtJavacArgument.Text = StructOption.sJavacArgument;
			txtPreverify.Text	= StructOption.sPreverify;
			txtJar.Text			= StructOption.sJar;
			txt7Zip.Text		= StructOption.s7Zip;
			txtStubClass.Text	= StructOption.sStubClass;
			txtJava.Text		= StructOption.sJava;
			txtProGuard.Text	= StructOption.sProGuard;
			txtEmulator.Text	= StructOption.sEmulator;
			txtEmulatorArgument.Text = StructOption.sEmulatorArgument;
		}

		/// <summary>
		/// If the box names an existing file the dialog opens on it, otherwise on the pattern
		/// *.exe. FilterIndex 1 picks the first filter pair, executables. Cancelling the dialog
		/// leaves the box unchanged.
		/// </summary>
		private void btnBrowseJavac_Click(object sender, EventArgs e)
		{
			ofdOpen.Title		= "Javacファイルを選択";
			if(File.Exists(txtJavac.Text) == true) ofdOpen.FileName	= txtJavac.Text;
			else									ofdOpen.FileName	= "*.exe";
			ofdOpen.Filter		= "実行ファイル|*.exe|すべてのファイル|*.*";
			ofdOpen.FilterIndex	= 1;
			ofdOpen.DefaultExt	= "*.exe";
			if(ofdOpen.ShowDialog() == DialogResult.OK)
				txtJavac.Text	= ofdOpen.FileName;
		}

		/// <summary>
		/// Same steps as btnBrowseJavac_Click, aimed at txtJar.
		/// </summary>
		private void btnBrowseJar_Click(object sender, EventArgs e)
		{
			ofdOpen.Title		= "Jarファイルを選択";
			if(File.Exists(txtJar.Text) == true)	ofdOpen.FileName	= txtJar.Text;
			else									ofdOpen.FileName	= "*.exe";
			ofdOpen.Filter		= "実行ファイル|*.exe|すべてのファイル|*.*";
			ofdOpen.FilterIndex	= 1;
			ofdOpen.DefaultExt	= "*.exe";
			if(ofdOpen.ShowDialog() == DialogResult.OK)
				txtJar.Text		= ofdOpen.FileName;
		}

		private void btnBrowsePreverify_Click(object sender, EventArgs e)
		{
			ofdOpen.Title		= "Preverifyファイルを選択";
			if(File.Exists(txtPreverify.Text) == true) ofdOpen.FileName	= txtPreverify.Text;
			else										ofdOpen.FileName	= "*.exe";
			ofdOpen.Filter		= "実行ファイル|*.exe|すべてのファイル|*.*";
			ofdOpen.FilterIndex	= 1;
			ofdOpen.DefaultExt	= "*.exe";
			if(ofdOpen.ShowDialog() == DialogResult.OK)
				txtPreverify.Text	= ofdOpen.FileName;
		}

		private void btnBrowse7Zip_Click(object sender, EventArgs e)
		{
			ofdOpen.Title		= "7-Zipファイルを選択";
			if(File.Exists(txt7Zip.Text) == true) ofdOpen.FileName	= txt7Zip.Text;
			else								  ofdOpen.FileName	= "*.exe";
			ofdOpen.Filter		= "実行ファイル|*.exe|すべてのファイル|*.*";
			ofdOpen.FilterIndex	= 1;
			ofdOpen.DefaultExt	= "*.exe";
			if(ofdOpen.ShowDialog() == DialogResult.OK)
				txt7Zip.Text	= ofdOpen.FileName;
		}

		/// <summary>
		/// This picker differs from the executable ones only in looking for .zip archives, in both
		/// the start pattern and the first filter.
		/// </summary>
		private void btnBrowseStubclass_Click(object sender, EventArgs e)
		{
			ofdOpen.Title		= "StubClassesファイルを選択";
			if(File.Exists(txtStubClass.Text) == true) ofdOpen.FileName	= txtStubClass.Text;
			else										ofdOpen.FileName	= "*.zip";
			ofdOpen.Filter		= "圧縮ファイル|*.zip|すべてのファイル|*.*";
			ofdOpen.FilterIndex	= 1;
			ofdOpen.DefaultExt	= "*.zip";
			if(ofdOpen.ShowDialog() == DialogResult.OK)
				txtStubClass.Text	= ofdOpen.FileName;
		}

		private void btnBrowseJava_Click(object sender, EventArgs e)
		{
			ofdOpen.Title		= "Javaファイルを選択";
			if(File.Exists(txtJava.Text) == true) ofdOpen.FileName	= txtJava.Text;
			else								  ofdOpen.FileName	= "*.exe";
			ofdOpen.Filter		= "実行ファイル|*.exe|すべてのファイル|*.*";
			ofdOpen.FilterIndex	= 1;
			ofdOpen.DefaultExt	= "*.exe";
			if(ofdOpen.ShowDialog() == DialogResult.OK)
				txtJava.Text	= ofdOpen.FileName;
		}

		/// <summary>
		/// This picker looks for .jar files through its first filter pair, and otherwise follows
		/// the executable pickers.
		/// </summary>
		private void btnBrowseProGuard_Click(object sender, EventArgs e)
		{
			ofdOpen.Title		= "ProGuardファイルを選択";
			if(File.Exists(txtProGuard.Text) == true) ofdOpen.FileName	= txtProGuard.Text;
			else										ofdOpen.FileName	= "*.Jar";
			ofdOpen.Filter		= "Jarファイル|*.jar|すべてのファイル|*.*";
			ofdOpen.FilterIndex	= 1;
			ofdOpen.DefaultExt	= "*.Jar";
			if(ofdOpen.ShowDialog() == DialogResult.OK)
				txtProGuard.Text	= ofdOpen.FileName;
		}

		/// <summary>
		/// Same steps for the emulator executable; its argument box has no browse button.
		/// </summary>
		private void btnBrowseEmulator_Click(object sender, EventArgs e)
		{
			ofdOpen.Title		= "エミュレーターを選択";
			if(File.Exists(txtEmulator.Text) == true) ofdOpen.FileName	= txtEmulator.Text;
			else								  ofdOpen.FileName	= "*.exe";
			ofdOpen.Filter		= "実行ファイル|*.exe|すべてのファイル|*.*";
			ofdOpen.FilterIndex	= 1;
			ofdOpen.DefaultExt	= "*.exe";
			if(ofdOpen.ShowDialog() == DialogResult.OK)
				txtEmulator.Text	= ofdOpen.FileName;
		}

		/// <summary>
		/// Each path box is trimmed and the trimmed text is written back, so surrounding spaces are
		/// neither checked nor saved. An empty box passes as unset. Checks run in the order Javac,
		/// Jar, Preverify, 7-Zip, StubClass, Java, ProGuard, Emulator. For example, txtJar holding
		/// " C:\x\jar.exe " becomes "C:\x\jar.exe". If File.Exists is false, the Compiler tab is
		/// shown and the method returns before anything is written.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			txtJavac.Text		= txtJavac.Text.Trim();
			if(txtJavac.Text.Length		> 0)
			{
				if(File.Exists(txtJavac.Text) == false)
				{
					// The page must be brought forward first, or the selection would land on a
					// hidden box.
					tacOption.SelectedTab	= tabCompiler;
					txtJavac.SelectAll();
					txtJavac.Select();
					MessageBox.Show("Javacに設定されたパスは存在しません。", ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// The dialog closes with OK only once every check has passed; the result stays
					// None, so the dialog stays open after a bad path is reported.
					DialogResult = DialogResult.None;
					return;
				}
			}
			txtJar.Text			= txtJar.Text.Trim();
			if(txtJar.Text.Length> 0)
			{
				if(File.Exists(txtJar.Text) == false)
				{
					tacOption.SelectedTab	= tabCompiler;
					txtJar.SelectAll();
					txtJar.Select();
					MessageBox.Show("Jarに設定されたパスは存在しません。", ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					DialogResult = DialogResult.None;
					return;
				}
			}
			txtPreverify.Text	= txtPreverify.Text.Trim();
			if(txtPreverify.Text.Length > 0)
			{
				if(File.Exists(txtPreverify.Text) == false)
				{
					tacOption.SelectedTab	= tabCompiler;
					txtPreverify.SelectAll();
					txtPreverify.Select();
					MessageBox.Show("Preverifyに設定されたパスは存在しません。", ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					DialogResult = DialogResult.None;
					return;
				}
			}
			txt7Zip.Text		= txt7Zip.Text.Trim();
			if(txt7Zip.Text.Length > 0)
			{
				if(File.Exists(txt7Zip.Text) == false)
				{
					tacOption.SelectedTab	= tabCompiler;
					txt7Zip.SelectAll();
					txt7Zip.Select();
					MessageBox.Show("7-Zipに設定されたパスは存在しません。", ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					DialogResult = DialogResult.None;
					return;
				}
			}
			txtStubClass.Text	= txtStubClass.Text.Trim();
			if(txtStubClass.Text.Length	> 0)
			{
				if(File.Exists(txtStubClass.Text) == false)
				{
					tacOption.SelectedTab	= tabLibrary;
					txtStubClass.SelectAll();
					txtStubClass.Select();
					MessageBox.Show("StubClassに設定されたパスは存在しません。", ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					DialogResult = DialogResult.None;
					return;
				}
			}
			txtJava.Text		= txtJava.Text.Trim();
			if(txtJava.Text.Length > 0)
			{
				if(File.Exists(txtJava.Text) == false)
				{
					tacOption.SelectedTab	= tabObfuscator;
					txtJava.SelectAll();
					txtJava.Select();
					MessageBox.Show("Javaに設定されたパスは存在しません。", ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					DialogResult = DialogResult.None;
					return;
				}
			}
			txtProGuard.Text	= txtProGuard.Text.Trim();
			if(txtProGuard.Text.Length > 0)
			{
				if(File.Exists(txtProGuard.Text) == false)
				{
					tacOption.SelectedTab	= tabObfuscator;
					txtProGuard.SelectAll();
					txtProGuard.Select();
					MessageBox.Show("ProGuardに設定されたパスは存在しません。", ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					DialogResult = DialogResult.None;
					return;
				}
			}
			txtEmulator.Text	= txtEmulator.Text.Trim();
			if(txtEmulator.Text.Length > 0)
			{
				if(File.Exists(txtEmulator.Text) == false)
				{
					tacOption.SelectedTab	= tabEmulator;
					txtEmulator.SelectAll();
					txtEmulator.Select();
					MessageBox.Show("エミュレーターに設定されたパスは存在しません。", ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					DialogResult = DialogResult.None;
					return;
				}
			}

			// The settings file sits in the folder SWFiler.GetApplicationDataPath returns and
			// takes the executable's name with .xml as its extension. For example, Tool.exe gives
			// Tool.xml there.
			SWXmlEditor XmlOption	= new SWXmlEditor(Path.Combine(SWFiler.GetApplicationDataPath(), Path.GetFileNameWithoutExtension(Application.ExecutablePath)) + ".xml");
			try
			{
				XmlOption.OpenElement("Option", true);
					XmlOption.OpenElement("Compiler", true);
					XmlOption.WriteElementValue("Javac", txtJavac.Text);
					XmlOption.WriteElementValue("JavacArgment", txtJavacArgument.Text);
					XmlOption.WriteElementValue("Preverify", txtPreverify.Text);
					XmlOption.WriteElementValue("Jar", txtJar.Text);
					XmlOption.WriteElementValue("SevenZip", txt7Zip.Text);
					// StructOption is assigned alongside the file, so code reading it after OK
					// sees the values just written.
					StructOption.sJavac				= txtJavac.Text;
					StructOption.sJavacArgument		= txtJavacArgument.Text;
					StructOption.sJar				= txtJar.Text;
					StructOption.sPreverify			= txtPreverify.Text;
					StructOption.s7Zip				= txt7Zip.Text;
					XmlOption.CloseElement();
					XmlOption.OpenElement("Library", true);
					XmlOption.WriteElementValue("StubClass", txtStubClass.Text);
					StructOption.sStubClass			= txtStubClass.Text;
					XmlOption.CloseElement();
					XmlOption.OpenElement("Obfuscator", true);
					XmlOption.WriteElementValue("Java", txtJava.Text);
					XmlOption.WriteElementValue("ProGuard", txtProGuard.Text);
					StructOption.sJava				= txtJava.Text;
					StructOption.sProGuard			= txtProGuard.Text;
					XmlOption.CloseElement();
					XmlOption.OpenElement("Emulator", true);
					XmlOption.WriteElementValue("Emulator", txtEmulator.Text);
					XmlOption.WriteElementValue("EmulatorArgument", txtEmulatorArgument.Text);
					StructOption.sEmulator			= txtEmulator.Text;
					StructOption.sEmulatorArgument	= txtEmulatorArgument.Text;
					XmlOption.CloseElement();
				XmlOption.CloseElement();
			}
			finally
			{
				// Save runs in finally, so the file is written even if a step above throws. The
				// exception still propagates, and the OK result below is then not set.
				XmlOption.Save();
			}
			// This line is reached only after every check has passed and the file has been saved.
			DialogResult = DialogResult.OK;
		}


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container is disposed only on an explicit Dispose call and only if it
			// exists. base.Dispose then releases the form and its child controls.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// This builds the four tab pages and wires the Load and Click handlers. AcceptButton makes
		/// Enter run btnOK_Click with its checks. btnCancel has no handler and closes the dialog
		/// through its DialogResult of Cancel. Layout stays suspended while controls are added and
		/// is computed once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.tacOption = new System.Windows.Forms.TabControl();
			this.tabCompiler = new System.Windows.Forms.TabPage();
			this.label28 = new System.Windows.Forms.Label();
			this.txtJavacArgument = new System.Windows.Forms.TextBox();
			this.btnBrowse7Zip = new System.Windows.Forms.Button();
			this.txt7Zip = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.btnBrowseJar = new System.Windows.Forms.Button();
			this.txtJar = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btnBrowsePreverify = new System.Windows.Forms.Button();
			this.txtPreverify = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnBrowseJavac = new System.Windows.Forms.Button();
			this.txtJavac = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabLibrary = new System.Windows.Forms.TabPage();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.btnBrowseStubclass = new System.Windows.Forms.Button();
			this.txtStubClass = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.tabObfuscator = new System.Windows.Forms.TabPage();
			this.btnBrowseProGuard = new System.Windows.Forms.Button();
			this.txtProGuard = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.btnBrowseJava = new System.Windows.Forms.Button();
			this.txtJava = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.tabEmulator = new System.Windows.Forms.TabPage();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.txtEmulatorArgument = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.btnBrowseEmulator = new System.Windows.Forms.Button();
			this.txtEmulator = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.ofdOpen = new System.Windows.Forms.OpenFileDialog();
			this.tacOption.SuspendLayout();
			this.tabCompiler.SuspendLayout();
			this.tabLibrary.SuspendLayout();
			this.tabObfuscator.SuspendLayout();
			this.tabEmulator.SuspendLayout();
			this.SuspendLayout();
			// 
			// tacOption
			// 
			this.tacOption.Controls.Add(this.tabCompiler);
			this.tacOption.Controls.Add(this.tabLibrary);
			this.tacOption.Controls.Add(this.tabObfuscator);
			this.tacOption.Controls.Add(this.tabEmulator);
			this.tacOption.Location = new System.Drawing.Point(4, 4);
			this.tacOption.Name = "tacOption";
			this.tacOption.SelectedIndex = 0;
			this.tacOption.Size = new System.Drawing.Size(416, 233);
			this.tacOption.TabIndex = 0;
			// 
			// tabCompiler
			// 
			this.tabCompiler.Controls.Add(this.label28);
			this.tabCompiler.Controls.Add(this.txtJavacArgument);
			this.tabCompiler.Controls.Add(this.btnBrowse7Zip);
			this.tabCompiler.Controls.Add(this.txt7Zip);
			this.tabCompiler.Controls.Add(this.label18);
			this.tabCompiler.Controls.Add(this.btnBrowseJar);
			this.tabCompiler.Controls.Add(this.txtJar);
			this.tabCompiler.Controls.Add(this.label6);
			this.tabCompiler.Controls.Add(this.label5);
			this.tabCompiler.Controls.Add(this.label4);
			this.tabCompiler.Controls.Add(this.label3);
			this.tabCompiler.Controls.Add(this.btnBrowsePreverify);
			this.tabCompiler.Controls.Add(this.txtPreverify);
			this.tabCompiler.Controls.Add(this.label2);
			this.tabCompiler.Controls.Add(this.btnBrowseJavac);
			this.tabCompiler.Controls.Add(this.txtJavac);
			this.tabCompiler.Controls.Add(this.label1);
			this.tabCompiler.Location = new System.Drawing.Point(4, 22);
			this.tabCompiler.Name = "tabCompiler";
			this.tabCompiler.Padding = new System.Windows.Forms.Padding(3);
			this.tabCompiler.Size = new System.Drawing.Size(408, 207);
			this.tabCompiler.TabIndex = 0;
			this.tabCompiler.Text = "コンパイラ";
			this.tabCompiler.UseVisualStyleBackColor = true;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(8, 58);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(29, 12);
			this.label28.TabIndex = 11;
			this.label28.Text = "引数";
			// 
			// txtJavacArgument
			// 
			this.txtJavacArgument.Location = new System.Drawing.Point(60, 55);
			this.txtJavacArgument.Name = "txtJavacArgument";
			this.txtJavacArgument.Size = new System.Drawing.Size(260, 19);
			this.txtJavacArgument.TabIndex = 2;
			// 
			// btnBrowse7Zip
			// 
			this.btnBrowse7Zip.Location = new System.Drawing.Point(324, 137);
			this.btnBrowse7Zip.Name = "btnBrowse7Zip";
			this.btnBrowse7Zip.Size = new System.Drawing.Size(75, 20);
			this.btnBrowse7Zip.TabIndex = 8;
			this.btnBrowse7Zip.Text = "参照...";
			this.btnBrowse7Zip.UseVisualStyleBackColor = true;
			this.btnBrowse7Zip.Click += new System.EventHandler(this.btnBrowse7Zip_Click);
			// 
			// txt7Zip
			// 
			this.txt7Zip.Location = new System.Drawing.Point(60, 137);
			this.txt7Zip.Name = "txt7Zip";
			this.txt7Zip.Size = new System.Drawing.Size(260, 19);
			this.txt7Zip.TabIndex = 7;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(8, 141);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(33, 12);
			this.label18.TabIndex = 10;
			this.label18.Text = "7-Zip";
			// 
			// btnBrowseJar
			// 
			this.btnBrowseJar.Location = new System.Drawing.Point(324, 113);
			this.btnBrowseJar.Name = "btnBrowseJar";
			this.btnBrowseJar.Size = new System.Drawing.Size(75, 20);
			this.btnBrowseJar.TabIndex = 6;
			this.btnBrowseJar.Text = "参照...";
			this.btnBrowseJar.UseVisualStyleBackColor = true;
			this.btnBrowseJar.Click += new System.EventHandler(this.btnBrowseJar_Click);
			// 
			// txtJar
			// 
			this.txtJar.Location = new System.Drawing.Point(60, 113);
			this.txtJar.Name = "txtJar";
			this.txtJar.Size = new System.Drawing.Size(260, 19);
			this.txtJar.TabIndex = 5;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 117);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(22, 12);
			this.label6.TabIndex = 7;
			this.label6.Text = "Jar";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(9, 172);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(17, 12);
			this.label5.TabIndex = 6;
			this.label5.Text = "※";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(25, 172);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(371, 24);
			this.label4.TabIndex = 10;
			this.label4.Text = "使用するコンパイラをプロジェクト毎に設定したい場合は、プロジェクトの設定を\r\n参照してください。";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 12);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(225, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "デフォルトで使用するコンパイラを指定します。";
			// 
			// btnBrowsePreverify
			// 
			this.btnBrowsePreverify.Location = new System.Drawing.Point(324, 89);
			this.btnBrowsePreverify.Name = "btnBrowsePreverify";
			this.btnBrowsePreverify.Size = new System.Drawing.Size(75, 20);
			this.btnBrowsePreverify.TabIndex = 4;
			this.btnBrowsePreverify.Text = "参照...";
			this.btnBrowsePreverify.UseVisualStyleBackColor = true;
			this.btnBrowsePreverify.Click += new System.EventHandler(this.btnBrowsePreverify_Click);
			// 
			// txtPreverify
			// 
			this.txtPreverify.Location = new System.Drawing.Point(60, 89);
			this.txtPreverify.Name = "txtPreverify";
			this.txtPreverify.Size = new System.Drawing.Size(260, 19);
			this.txtPreverify.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 93);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "Preverify ";
			// 
			// btnBrowseJavac
			// 
			this.btnBrowseJavac.Location = new System.Drawing.Point(324, 32);
			this.btnBrowseJavac.Name = "btnBrowseJavac";
			this.btnBrowseJavac.Size = new System.Drawing.Size(75, 20);
			this.btnBrowseJavac.TabIndex = 1;
			this.btnBrowseJavac.Text = "参照...";
			this.btnBrowseJavac.UseVisualStyleBackColor = true;
			this.btnBrowseJavac.Click += new System.EventHandler(this.btnBrowseJavac_Click);
			// 
			// txtJavac
			// 
			this.txtJavac.Location = new System.Drawing.Point(60, 32);
			this.txtJavac.Name = "txtJavac";
			this.txtJavac.Size = new System.Drawing.Size(260, 19);
			this.txtJavac.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 36);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(36, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "Javac";
			// 
			// tabLibrary
			// 
			this.tabLibrary.Controls.Add(this.label7);
			this.tabLibrary.Controls.Add(this.label8);
			this.tabLibrary.Controls.Add(this.btnBrowseStubclass);
			this.tabLibrary.Controls.Add(this.txtStubClass);
			this.tabLibrary.Controls.Add(this.label13);
			this.tabLibrary.Controls.Add(this.label14);
			this.tabLibrary.Location = new System.Drawing.Point(4, 22);
			this.tabLibrary.Name = "tabLibrary";
			this.tabLibrary.Size = new System.Drawing.Size(408, 207);
			this.tabLibrary.TabIndex = 2;
			this.tabLibrary.Text = "ライブラリ";
			this.tabLibrary.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 68);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(17, 12);
			this.label7.TabIndex = 18;
			this.label7.Text = "※";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(24, 68);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(368, 24);
			this.label8.TabIndex = 17;
			this.label8.Text = "使用するライブラリをプロジェクト毎に設定したい場合は、プロジェクトの設定を\r\n参照してください。";
			// 
			// btnBrowseStubclass
			// 
			this.btnBrowseStubclass.Location = new System.Drawing.Point(324, 32);
			this.btnBrowseStubclass.Name = "btnBrowseStubclass";
			this.btnBrowseStubclass.Size = new System.Drawing.Size(75, 20);
			this.btnBrowseStubclass.TabIndex = 1;
			this.btnBrowseStubclass.Text = "参照...";
			this.btnBrowseStubclass.UseVisualStyleBackColor = true;
			this.btnBrowseStubclass.Click += new System.EventHandler(this.btnBrowseStubclass_Click);
			// 
			// txtStubClass
			// 
			this.txtStubClass.Location = new System.Drawing.Point(68, 32);
			this.txtStubClass.Name = "txtStubClass";
			this.txtStubClass.Size = new System.Drawing.Size(252, 19);
			this.txtStubClass.TabIndex = 0;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(8, 36);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(57, 12);
			this.label13.TabIndex = 10;
			this.label13.Text = "StubClass";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(8, 12);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(251, 12);
			this.label14.TabIndex = 9;
			this.label14.Text = "デフォルトで使用するライブラリのパスを設定します。";
			// 
			// tabObfuscator
			// 
			this.tabObfuscator.Controls.Add(this.btnBrowseProGuard);
			this.tabObfuscator.Controls.Add(this.txtProGuard);
			this.tabObfuscator.Controls.Add(this.label17);
			this.tabObfuscator.Controls.Add(this.label15);
			this.tabObfuscator.Controls.Add(this.label16);
			this.tabObfuscator.Controls.Add(this.label11);
			this.tabObfuscator.Controls.Add(this.label12);
			this.tabObfuscator.Controls.Add(this.label9);
			this.tabObfuscator.Controls.Add(this.btnBrowseJava);
			this.tabObfuscator.Controls.Add(this.txtJava);
			this.tabObfuscator.Controls.Add(this.label10);
			this.tabObfuscator.Location = new System.Drawing.Point(4, 22);
			this.tabObfuscator.Name = "tabObfuscator";
			this.tabObfuscator.Padding = new System.Windows.Forms.Padding(3);
			this.tabObfuscator.Size = new System.Drawing.Size(408, 207);
			this.tabObfuscator.TabIndex = 3;
			this.tabObfuscator.Text = "オブファスケータ";
			this.tabObfuscator.UseVisualStyleBackColor = true;
			// 
			// btnBrowseProGuard
			// 
			this.btnBrowseProGuard.Location = new System.Drawing.Point(324, 68);
			this.btnBrowseProGuard.Name = "btnBrowseProGuard";
			this.btnBrowseProGuard.Size = new System.Drawing.Size(75, 20);
			this.btnBrowseProGuard.TabIndex = 3;
			this.btnBrowseProGuard.Text = "参照...";
			this.btnBrowseProGuard.UseVisualStyleBackColor = true;
			this.btnBrowseProGuard.Click += new System.EventHandler(this.btnBrowseProGuard_Click);
			// 
			// txtProGuard
			// 
			this.txtProGuard.Location = new System.Drawing.Point(64, 68);
			this.txtProGuard.Name = "txtProGuard";
			this.txtProGuard.Size = new System.Drawing.Size(256, 19);
			this.txtProGuard.TabIndex = 2;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 72);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(52, 12);
			this.label17.TabIndex = 24;
			this.label17.Text = "ProGuard";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(8, 124);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(17, 12);
			this.label15.TabIndex = 22;
			this.label15.Text = "※";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(24, 124);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(363, 24);
			this.label16.TabIndex = 21;
			this.label16.Text = "使用するオブファスケータをプロジェクト毎に設定したい場合は、プロジェクトの\r\n設定を参照してください。";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 104);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(17, 12);
			this.label11.TabIndex = 20;
			this.label11.Text = "※";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(24, 104);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(298, 12);
			this.label12.TabIndex = 19;
			this.label12.Text = "どちらかが未入力の場合、オブファスケータは使用されません。";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 12);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(378, 24);
			this.label9.TabIndex = 8;
			this.label9.Text = "デフォルトで使用するオブファスケータ（ProGuard）と、オブファスケータの起動に\r\n使用する Java を指定します。";
			// 
			// btnBrowseJava
			// 
			this.btnBrowseJava.Location = new System.Drawing.Point(324, 44);
			this.btnBrowseJava.Name = "btnBrowseJava";
			this.btnBrowseJava.Size = new System.Drawing.Size(75, 20);
			this.btnBrowseJava.TabIndex = 1;
			this.btnBrowseJava.Text = "参照...";
			this.btnBrowseJava.UseVisualStyleBackColor = true;
			this.btnBrowseJava.Click += new System.EventHandler(this.btnBrowseJava_Click);
			// 
			// txtJava
			// 
			this.txtJava.Location = new System.Drawing.Point(64, 44);
			this.txtJava.Name = "txtJava";
			this.txtJava.Size = new System.Drawing.Size(256, 19);
			this.txtJava.TabIndex = 0;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(8, 48);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(30, 12);
			this.label10.TabIndex = 6;
			this.label10.Text = "Java";
			// 
			// tabEmulator
			// 
			this.tabEmulator.Controls.Add(this.label26);
			this.tabEmulator.Controls.Add(this.label27);
			this.tabEmulator.Controls.Add(this.label22);
			this.tabEmulator.Controls.Add(this.label23);
			this.tabEmulator.Controls.Add(this.txtEmulatorArgument);
			this.tabEmulator.Controls.Add(this.label21);
			this.tabEmulator.Controls.Add(this.label24);
			this.tabEmulator.Controls.Add(this.label25);
			this.tabEmulator.Controls.Add(this.btnBrowseEmulator);
			this.tabEmulator.Controls.Add(this.txtEmulator);
			this.tabEmulator.Controls.Add(this.label19);
			this.tabEmulator.Controls.Add(this.label20);
			this.tabEmulator.Location = new System.Drawing.Point(4, 22);
			this.tabEmulator.Name = "tabEmulator";
			this.tabEmulator.Padding = new System.Windows.Forms.Padding(3);
			this.tabEmulator.Size = new System.Drawing.Size(408, 207);
			this.tabEmulator.TabIndex = 4;
			this.tabEmulator.Text = "エミュレーター";
			this.tabEmulator.UseVisualStyleBackColor = true;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(8, 112);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(17, 12);
			this.label26.TabIndex = 30;
			this.label26.Text = "※";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(24, 112);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(362, 12);
			this.label27.TabIndex = 29;
			this.label27.Text = "引数内の %JADM% は、JADファイルへのパス（短い名前）に置き換わります。";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(8, 92);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(17, 12);
			this.label22.TabIndex = 28;
			this.label22.Text = "※";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(24, 92);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(295, 12);
			this.label23.TabIndex = 27;
			this.label23.Text = "引数内の %JAD% は、JADファイルへのパスに置き換わります。";
			// 
			// txtEmulatorArgument
			// 
			this.txtEmulatorArgument.Location = new System.Drawing.Point(80, 56);
			this.txtEmulatorArgument.Name = "txtEmulatorArgument";
			this.txtEmulatorArgument.Size = new System.Drawing.Size(238, 19);
			this.txtEmulatorArgument.TabIndex = 2;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(8, 60);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(29, 12);
			this.label21.TabIndex = 26;
			this.label21.Text = "引数";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(8, 132);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(17, 12);
			this.label24.TabIndex = 24;
			this.label24.Text = "※";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(24, 132);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(378, 24);
			this.label25.TabIndex = 23;
			this.label25.Text = "使用するエミュレーターをプロジェクト毎に設定したい場合は、プロジェクトの設定を\r\n参照してください。";
			// 
			// btnBrowseEmulator
			// 
			this.btnBrowseEmulator.Location = new System.Drawing.Point(324, 32);
			this.btnBrowseEmulator.Name = "btnBrowseEmulator";
			this.btnBrowseEmulator.Size = new System.Drawing.Size(75, 20);
			this.btnBrowseEmulator.TabIndex = 1;
			this.btnBrowseEmulator.Text = "参照...";
			this.btnBrowseEmulator.UseVisualStyleBackColor = true;
			this.btnBrowseEmulator.Click += new System.EventHandler(this.btnBrowseEmulator_Click);
			// 
			// txtEmulator
			// 
			this.txtEmulator.Location = new System.Drawing.Point(80, 32);
			this.txtEmulator.Name = "txtEmulator";
			this.txtEmulator.Size = new System.Drawing.Size(238, 19);
			this.txtEmulator.TabIndex = 0;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(8, 36);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(66, 12);
			this.label19.TabIndex = 14;
			this.label19.Text = "エミュレーター";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(8, 12);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(232, 12);
			this.label20.TabIndex = 13;
			this.label20.Text = "デフォルトで使用するエミュレーターを設定します。";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(329, 243);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(91, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "キャンセル(&C)";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(233, 243);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(91, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK(&O)";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// ofdOpen
			// 
			this.ofdOpen.DefaultExt = "*.exe";
			this.ofdOpen.Filter = "実行ファイル|*.exe|すべてのファイル|*.*";
			this.ofdOpen.ReadOnlyChecked = true;
			this.ofdOpen.Title = "コンパイラを選択";
			// 
			// FormOption
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(425, 272);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.tacOption);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOption";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "オプション";
			this.Load += new System.EventHandler(this.FormOption_Load);
			this.tacOption.ResumeLayout(false);
			this.tabCompiler.ResumeLayout(false);
			this.tabCompiler.PerformLayout();
			this.tabLibrary.ResumeLayout(false);
			this.tabLibrary.PerformLayout();
			this.tabObfuscator.ResumeLayout(false);
			this.tabObfuscator.PerformLayout();
			this.tabEmulator.ResumeLayout(false);
			this.tabEmulator.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
