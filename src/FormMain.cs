/*
 * Main window of a Windows Forms tool that turns a project folder into a MIDlet JAR and JAD, then
 * can start an emulator on the result. It builds by running javac, preverify and jar through
 * cmd.exe, and can add a ProGuard pass and a 7-Zip repack. Global tool paths live in StructOption,
 * loaded in FormMain_Load from a per-user XML file. ProjectOpen fills StructProject from a .scs
 * XML file, and each project path replaces the global one only when its matching Enabled flag is
 * set. The build runs on the UI thread, pumping messages with DoEvents and writing progress to
 * txtLog, while bBuilding makes MenuStatusUpdate lock every menu. The emulator runs on
 * bgwEmulator, which polls for cancellation so that the kill command and closing the form can stop
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using OblaDex.Tool.SAppli_Compile_Supporter.Properties;

namespace OblaDex.Tool.SAppli_Compile_Supporter
{
	/// <summary>
	/// Holds no project data itself: all project and tool state is read from and written to the
	/// static StructProject and StructOption members, so other forms that change them take effect
	/// the next time MenuStatusUpdate or a handler runs.
	/// </summary>
	public class FormMain : Form
	{
		private IContainer components;

		private MenuStrip msMenu;

		private ToolStripMenuItem tsmiFile;

		private ToolStripMenuItem tsmiNew;

		private ToolStripMenuItem tsmiOpen;

		private ToolStripSeparator toolStripMenuItem1;

		private ToolStripMenuItem tsmiEnd;

		private ToolStripMenuItem tsmiProject;

		private ToolStripMenuItem tsmiTool;

		private ToolStripMenuItem tsmiOption;

		private ToolStripMenuItem tsmiBuild;

		private OpenFileDialog ofdProjectOpen;

		private ToolStripMenuItem tsmiProjectOption;

		private ToolStripSeparator toolStripMenuItem2;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripComboBox tscbPackage;

		private ToolStripComboBox tscbObfuscate;

		private ToolStripMenuItem tsmiEmulator;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripMenuItem tsmiEmulatorKill;

		private ToolStrip tsMenu;

		private ToolStripButton tsbNew;

		private ToolStripButton tsbOpen;

		private ToolStripSeparator toolStripSeparator3;

		private ToolStripButton tsbBuild;

		private ToolStripButton tsbEmulator;

		private ToolStripButton tsbEmulatorKill;

		private ToolStripSeparator toolStripSeparator4;

		private ToolStripSeparator toolStripSeparator5;

		private ToolStripButton tsbProjectOption;

		private ToolStripComboBox tscbPackageM;

		private ToolStripComboBox tscbObfuscateM;

		private TextBox txtLog;

		private BackgroundWorker bgwEmulator;

		private ToolStripSeparator toolStripMenuItem3;

		private ToolStripMenuItem tsmiVersion;

		/// <summary>
		/// True only while tsmiBuild_Click is running. MenuStatusUpdate checks it first, which
		/// keeps the DoEvents calls inside the build from letting a second build or a project
		/// switch start partway through.
		/// </summary>
		private bool bBuilding;

		/// <summary>
		/// Win32 call that writes the short (8.3) form of a path into the buffer and returns its
		/// length. The results are placed unquoted on cmd.exe command lines, and each buffer is
		/// sized to the long path length plus one.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern uint GetShortPathName(string lpszLongPath, StringBuilder lpszShortPath, uint cchBuffer);

		/// <summary>
		/// Standard designer disposal: components is disposed only on an explicit Dispose, not from
		/// the finalizer, and the base form disposes its controls after it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			msMenu = new System.Windows.Forms.MenuStrip();
			tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
			tsmiNew = new System.Windows.Forms.ToolStripMenuItem();
			tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			tsmiEnd = new System.Windows.Forms.ToolStripMenuItem();
			tsmiProject = new System.Windows.Forms.ToolStripMenuItem();
			tsmiBuild = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			tscbPackage = new System.Windows.Forms.ToolStripComboBox();
			tscbObfuscate = new System.Windows.Forms.ToolStripComboBox();
			toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			tsmiEmulator = new System.Windows.Forms.ToolStripMenuItem();
			tsmiEmulatorKill = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			tsmiProjectOption = new System.Windows.Forms.ToolStripMenuItem();
			tsmiTool = new System.Windows.Forms.ToolStripMenuItem();
			tsmiOption = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			tsmiVersion = new System.Windows.Forms.ToolStripMenuItem();
			ofdProjectOpen = new System.Windows.Forms.OpenFileDialog();
			tsMenu = new System.Windows.Forms.ToolStrip();
			tsbNew = new System.Windows.Forms.ToolStripButton();
			tsbOpen = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			tscbPackageM = new System.Windows.Forms.ToolStripComboBox();
			tscbObfuscateM = new System.Windows.Forms.ToolStripComboBox();
			tsbBuild = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			tsbEmulator = new System.Windows.Forms.ToolStripButton();
			tsbEmulatorKill = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			tsbProjectOption = new System.Windows.Forms.ToolStripButton();
			txtLog = new System.Windows.Forms.TextBox();
			bgwEmulator = new System.ComponentModel.BackgroundWorker();
			msMenu.SuspendLayout();
			tsMenu.SuspendLayout();
			SuspendLayout();
			msMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[3] { tsmiFile, tsmiProject, tsmiTool });
			msMenu.Location = new System.Drawing.Point(0, 0);
			msMenu.Name = "msMenu";
			msMenu.Size = new System.Drawing.Size(469, 26);
			msMenu.TabIndex = 0;
			msMenu.Text = "menuStrip1";
			tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[4] { tsmiNew, tsmiOpen, toolStripMenuItem1, tsmiEnd });
			tsmiFile.Name = "tsmiFile";
			tsmiFile.Size = new System.Drawing.Size(85, 22);
			tsmiFile.Text = "ファイル(&F)";
			tsmiNew.Image = Resources.ProjectNew;
			tsmiNew.Name = "tsmiNew";
			tsmiNew.Size = new System.Drawing.Size(227, 22);
			tsmiNew.Text = "プロジェクトの新規作成(&N)";
			tsmiNew.ToolTipText = "SAppliプロジェクトを新規で作成します。";
			tsmiNew.Click += new System.EventHandler(tsmiNew_Click);
			tsmiOpen.Image = Resources.ProjectOpen;
			tsmiOpen.Name = "tsmiOpen";
			tsmiOpen.Size = new System.Drawing.Size(227, 22);
			tsmiOpen.Text = "プロジェクトを開く(&O)";
			tsmiOpen.ToolTipText = "既存のSAppliプロジェクトを開きます。";
			tsmiOpen.Click += new System.EventHandler(tsmiOpen_Click);
			toolStripMenuItem1.Name = "toolStripMenuItem1";
			toolStripMenuItem1.Size = new System.Drawing.Size(224, 6);
			tsmiEnd.Name = "tsmiEnd";
			tsmiEnd.Size = new System.Drawing.Size(227, 22);
			tsmiEnd.Text = "終了(&X)";
			tsmiEnd.ToolTipText = "SAppli Compile Supporter を終了します。";
			tsmiEnd.Click += new System.EventHandler(tsmiEnd_Click);
			tsmiProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[9] { tsmiBuild, toolStripSeparator1, tscbPackage, tscbObfuscate, toolStripMenuItem2, tsmiEmulator, tsmiEmulatorKill, toolStripSeparator2, tsmiProjectOption });
			tsmiProject.Name = "tsmiProject";
			tsmiProject.Size = new System.Drawing.Size(109, 22);
			tsmiProject.Text = "プロジェクト(&P)";
			tsmiBuild.Image = Resources.Build;
			tsmiBuild.Name = "tsmiBuild";
			tsmiBuild.Size = new System.Drawing.Size(260, 22);
			tsmiBuild.Text = "ビルド(&B)";
			tsmiBuild.Click += new System.EventHandler(tsmiBuild_Click);
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(257, 6);
			tscbPackage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			tscbPackage.DropDownWidth = 121;
			tscbPackage.Items.AddRange(new object[2] { "Jarを使用してパッケージ化", "7-Zipを使用してパッケージ化" });
			tscbPackage.Name = "tscbPackage";
			tscbPackage.Size = new System.Drawing.Size(200, 26);
			tscbPackage.DropDownClosed += new System.EventHandler(tscbPackage_DropDownClosed);
			tscbObfuscate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			tscbObfuscate.Items.AddRange(new object[2] { "オブファスケータを使用する", "オブファスケータを使用しない" });
			tscbObfuscate.Name = "tscbObfuscate";
			tscbObfuscate.Size = new System.Drawing.Size(200, 26);
			tscbObfuscate.DropDownClosed += new System.EventHandler(tscbObfuscate_DropDownClosed);
			toolStripMenuItem2.Name = "toolStripMenuItem2";
			toolStripMenuItem2.Size = new System.Drawing.Size(257, 6);
			tsmiEmulator.Image = Resources.EmulatorRun;
			tsmiEmulator.Name = "tsmiEmulator";
			tsmiEmulator.Size = new System.Drawing.Size(260, 22);
			tsmiEmulator.Text = "エミュレーターを起動(&E)";
			tsmiEmulator.Click += new System.EventHandler(tsmiEmulator_Click);
			tsmiEmulatorKill.Image = Resources.EmulatorKill;
			tsmiEmulatorKill.Name = "tsmiEmulatorKill";
			tsmiEmulatorKill.Size = new System.Drawing.Size(260, 22);
			tsmiEmulatorKill.Text = "エミュレーターを強制終了(&S)";
			tsmiEmulatorKill.Click += new System.EventHandler(tsmiEmulatorKill_Click);
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new System.Drawing.Size(257, 6);
			tsmiProjectOption.Image = Resources.ProjectOption;
			tsmiProjectOption.Name = "tsmiProjectOption";
			tsmiProjectOption.Size = new System.Drawing.Size(260, 22);
			tsmiProjectOption.Text = "プロジェクトの設定(&O)";
			tsmiProjectOption.Click += new System.EventHandler(tsmiProjectOption_Click);
			tsmiTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[3] { tsmiOption, toolStripMenuItem3, tsmiVersion });
			tsmiTool.Name = "tsmiTool";
			tsmiTool.Size = new System.Drawing.Size(74, 22);
			tsmiTool.Text = "ツール(&T)";
			tsmiOption.Name = "tsmiOption";
			tsmiOption.Size = new System.Drawing.Size(178, 22);
			tsmiOption.Text = "オプション(&O)";
			tsmiOption.Click += new System.EventHandler(tsmiOption_Click);
			toolStripMenuItem3.Name = "toolStripMenuItem3";
			toolStripMenuItem3.Size = new System.Drawing.Size(175, 6);
			tsmiVersion.Name = "tsmiVersion";
			tsmiVersion.Size = new System.Drawing.Size(178, 22);
			tsmiVersion.Text = "バージョン情報(&V)";
			tsmiVersion.Click += new System.EventHandler(tsmiVersion_Click);
			ofdProjectOpen.FileName = "*.scs";
			ofdProjectOpen.Filter = "プロジェクトファイル|*.scs|すべてのファイル|*.*";
			ofdProjectOpen.ReadOnlyChecked = true;
			ofdProjectOpen.Title = "プロジェクトを開く";
			tsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[11] { tsbNew, tsbOpen, toolStripSeparator3, tscbPackageM, tscbObfuscateM, tsbBuild, toolStripSeparator4, tsbEmulator, tsbEmulatorKill, toolStripSeparator5, tsbProjectOption });
			tsMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			tsMenu.Location = new System.Drawing.Point(0, 26);
			tsMenu.Name = "tsMenu";
			tsMenu.Size = new System.Drawing.Size(469, 26);
			tsMenu.TabIndex = 4;
			tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbNew.Image = Resources.ProjectNew;
			tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbNew.Name = "tsbNew";
			tsbNew.Size = new System.Drawing.Size(23, 23);
			tsbNew.Text = "プロジェクトの新規作成";
			tsbNew.Click += new System.EventHandler(tsmiNew_Click);
			tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbOpen.Image = Resources.ProjectOpen;
			tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbOpen.Name = "tsbOpen";
			tsbOpen.Size = new System.Drawing.Size(23, 23);
			tsbOpen.Text = "プロジェクトを開く";
			tsbOpen.Click += new System.EventHandler(tsmiOpen_Click);
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(6, 26);
			tscbPackageM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			tscbPackageM.DropDownWidth = 75;
			tscbPackageM.Items.AddRange(new object[2] { "Jar", "7-Zip" });
			tscbPackageM.Name = "tscbPackageM";
			tscbPackageM.Size = new System.Drawing.Size(75, 26);
			tscbPackageM.ToolTipText = "パッケージ化方法";
			tscbPackageM.DropDownClosed += new System.EventHandler(tscbPackageM_DropDownClosed);
			tscbObfuscateM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			tscbObfuscateM.Items.AddRange(new object[2] { "オブファスケータを使用する", "オブファスケータを使用しない" });
			tscbObfuscateM.Name = "tscbObfuscateM";
			tscbObfuscateM.Size = new System.Drawing.Size(200, 26);
			tscbObfuscateM.ToolTipText = "オブファスケータ";
			tscbObfuscateM.DropDownClosed += new System.EventHandler(tscbObfuscateM_DropDownClosed);
			tsbBuild.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbBuild.Image = Resources.Build;
			tsbBuild.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbBuild.Name = "tsbBuild";
			tsbBuild.Size = new System.Drawing.Size(23, 23);
			tsbBuild.Text = "ビルド";
			tsbBuild.Click += new System.EventHandler(tsmiBuild_Click);
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new System.Drawing.Size(6, 26);
			tsbEmulator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbEmulator.Image = Resources.EmulatorRun;
			tsbEmulator.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbEmulator.Name = "tsbEmulator";
			tsbEmulator.Size = new System.Drawing.Size(23, 23);
			tsbEmulator.Text = "エミュレーターを起動";
			tsbEmulator.Click += new System.EventHandler(tsmiEmulator_Click);
			tsbEmulatorKill.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbEmulatorKill.Image = Resources.EmulatorKill;
			tsbEmulatorKill.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbEmulatorKill.Name = "tsbEmulatorKill";
			tsbEmulatorKill.Size = new System.Drawing.Size(23, 23);
			tsbEmulatorKill.Text = "エミュレーターを強制終了";
			tsbEmulatorKill.Click += new System.EventHandler(tsmiEmulatorKill_Click);
			toolStripSeparator5.Name = "toolStripSeparator5";
			toolStripSeparator5.Size = new System.Drawing.Size(6, 26);
			tsbProjectOption.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbProjectOption.Image = Resources.ProjectOption;
			tsbProjectOption.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsbProjectOption.Name = "tsbProjectOption";
			tsbProjectOption.Size = new System.Drawing.Size(23, 23);
			tsbProjectOption.Text = "プロジェクトの設定";
			tsbProjectOption.Click += new System.EventHandler(tsmiProjectOption_Click);
			txtLog.AcceptsReturn = true;
			txtLog.AcceptsTab = true;
			txtLog.BackColor = System.Drawing.SystemColors.Window;
			txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
			txtLog.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			txtLog.Location = new System.Drawing.Point(0, 52);
			txtLog.Multiline = true;
			txtLog.Name = "txtLog";
			txtLog.ReadOnly = true;
			txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			txtLog.Size = new System.Drawing.Size(469, 176);
			txtLog.TabIndex = 5;
			bgwEmulator.WorkerSupportsCancellation = true;
			bgwEmulator.DoWork += new System.ComponentModel.DoWorkEventHandler(bgwEmulator_DoWork);
			bgwEmulator.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgwEmulator_RunWorkerCompleted);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(469, 228);
			base.Controls.Add(txtLog);
			base.Controls.Add(tsMenu);
			base.Controls.Add(msMenu);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MainMenuStrip = msMenu;
			base.Name = "FormMain";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "SAppli Compile Supporter";
			base.Load += new System.EventHandler(FormMain_Load);
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(FormMain_FormClosed);
			msMenu.ResumeLayout(false);
			msMenu.PerformLayout();
			tsMenu.ResumeLayout(false);
			tsMenu.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// All setup is in InitializeComponent. Settings and project state are loaded later, in
		/// FormMain_Load and ProjectOpen.
		/// </summary>
		public FormMain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Restores the window bounds and the global tool paths before the form is first shown,
		/// then sets the menu enable states from them.
		/// </summary>
		private void FormMain_Load(object sender, EventArgs e)
		{
			// The settings file sits in the application data folder and is named after the
			// executable. For example, an executable called Tool.exe gives Tool.xml there.
			// FormMain_FormClosed writes to the same path.
			SWXmlEditor sWXmlEditor = new SWXmlEditor(Path.Combine(SWFiler.GetApplicationDataPath(), Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath)) + ".xml");
			try
			{
				// Every element is optional: a section is read only when OpenElement reports that
				// it opened. Each successful open is paired with a CloseElement before the next
				// sibling is tried.
				if (sWXmlEditor.OpenElement("Window"))
				{
					if (sWXmlEditor.OpenElement("Locate"))
					{
						// Switches to manual placement so the stored Left and Top are used instead
						// of the designer's CenterScreen position.
						base.StartPosition = FormStartPosition.Manual;
						base.Left = sWXmlEditor.ReadElementInt("Left");
						base.Top = sWXmlEditor.ReadElementInt("Top");
						base.Width = sWXmlEditor.ReadElementInt("Width");
						base.Height = sWXmlEditor.ReadElementInt("Height");
						sWXmlEditor.CloseElement();
					}
					sWXmlEditor.CloseElement();
				}
				// The Option subsections fill StructOption, which is the fallback for every tool
				// path that a project does not override.
				if (sWXmlEditor.OpenElement("Option"))
				{
					if (sWXmlEditor.OpenElement("Compiler"))
					{
						StructOption.sJavac = sWXmlEditor.ReadElementString("Javac");
						StructOption.sJavacArgument = sWXmlEditor.ReadElementString("JavacArgment");
						StructOption.sPreverify = sWXmlEditor.ReadElementString("Preverify");
						StructOption.sJar = sWXmlEditor.ReadElementString("Jar");
						StructOption.s7Zip = sWXmlEditor.ReadElementString("SevenZip");
						sWXmlEditor.CloseElement();
					}
					if (sWXmlEditor.OpenElement("Library"))
					{
						StructOption.sStubClass = sWXmlEditor.ReadElementString("StubClass");
						sWXmlEditor.CloseElement();
					}
					if (sWXmlEditor.OpenElement("Obfuscator"))
					{
						StructOption.sJava = sWXmlEditor.ReadElementString("Java");
						StructOption.sProGuard = sWXmlEditor.ReadElementString("ProGuard");
						sWXmlEditor.CloseElement();
					}
					if (sWXmlEditor.OpenElement("Emulator"))
					{
						StructOption.sEmulator = sWXmlEditor.ReadElementString("Emulator");
						StructOption.sEmulatorArgument = sWXmlEditor.ReadElementString("EmulatorArgument");
						sWXmlEditor.CloseElement();
					}
					sWXmlEditor.CloseElement();
				}
			}
			catch
			{
			}
			// Runs even when reading the file threw, because the empty catch swallows any error.
			// Whatever StructOption values were read before the failure stay in place, and the
			// menus reflect them.
			MenuStatusUpdate();
		}

		/// <summary>
		/// Saves only the window bounds. The global options read in FormMain_Load are not written
		/// back here.
		/// </summary>
		private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Stops the emulator worker first, waiting for it to finish, so the emulator process
			// does not keep running after the window has gone.
			tsmiEmulatorKill_Click(sender, e);
			// Restoring the normal state before reading Left, Top, Width and Height means a
			// maximised or minimised window stores its normal bounds, which FormMain_Load can then
			// reapply.
			base.WindowState = FormWindowState.Normal;
			SWXmlEditor sWXmlEditor = new SWXmlEditor(Path.Combine(SWFiler.GetApplicationDataPath(), Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath)) + ".xml");
			try
			{
				// Unlike FormMain_Load, this passes bElementCreate: true, so the Window and Locate
				// path is requested even when the file does not contain it yet.
				sWXmlEditor.OpenElement("Window", bElementCreate: true);
				sWXmlEditor.OpenElement("Locate", bElementCreate: true);
				sWXmlEditor.WriteElementValue("Left", base.Left);
				sWXmlEditor.WriteElementValue("Top", base.Top);
				sWXmlEditor.WriteElementValue("Width", base.Width);
				sWXmlEditor.WriteElementValue("Height", base.Height);
				sWXmlEditor.CloseElement();
				sWXmlEditor.CloseElement();
			}
			catch
			{
			}
			finally
			{
				// Save runs in finally, so values written before an exception are still kept. The
				// empty catch above means a failed write never blocks closing.
				sWXmlEditor.Save();
			}
		}

		/// <summary>
		/// New-project flow: FormNew collects a folder and a project name, and the project is then
		/// opened from a .scs file built from them and its settings dialog is shown at once.
		/// </summary>
		private void tsmiNew_Click(object sender, EventArgs e)
		{
			FormNew formNew = new FormNew();
			try
			{
				// Cancelling the dialog leaves the current project untouched. The finally block
				// below still disposes the form.
				if (formNew.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				// The project file path is folder plus name plus .scs. For example, txtPath
				// C:\work and txtProject Game give C:\work\Game.scs. ProjectOpen returns false
				// only when that file does not exist.
				if (!ProjectOpen(Path.Combine(formNew.txtPath.Text, formNew.txtProject.Text + ".scs")))
				{
					System.Windows.Forms.MessageBox.Show("プロジェクトを開くことができませんでした。不正なプロジェクトファイルです。", ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				txtLog.Text = "プロジェクト【" + StructProject.sProjectName + "】を新規で作成しました。";
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
				// Opens the project settings dialog right away. Its handler also calls
				// MenuStatusUpdate once the dialog closes.
				tsmiProjectOption_Click(sender, e);
			}
			finally
			{
				formNew.Dispose();
			}
		}

		/// <summary>
		/// Opens an existing .scs file. A false result from ProjectOpen, which means the file does
		/// not exist, is reported in a message box and leaves the log unchanged.
		/// </summary>
		private void tsmiOpen_Click(object sender, EventArgs e)
		{
			if (ofdProjectOpen.ShowDialog() == DialogResult.OK)
			{
				if (!ProjectOpen(ofdProjectOpen.FileName))
				{
					System.Windows.Forms.MessageBox.Show("プロジェクトを開くことができませんでした。不正なプロジェクトファイルです。", ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				txtLog.Text = "プロジェクト【" + StructProject.sProjectName + "】を読み込みました。";
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
			}
		}

		private void tsmiEnd_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// After the dialog closes, MenuStatusUpdate re-checks the enable states, because the
		/// project's tool overrides may have changed which tools exist.
		/// </summary>
		private void tsmiProjectOption_Click(object sender, EventArgs e)
		{
			FormProject formProject = new FormProject();
			try
			{
				formProject.ShowDialog();
			}
			finally
			{
				formProject.Dispose();
			}
			MenuStatusUpdate();
		}

		/// <summary>
		/// Runs the whole build on the UI thread in fixed stages: check the tools, reset the
		/// folders, write the manifest, compile, preverify, package, optionally run ProGuard,
		/// optionally repack with 7-Zip, and finally write the JAD. Every failure appends a message
		/// to txtLog and returns, and the finally block always clears bBuilding and re-enables the
		/// menus.
		/// </summary>
		private void tsmiBuild_Click(object sender, EventArgs e)
		{
			// Setting the flag before MenuStatusUpdate disables the File, Project and Tool menus
			// and the toolbar for the whole build.
			bBuilding = true;
			MenuStatusUpdate();
			try
			{
				txtLog.Text = "【" + StructProject.sProjectName + "】のビルドを開始します。\r\n\r\n";
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
				// Lets the log repaint before the checks and the first external process block the
				// UI thread.
				System.Windows.Forms.Application.DoEvents();
				// Each tool follows the same rule: the global path is used unless the project's
				// Enabled flag is set. For javac, the compiler argument string switches source
				// together with the path, so an enabled project override uses the project's
				// argument even when it is empty.
				string sJavac = StructOption.sJavac;
				string sJavacArgument = StructOption.sJavacArgument;
				if (StructProject.bJavacEnabled)
				{
					sJavac = StructProject.sJavac;
					sJavacArgument = StructProject.sJavacArgument;
				}
				// Checks run in a fixed order, and the first missing tool stops the build before
				// any folder is touched.
				if (!File.Exists(sJavac))
				{
					txtLog.Text += "Javacの指定が不正です。\r\nオプション設定、及び、プロジェクト設定を確認してください。\r\nビルドを中止しました。";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					return;
				}
				// jar is always checked, because the build packages with it even when 7-Zip is
				// selected. The 7-Zip pass unpacks the jar and then repacks it.
				string sJar = StructOption.sJar;
				if (StructProject.bJarEnabled)
				{
					sJar = StructProject.sJar;
				}
				if (!File.Exists(sJar))
				{
					txtLog.Text += "Jarの指定が不正です。\r\nオプション設定、及び、プロジェクト設定を確認してください。\r\nビルドを中止しました。";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					return;
				}
				string s7Zip = StructOption.s7Zip;
				if (StructProject.b7ZipEnabled)
				{
					s7Zip = StructProject.s7Zip;
				}
				// 7-Zip is only checked when the package combo is at index 1, which is the 7-Zip
				// item.
				if (tscbPackage.SelectedIndex == 1 && !File.Exists(s7Zip))
				{
					txtLog.Text += "7-Zipの指定が不正です。\r\nオプション設定、及び、プロジェクト設定を確認してください。\r\nビルドを中止しました。";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					return;
				}
				// Preverify runs on every build, and again after ProGuard, so its path is checked
				// unconditionally.
				string sPreverify = StructOption.sPreverify;
				if (StructProject.bPreverifyEnabled)
				{
					sPreverify = StructProject.sPreverify;
				}
				if (!File.Exists(sPreverify))
				{
					txtLog.Text += "Preverifyの指定が不正です。\r\nオプション設定、及び、プロジェクト設定を確認してください。\r\nビルドを中止しました。";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					return;
				}
				// The stub class path serves as javac's -bootclasspath, preverify's classpath and
				// ProGuard's -libraryjars, so it must exist in every mode.
				string sStubClass = StructOption.sStubClass;
				if (StructProject.bStubClassEnabled)
				{
					sStubClass = StructProject.sStubClass;
				}
				if (!File.Exists(sStubClass))
				{
					txtLog.Text += "StubClassの指定が不正です。\r\nオプション設定、及び、プロジェクト設定を確認してください。\r\nビルドを中止しました。";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					return;
				}
				// Java and ProGuard are only required when the ProGuard combo is at index 0, which
				// means use it. At index 1 their paths are resolved but never checked.
				string sJava = StructOption.sJava;
				if (StructProject.bJavaEnabled)
				{
					sJava = StructProject.sJava;
				}
				if (tscbObfuscate.SelectedIndex == 0 && !File.Exists(sJava))
				{
					txtLog.Text += "Javaの指定が不正です。\r\nオプション設定、及び、プロジェクト設定を確認してください。\r\nビルドを中止しました。";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					return;
				}
				string sProGuard = StructOption.sProGuard;
				if (StructProject.bProGuardEnabled)
				{
					sProGuard = StructProject.sProGuard;
				}
				if (tscbObfuscate.SelectedIndex == 0 && !File.Exists(sProGuard))
				{
					txtLog.Text += "ProGuardの指定が不正です。\r\nオプション設定、及び、プロジェクト設定を確認してください。\r\nビルドを中止しました。";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					return;
				}
				// Prepares the project folders. bin is only created, while classes and output are
				// created or emptied so that no stale class files reach the jar.
				txtLog.Text += "[フォルダ再構成中...]\r\n";
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
				System.Windows.Forms.Application.DoEvents();
				// bin is never emptied; only the three files this build writes there are deleted
				// below.
				if (!Directory.Exists(Path.Combine(StructProject.sProjectPath, "bin")))
				{
					try
					{
						Directory.CreateDirectory(Path.Combine(StructProject.sProjectPath, "bin"));
					}
					catch
					{
						txtLog.Text += "\r\nbinフォルダを作成することができませんでした。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
				}
				string sError;
				// SWFiler.FileDelete returns an empty string on success, and otherwise text that
				// is shown as the item it could not delete.
				if (!Directory.Exists(Path.Combine(StructProject.sProjectPath, "classes")))
				{
					try
					{
						Directory.CreateDirectory(Path.Combine(StructProject.sProjectPath, "classes"));
					}
					catch
					{
						txtLog.Text += "\r\nclassesフォルダを作成することができませんでした。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
				}
				else
				{
					// Emptying classes removes class files left by earlier builds or by the
					// ProGuard copy step.
					sError = SWFiler.FileDelete(Path.Combine(StructProject.sProjectPath, "classes"));
					if (sError.Length > 0)
					{
						txtLog.Text += "\r\n" + sError + " を削除することができませんでした。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
				}
				if (!Directory.Exists(Path.Combine(StructProject.sProjectPath, "output")))
				{
					try
					{
						Directory.CreateDirectory(Path.Combine(StructProject.sProjectPath, "output"));
					}
					catch
					{
						txtLog.Text += "\r\noutputフォルダを作成することができませんでした。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
				}
				else
				{
					sError = SWFiler.FileDelete(Path.Combine(StructProject.sProjectPath, "output"));
					if (sError.Length > 0)
					{
						txtLog.Text += "\r\n" + sError + " を削除することができませんでした。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
				}
				// File.Delete does not throw for a file that is missing, so this only fails when
				// an existing file cannot be removed, for example because it is locked.
				try
				{
					// Build outputs are named after the class name without its extension. For
					// example, a class name of Main gives bin\Main.jar, bin\Main.jad and
					// bin\MANIFEST.MF.
					File.Delete(Path.Combine(StructProject.sProjectPath, "bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar"));
					File.Delete(Path.Combine(StructProject.sProjectPath, "bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jad"));
					File.Delete(Path.Combine(StructProject.sProjectPath, "bin\\MANIFEST.MF"));
				}
				catch
				{
					txtLog.Text += "\r\nビルド済みファイルを削除することができません。\r\nビルドを中止しました。\r\n";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					return;
				}
				// Builds a comma-separated permission list. Each selected permission is appended
				// with a trailing comma, which is trimmed once at the end.
				string sPermissions = "";
				if (StructProject.bPermissionHttp)
				{
					sPermissions += "javax.microedition.io.Connector.http,";
				}
				if (StructProject.bPermissionHttps)
				{
					sPermissions += "javax.microedition.io.Connector.https,";
				}
				if (StructProject.bPermissionRead)
				{
					sPermissions += "com.j_phone.io.Connector.StorageConnection.read,";
				}
				if (StructProject.bPermissionWrite)
				{
					sPermissions += "com.j_phone.io.Connector.StorageConnection.write,";
				}
				if (StructProject.bPermissionSecurity)
				{
					sPermissions += "com.j_phone.io.Connector.StorageConnection.readSecurity,";
				}
				if (StructProject.bPermissionCamera)
				{
					sPermissions += "com.j_phone.io.Connector.CameraConnection.capture,";
				}
				if (StructProject.bPermissionBarcode)
				{
					sPermissions += "com.j_phone.io.Connector.BarcodeConnection.capture,";
				}
				// For example, with only Http and Read set the string ends in read, and the final
				// comma is removed. With nothing set it stays empty and no MIDlet-Permissions line
				// is written anywhere.
				if (sPermissions.Length > 0)
				{
					sPermissions = sPermissions.Substring(0, sPermissions.Length - 1);
				}
				txtLog.Text += "[マニフェスト ファイルを作成中...]\r\n";
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
				System.Windows.Forms.Application.DoEvents();
				try
				{
					// The manifest that goes into the jar. Its MIDlet-1, Name, Vendor, Version and
					// Permissions lines match the JAD written at the end of the build.
					using (StreamWriter streamWriter = new StreamWriter(Path.Combine(StructProject.sProjectPath, "bin\\MANIFEST.MF")))
					{
						// Lines end in a bare line feed instead of the Windows default of CR LF.
						streamWriter.NewLine = "\n";
						// MIDlet-1 is name, icon and class. Without an icon the middle field is
						// left empty, which gives ", , " between name and class.
						if (StructProject.bIconEnabled)
						{
							streamWriter.WriteLine("MIDlet-1: " + StructProject.sName + ", " + StructProject.sIconFileName + ", " + Path.GetFileNameWithoutExtension(StructProject.sClassName));
						}
						else
						{
							streamWriter.WriteLine("MIDlet-1: " + StructProject.sName + ", , " + Path.GetFileNameWithoutExtension(StructProject.sClassName));
						}
						streamWriter.WriteLine("MIDlet-Name: " + StructProject.sName);
						streamWriter.WriteLine("MIDlet-Vendor: " + StructProject.sVendor);
						streamWriter.WriteLine("MIDlet-Version: " + StructProject.sVersion);
						if (sPermissions.Length > 0)
						{
							streamWriter.WriteLine("MIDlet-Permissions: " + sPermissions);
						}
						streamWriter.WriteLine("MicroEdition-Configuration: CLDC-1.1");
						streamWriter.WriteLine("MicroEdition-Profile: MIDP-2.0");
					}
				}
				catch
				{
					txtLog.Text += "\r\nマニフェスト ファイルを作成することができません。\r\nビルドを中止しました。\r\n";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					return;
				}
				txtLog.Text += "[コンパイル中...]\r\n";
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
				System.Windows.Forms.Application.DoEvents();
				// Every tool runs through cmd.exe /c with no window and stderr redirected. Exit
				// codes are never read: any text on stderr counts as failure. One ProcessStartInfo
				// is reused for all steps, so later steps overwrite Arguments, and the ProGuard
				// and 7-Zip stages also change WorkingDirectory.
				ProcessStartInfo processStartInfo = new ProcessStartInfo("cmd.exe");
				processStartInfo.WorkingDirectory = StructProject.sProjectPath;
				processStartInfo.CreateNoWindow = true;
				// UseShellExecute must be false for RedirectStandardError to be allowed.
				processStartInfo.UseShellExecute = false;
				// stdout is not redirected, so normal tool output is not shown in txtLog; only
				// stderr text is.
				processStartInfo.RedirectStandardError = true;
				processStartInfo.RedirectStandardOutput = false;
				// The stub path goes unquoted into the javac and ProGuard command lines, so its
				// short form is used there.
				StringBuilder sbStubClass = new StringBuilder(sStubClass.Length + 1);
				GetShortPathName(sStubClass, sbStubClass, (uint)sStubClass.Length + 1);
				// javac compiles every src\*.java file into classes with no debug info.
				// -bootclasspath replaces the standard bootstrap classes with the stub archive,
				// and extra arguments go between the compiler and those switches.
				if (sJavacArgument != "")
				{
					processStartInfo.Arguments += "/c \"" + sJavac + "\" " + sJavacArgument + " -bootclasspath " + sbStubClass.ToString() + " -d classes -g:none src\\*.java";
				}
				else
				{
					processStartInfo.Arguments += "/c \"" + sJavac + "\" -bootclasspath " + sbStubClass.ToString() + " -d classes -g:none src\\*.java";
				}
				// Relative paths such as src, classes, bin and output resolve against
				// WorkingDirectory, which is the project folder at this point.
				Process process = Process.Start(processStartInfo);
				// stderr is read to its end before WaitForExit. Waiting first could block if the
				// child filled the pipe while nobody was reading it.
				sError = process.StandardError.ReadToEnd();
				txtLog.Text += sError;
				process.WaitForExit();
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
				// Javac warnings also arrive on stderr, so under this rule they stop the build
				// just as errors do.
				if (sError.Length > 0)
				{
					txtLog.Text += "\r\nコンパイル時にエラーが発生しました。\r\nビルドを中止しました。\r\n";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					return;
				}
				txtLog.Text += "[検証中...]\r\n";
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
				System.Windows.Forms.Application.DoEvents();
				// The short preverify path runs unquoted after /c. The stub path on its classpath
				// is quoted instead.
				StringBuilder sbPreverify = new StringBuilder(sPreverify.Length + 1);
				GetShortPathName(sPreverify, sbPreverify, (uint)sPreverify.Length + 1);
				// Preverify reads the compiled classes folder and writes the checked classes to
				// its default output folder. That is why the jar steps below add output rather
				// than classes.
				processStartInfo.Arguments = "/c " + sbPreverify.ToString() + " -classpath .;\"" + sStubClass + "\" classes";
				process = Process.Start(processStartInfo);
				sError = process.StandardError.ReadToEnd();
				txtLog.Text += sError;
				process.WaitForExit();
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
				if (sError.Length > 0)
				{
					txtLog.Text += "\r\n検証中にエラーが発生しました。\r\nビルドを中止しました。\r\n";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					return;
				}
				txtLog.Text += "[パッケージ作成中...]\r\n";
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
				System.Windows.Forms.Application.DoEvents();
				// Creates the jar with only the manifest, because no files are listed. The next
				// two updates add the preverified classes, then the res folder, each at the jar
				// root via -C.
				processStartInfo.Arguments = "/c \"" + sJar + "\" cmf bin\\MANIFEST.MF bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar";
				process = Process.Start(processStartInfo);
				sError = process.StandardError.ReadToEnd();
				txtLog.Text += sError;
				process.WaitForExit();
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
				if (sError.Length > 0)
				{
					txtLog.Text += "\r\nパッケージ作成中にエラーが発生しました。\r\nビルドを中止しました。\r\n";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					return;
				}
				// -C output . changes to output and adds everything in it, so package paths inside
				// output are kept.
				processStartInfo.Arguments = "/c \"" + sJar + "\" uf bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar -C output .";
				process = Process.Start(processStartInfo);
				sError = process.StandardError.ReadToEnd();
				txtLog.Text += sError;
				process.WaitForExit();
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
				if (sError.Length > 0)
				{
					txtLog.Text += "\r\nパッケージ作成中にエラーが発生しました。\r\nビルドを中止しました。\r\n";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					return;
				}
				// Resource files from the project's res folder are added at the jar root after the
				// classes.
				processStartInfo.Arguments = "/c \"" + sJar + "\" uf bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar -C res .";
				process = Process.Start(processStartInfo);
				sError = process.StandardError.ReadToEnd();
				txtLog.Text += sError;
				process.WaitForExit();
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
				if (sError.Length > 0)
				{
					txtLog.Text += "\r\nパッケージ作成中にエラーが発生しました。\r\nビルドを中止しました。\r\n";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					return;
				}
				// ProGuard pass: ProGuard processes the packaged jar, its classes are extracted
				// back into classes, preverified again and repackaged into bin with the same
				// manifest and resources.
				if (tscbObfuscate.SelectedIndex == 0)
				{
					// The size before ProGuard is kept so the log can report the difference
					// afterwards.
					long lJarSize = new FileInfo(Path.Combine(StructProject.sProjectPath, "bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar")).Length;
					txtLog.Text += "[オブファスケータ実行中...]\r\n";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					System.Windows.Forms.Application.DoEvents();
					// output is emptied so that ProGuard's jar and the extracted classes are the
					// only things there.
					sError = SWFiler.FileDelete(Path.Combine(StructProject.sProjectPath, "output"));
					if (sError.Length > 0)
					{
						txtLog.Text += "\r\n" + sError + " を削除することができませんでした。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
					StringBuilder sbJava = new StringBuilder(sJava.Length + 1);
					GetShortPathName(sJava, sbJava, (uint)sJava.Length + 1);
					StringBuilder sbProGuard = new StringBuilder(sProGuard.Length + 1);
					GetShortPathName(sProGuard, sbProGuard, (uint)sProGuard.Length + 1);
					// Reads bin\<class>.jar and writes output\<class>_pro.jar, with the stub as a
					// library jar. The main class named after sClassName is kept so the MIDlet-1
					// entry still resolves.
					processStartInfo.Arguments = "/c " + sbJava.ToString() + " -jar " + sbProGuard.ToString() + " -dontskipnonpubliclibraryclasses -dontskipnonpubliclibraryclassmembers -injars bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar -outjars output\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + "_pro.jar -libraryjars " + sbStubClass.ToString() + " -keep class " + Path.GetFileNameWithoutExtension(StructProject.sClassName);
					process = Process.Start(processStartInfo);
					sError = process.StandardError.ReadToEnd();
					txtLog.Text += sError;
					process.WaitForExit();
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					if (sError.Length > 0)
					{
						txtLog.Text += "\r\nオブファスケータ実行中にエラーが発生しました。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
					// Extracts the processed jar inside output, so jar's relative file name
					// resolves there. That is why WorkingDirectory moves to output for this one
					// step.
					processStartInfo.Arguments = "/c \"" + sJar + "\" xf " + Path.GetFileNameWithoutExtension(StructProject.sClassName) + "_pro.jar";
					// This must be restored before any later step that uses relative bin, classes
					// or output paths. The re-preverify step below restores it.
					processStartInfo.WorkingDirectory = Path.Combine(StructProject.sProjectPath, "output");
					process = Process.Start(processStartInfo);
					sError = process.StandardError.ReadToEnd();
					txtLog.Text += sError;
					process.WaitForExit();
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					if (sError.Length > 0)
					{
						txtLog.Text += "\r\nパッケージ解凍中にエラーが発生しました。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
					// classes is emptied and refilled with only the *.class files from output. The
					// extracted manifest folder and the _pro.jar stay behind and are cleared next.
					sError = SWFiler.FileDelete(Path.Combine(StructProject.sProjectPath, "classes"));
					if (sError.Length > 0)
					{
						txtLog.Text += "\r\n" + sError + " を削除することができませんでした。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
					// SWFiler.FileCopy follows the same convention: a non-empty result names what
					// could not be copied.
					sError = SWFiler.FileCopy(Path.Combine(StructProject.sProjectPath, "output"), "*.class", Path.Combine(StructProject.sProjectPath, "classes"));
					if (sError.Length > 0)
					{
						txtLog.Text += "\r\n" + sError + " を " + Path.Combine(StructProject.sProjectPath, "classes") + " へコピーすることができませんでした。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
					// output must be empty again before preverify writes the re-verified classes
					// into it, or the extracted leftovers would be packaged too.
					sError = SWFiler.FileDelete(Path.Combine(StructProject.sProjectPath, "output"));
					if (sError.Length > 0)
					{
						txtLog.Text += "\r\n" + sError + " を削除することができませんでした。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
					// Reuses the short preverify path from the first verification.
					processStartInfo.Arguments = "/c " + sbPreverify.ToString() + " -classpath .;\"" + sStubClass + "\" classes";
					// Back to the project folder, which the rebuild commands and all later steps
					// depend on.
					processStartInfo.WorkingDirectory = StructProject.sProjectPath;
					process = Process.Start(processStartInfo);
					sError = process.StandardError.ReadToEnd();
					txtLog.Text += sError;
					process.WaitForExit();
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					if (sError.Length > 0)
					{
						txtLog.Text += "\r\n再検証中にエラーが発生しました。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
					// Rebuilds the jar in the same three steps as the first packaging, replacing
					// the pre-ProGuard bin jar.
					processStartInfo.Arguments = "/c \"" + sJar + "\" cmf bin\\MANIFEST.MF bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar";
					process = Process.Start(processStartInfo);
					sError = process.StandardError.ReadToEnd();
					txtLog.Text += sError;
					process.WaitForExit();
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					if (sError.Length > 0)
					{
						txtLog.Text += "\r\nパッケージ再作成中にエラーが発生しました。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
					processStartInfo.Arguments = "/c \"" + sJar + "\" uf bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar -C output .";
					process = Process.Start(processStartInfo);
					sError = process.StandardError.ReadToEnd();
					txtLog.Text += sError;
					process.WaitForExit();
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					if (sError.Length > 0)
					{
						txtLog.Text += "\r\nパッケージ再作成中にエラーが発生しました。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
					processStartInfo.Arguments = "/c \"" + sJar + "\" uf bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar -C res .";
					process = Process.Start(processStartInfo);
					sError = process.StandardError.ReadToEnd();
					txtLog.Text += sError;
					process.WaitForExit();
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					if (sError.Length > 0)
					{
						txtLog.Text += "\r\nパッケージ再作成中にエラーが発生しました。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
					// The logged figure is the old size minus the new size. For example, 52000
					// bytes before and 48000 after logs 4000, and it is negative if the jar grew.
					txtLog.Text += "  オブファスケータにより " + (lJarSize - new FileInfo(Path.Combine(StructProject.sProjectPath, "bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar")).Length) + " Byte 小さくなりました。\r\n";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					System.Windows.Forms.Application.DoEvents();
				}
				// 7-Zip pass: the jar is unpacked in a fresh temp folder and recompressed by 7-Zip
				// as a zip under the same bin path. Every failure after the folder exists removes
				// that folder before returning.
				if (tscbPackage.SelectedIndex == 1)
				{
					// Taken after the optional ProGuard pass, so the saving logged for 7-Zip does
					// not include that pass.
					long lJarSize = new FileInfo(Path.Combine(StructProject.sProjectPath, "bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar")).Length;
					txtLog.Text += "[パッケージ圧縮中(7-Zip)...]\r\n";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					System.Windows.Forms.Application.DoEvents();
					// A random name under the system temp folder keeps the unpacked files apart
					// from the project.
					string sTempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
					try
					{
						Directory.CreateDirectory(sTempFolder);
					}
					catch
					{
						txtLog.Text += "\r\n一時フォルダ " + sTempFolder + " を作成することができませんでした。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
					// Kept as a full path, because the 7-Zip command runs with the temp folder as
					// its working directory and writes the new archive back here.
					string sJarFile = Path.Combine(StructProject.sProjectPath, Path.Combine("bin", Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar"));
					try
					{
						// Moving the jar out of bin means the 7-Zip add below creates a new
						// archive, rather than updating the old one.
						File.Move(sJarFile, Path.Combine(sTempFolder, Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar"));
					}
					catch
					{
						txtLog.Text += "\r\n" + sJarFile + " を " + Path.Combine(sTempFolder, Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar") + " へ移動することができませんでした。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						SWFiler.FileDelete(sTempFolder, bDeleteAccept: true);
						return;
					}
					// The jar is extracted inside the temp folder, then the moved copy is deleted
					// so it is not packed into itself.
					processStartInfo.Arguments = "/c \"" + sJar + "\" xf " + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar";
					// WorkingDirectory stays on the temp folder after this point. No later step
					// starts a process, so nothing relies on resetting it.
					processStartInfo.WorkingDirectory = sTempFolder;
					process = Process.Start(processStartInfo);
					sError = process.StandardError.ReadToEnd();
					txtLog.Text += sError;
					process.WaitForExit();
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					if (sError.Length > 0)
					{
						txtLog.Text += "\r\n" + Path.Combine(sTempFolder, Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar") + " を解凍することができませんでした。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						SWFiler.FileDelete(sTempFolder, bDeleteAccept: true);
						return;
					}
					try
					{
						File.Delete(Path.Combine(sTempFolder, Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar"));
					}
					catch
					{
						txtLog.Text += "\r\n" + Path.Combine(sTempFolder, Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar") + " を削除することができませんでした。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						SWFiler.FileDelete(sTempFolder, bDeleteAccept: true);
						return;
					}
					// 7-Zip also runs unquoted after /c, so its short path is used. The output jar
					// path is quoted.
					StringBuilder sb7Zip = new StringBuilder(s7Zip.Length + 1);
					GetShortPathName(s7Zip, sb7Zip, (uint)s7Zip.Length + 1);
					// a -tzip writes a zip-format archive with the .jar name and -mx sets the
					// compression level. The * picks up everything in the temp folder.
					processStartInfo.Arguments = "/c " + sb7Zip.ToString() + " a -tzip -mx \"" + sJarFile + "\" *";
					process = Process.Start(processStartInfo);
					sError = process.StandardError.ReadToEnd();
					txtLog.Text += sError;
					process.WaitForExit();
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					if (sError.Length > 0)
					{
						txtLog.Text += "\r\nパッケージ圧縮中にエラーが発生しました。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						SWFiler.FileDelete(sTempFolder, bDeleteAccept: true);
						return;
					}
					// Removing the temp folder is part of success here: if it fails, the build is
					// reported as stopped even though the new jar already exists.
					sError = SWFiler.FileDelete(sTempFolder, bDeleteAccept: true);
					if (sError.Length > 0)
					{
						txtLog.Text += "\r\n" + sError + " を削除することができませんでした。\r\nビルドを中止しました。\r\n";
						txtLog.SelectionStart = txtLog.Text.Length;
						txtLog.ScrollToCaret();
						return;
					}
					// Same calculation as the ProGuard line: the size before the repack minus the
					// size after.
					txtLog.Text += "  7-Zipにより " + (lJarSize - new FileInfo(Path.Combine(StructProject.sProjectPath, "bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar")).Length) + " Byte 小さくなりました。\r\n";
					txtLog.SelectionStart = txtLog.Text.Length;
					txtLog.ScrollToCaret();
					System.Windows.Forms.Application.DoEvents();
				}
				// The JAD comes last because it records the final jar size. Any step that changed
				// the jar after this would leave MIDlet-Jar-Size wrong.
				txtLog.Text += "[JADファイルを作成中...]\r\n";
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
				System.Windows.Forms.Application.DoEvents();
				try
				{
					// Same bare line-feed endings as the manifest.
					using (StreamWriter streamWriter = new StreamWriter(Path.Combine(StructProject.sProjectPath, "bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jad")))
					{
						streamWriter.NewLine = "\n";
						if (StructProject.bIconEnabled)
						{
							streamWriter.WriteLine("MIDlet-1: " + StructProject.sName + ", " + StructProject.sIconFileName + ", " + Path.GetFileNameWithoutExtension(StructProject.sClassName));
						}
						else
						{
							streamWriter.WriteLine("MIDlet-1: " + StructProject.sName + ", , " + Path.GetFileNameWithoutExtension(StructProject.sClassName));
						}
						// The size in bytes of the jar as it now is, after both optional passes.
						streamWriter.WriteLine("MIDlet-Jar-Size: " + new FileInfo(Path.Combine(StructProject.sProjectPath, "bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar")).Length);
						streamWriter.WriteLine("MIDlet-Jar-URL: " + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar");
						streamWriter.WriteLine("MIDlet-Name: " + StructProject.sName);
						streamWriter.WriteLine("MIDlet-Vendor: " + StructProject.sVendor);
						streamWriter.WriteLine("MIDlet-Version: " + StructProject.sVersion);
						if (StructProject.bIconEnabled)
						{
							streamWriter.WriteLine("MIDlet-Icon: " + StructProject.sIconFileName);
						}
						if (StructProject.bRecordStoreEnabled)
						{
							streamWriter.WriteLine("MIDlet-Data-Size: " + StructProject.iRecordStore);
						}
						if (sPermissions.Length > 0)
						{
							streamWriter.WriteLine("MIDlet-Permissions: " + sPermissions);
						}
						// Maps the project profile to one MIDxlet-API line. An enum value outside
						// these three cases writes no line.
						switch (StructProject.eJSCL)
						{
						case EnumJSCL.JSCL122:
							streamWriter.WriteLine("MIDxlet-API: JSCL-1.2.2");
							break;
						case EnumJSCL.JSCL132:
							streamWriter.WriteLine("MIDxlet-API: JSCL-1.3.2");
							break;
						case EnumJSCL.MEXA:
							streamWriter.WriteLine("MIDxlet-API: JSCL-1.4.2");
							break;
						}
						// Fixed value written on every build and not read from the project.
						streamWriter.WriteLine("MIDxlet-ScreenSize: 240,260");
						streamWriter.WriteLine("MicroEdition-Configuration: CLDC-1.1");
						streamWriter.WriteLine("MicroEdition-Profile: MIDP-2.0");
					}
				}
				catch
				{
					txtLog.Text += "\r\nJADファイルを作成することができません。\r\nビルドを中止しました。\r\n";
					txtLog.SelectionStart = txtLog.Text.Length;
					return;
				}
				// On success the log ends with the final jar size and a completion message.
				txtLog.Text += "\r\n作成されたJARファイルの最終サイズは " + new FileInfo(Path.Combine(StructProject.sProjectPath, "bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jar")).Length + " Byte です。\r\n\r\n【" + StructProject.sProjectName + "】のビルドが正常に終了しました。";
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
			}
			finally
			{
				// Runs after every return above as well, so a failed build never leaves the menus
				// locked.
				bBuilding = false;
				MenuStatusUpdate();
			}
		}

		/// <summary>
		/// Copies the menu combo's choice to its toolbar twin. MenuStatusUpdate handles changes
		/// made by code, since DropDownClosed follows the user closing the list.
		/// </summary>
		private void tscbPackage_DropDownClosed(object sender, EventArgs e)
		{
			tscbPackageM.SelectedIndex = tscbPackage.SelectedIndex;
		}

		private void tscbObfuscate_DropDownClosed(object sender, EventArgs e)
		{
			tscbObfuscateM.SelectedIndex = tscbObfuscate.SelectedIndex;
		}

		/// <summary>
		/// Starts the emulator for the built JAD. A missing JAD or emulator is reported in txtLog,
		/// replacing its text, and no worker is started.
		/// </summary>
		private void tsmiEmulator_Click(object sender, EventArgs e)
		{
			// Only the JAD is checked; the jar it names is not.
			if (!File.Exists(Path.Combine(StructProject.sProjectPath, "bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jad")))
			{
				txtLog.Text = "プロジェクトがビルドされていません。\r\nエミュレーターの起動を中止しました。";
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
				return;
			}
			string sEmulator = StructOption.sEmulator;
			if (StructProject.bEmulatorEnabled)
			{
				sEmulator = StructProject.sEmulator;
			}
			if (!File.Exists(sEmulator))
			{
				txtLog.Text = "エミュレーターの指定が不正です。\r\nオプション設定、及び、プロジェクト設定を確認してください。\r\nエミュレーターの起動を中止しました。";
				txtLog.SelectionStart = txtLog.Text.Length;
				txtLog.ScrollToCaret();
				return;
			}
			// Stops any running emulator and waits for the worker to finish. RunWorkerAsync throws
			// while the worker is still busy.
			tsmiEmulatorKill_Click(sender, e);
			// The process is started and watched on a worker thread, so the UI stays responsive
			// while the emulator runs.
			bgwEmulator.RunWorkerAsync();
			MenuStatusUpdate();
		}

		/// <summary>
		/// Stops the emulator worker and waits until it has fully finished. It also runs before
		/// each emulator start and when the form closes.
		/// </summary>
		private void tsmiEmulatorKill_Click(object sender, EventArgs e)
		{
			// CancelAsync only sets CancellationPending. The DoWork loop sees it within about 100
			// ms and kills the emulator process.
			if (bgwEmulator.IsBusy)
			{
				bgwEmulator.CancelAsync();
			}
			// The worker's completion is posted back to the UI thread, so messages are pumped here
			// until IsBusy turns false. A plain wait on this thread would not let it finish.
			while (bgwEmulator.IsBusy)
			{
				System.Windows.Forms.Application.DoEvents();
			}
			// Disables the kill command now that the worker has stopped.
			MenuStatusUpdate();
		}

		private void tsmiOption_Click(object sender, EventArgs e)
		{
			FormOption formOption = new FormOption();
			try
			{
				formOption.ShowDialog();
			}
			finally
			{
				formOption.Dispose();
			}
			MenuStatusUpdate();
		}

		private void tsmiVersion_Click(object sender, EventArgs e)
		{
			FormVersion formVersion = new FormVersion();
			try
			{
				formVersion.ShowDialog();
			}
			finally
			{
				formVersion.Dispose();
			}
		}

		/// <summary>
		/// Toolbar-to-menu half of the combo mirroring described at tscbPackage_DropDownClosed.
		/// </summary>
		private void tscbPackageM_DropDownClosed(object sender, EventArgs e)
		{
			tscbPackage.SelectedIndex = tscbPackageM.SelectedIndex;
		}

		private void tscbObfuscateM_DropDownClosed(object sender, EventArgs e)
		{
			tscbObfuscate.SelectedIndex = tscbObfuscateM.SelectedIndex;
		}

		/// <summary>
		/// Runs on a worker thread: it starts the emulator directly, not through cmd.exe, then
		/// polls every 100 ms until the process exits or cancellation is requested. It reads the
		/// static StructProject and StructOption values, so they should not change during a run.
		/// </summary>
		private void bgwEmulator_DoWork(object sender, DoWorkEventArgs e)
		{
			string sEmulator = StructOption.sEmulator;
			string sEmulatorArgument = StructOption.sEmulatorArgument;
			// The emulator path and its argument template switch source together, the same way
			// javac's do.
			if (StructProject.bEmulatorEnabled)
			{
				sEmulator = StructProject.sEmulator;
				sEmulatorArgument = StructProject.sEmulatorArgument;
			}
			// The working directory is the emulator's own folder, so any relative files it loads
			// resolve there.
			ProcessStartInfo processStartInfo = new ProcessStartInfo(sEmulator);
			processStartInfo.WorkingDirectory = Path.GetDirectoryName(sEmulator);
			processStartInfo.CreateNoWindow = false;
			processStartInfo.UseShellExecute = false;
			processStartInfo.RedirectStandardError = false;
			processStartInfo.RedirectStandardOutput = false;
			// The JAD path matches the one written by the build and checked in tsmiEmulator_Click.
			string sJadFile = Path.Combine(StructProject.sProjectPath, "bin\\" + Path.GetFileNameWithoutExtension(StructProject.sClassName) + ".jad");
			StringBuilder sbJadFile = new StringBuilder(sJadFile);
			GetShortPathName(sJadFile, sbJadFile, (uint)sJadFile.Length);
			// Placeholders in the argument template: %JADM% becomes the short form of the JAD
			// path, and %JAD% becomes the full path. For example, "-f %JAD%" with project C:\p and
			// class Main gives "-f C:\p\bin\Main.jad".
			sEmulatorArgument = sEmulatorArgument.Replace("%JADM%", sbJadFile.ToString());
			sEmulatorArgument = sEmulatorArgument.Replace("%JAD%", sJadFile);
			processStartInfo.Arguments = sEmulatorArgument;
			Process process = Process.Start(processStartInfo);
			// WaitForExit(100) caps each wait, so a cancel request is seen within about a tenth of
			// a second.
			while (!bgwEmulator.CancellationPending && !process.HasExited)
			{
				process.WaitForExit(100);
			}
			// Only reached with the process still alive when cancellation was requested. In that
			// case it is killed, not asked to close.
			if (!process.HasExited)
			{
				process.Kill();
			}
			process.Dispose();
		}

		/// <summary>
		/// Runs on the UI thread once DoWork returns, whether the emulator exited or was killed.
		/// </summary>
		private void bgwEmulator_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Skipped once the form is no longer visible, as during closing, when the menus need
			// no update.
			if (base.Visible)
			{
				MenuStatusUpdate();
			}
		}

		/// <summary>
		/// Loads a .scs project into StructProject and retitles the window. It returns false only
		/// when the file does not exist; read errors are swallowed, and the project still counts as
		/// opened.
		/// </summary>
		private bool ProjectOpen(string sFileName)
		{
			// Nothing in StructProject is changed when the file is missing, so the current project
			// stays active.
			if (!File.Exists(sFileName))
			{
				return false;
			}
			// Set before reading the file. sProjectFileName being non-empty is what
			// MenuStatusUpdate treats as a project being open.
			StructProject.sProjectPath = Path.GetDirectoryName(sFileName);
			StructProject.sProjectFileName = Path.GetFileName(sFileName);
			// Every setting read below is first reset to a default. A section missing from the new
			// file therefore leaves defaults, not the previous project's values.
			StructProject.sName = "";
			StructProject.sVersion = "";
			StructProject.sVendor = "";
			StructProject.bIconEnabled = false;
			StructProject.sIconFileName = "";
			StructProject.bRecordStoreEnabled = false;
			StructProject.iRecordStore = 0;
			StructProject.bPermissionHttp = false;
			StructProject.bPermissionHttps = false;
			StructProject.bPermissionRead = false;
			StructProject.bPermissionWrite = false;
			StructProject.bPermissionSecurity = false;
			StructProject.bPermissionCamera = false;
			StructProject.bPermissionBarcode = false;
			StructProject.eJSCL = EnumJSCL.JSCL122;
			StructProject.bJavacEnabled = false;
			StructProject.sJavac = "";
			StructProject.sJavacArgument = "";
			StructProject.bPreverifyEnabled = false;
			StructProject.sPreverify = "";
			StructProject.bJarEnabled = false;
			StructProject.sJar = "";
			StructProject.b7ZipEnabled = false;
			StructProject.s7Zip = "";
			StructProject.bStubClassEnabled = false;
			StructProject.sStubClass = "";
			StructProject.bJavaEnabled = false;
			StructProject.sJava = "";
			StructProject.bProGuardEnabled = false;
			StructProject.sProGuard = "";
			StructProject.bEmulatorEnabled = false;
			StructProject.sEmulator = "";
			StructProject.sEmulatorArgument = "";
			// The file is read section by section in the same open, read, close pattern as the
			// settings file.
			SWXmlEditor sWXmlEditor = new SWXmlEditor(Path.Combine(StructProject.sProjectPath, StructProject.sProjectFileName));
			try
			{
				if (sWXmlEditor.OpenElement("Project"))
				{
					StructProject.sProjectName = sWXmlEditor.ReadElementString("Name");
					StructProject.sClassName = sWXmlEditor.ReadElementString("Class");
					sWXmlEditor.CloseElement();
				}
				if (sWXmlEditor.OpenElement("Base"))
				{
					StructProject.sName = sWXmlEditor.ReadElementString("Name");
					StructProject.sVersion = sWXmlEditor.ReadElementString("Version");
					StructProject.sVendor = sWXmlEditor.ReadElementString("Vendor");
					StructProject.bIconEnabled = sWXmlEditor.ReadElementBool("IconCheck");
					StructProject.sIconFileName = sWXmlEditor.ReadElementString("Icon");
					StructProject.bRecordStoreEnabled = sWXmlEditor.ReadElementBool("RecordStoreCheck");
					StructProject.iRecordStore = sWXmlEditor.ReadElementInt("RecordStore");
					StructProject.bPermissionHttp = sWXmlEditor.ReadElementBool("PermissionHttp");
					StructProject.bPermissionHttps = sWXmlEditor.ReadElementBool("PermissionHttps");
					StructProject.bPermissionRead = sWXmlEditor.ReadElementBool("PermissionRead");
					StructProject.bPermissionWrite = sWXmlEditor.ReadElementBool("PermissionWrite");
					StructProject.bPermissionSecurity = sWXmlEditor.ReadElementBool("PermissionSecurity");
					StructProject.bPermissionCamera = sWXmlEditor.ReadElementBool("PermissionCamera");
					StructProject.bPermissionBarcode = sWXmlEditor.ReadElementBool("PermissionBarcode");
					sWXmlEditor.CloseElement();
				}
				if (sWXmlEditor.OpenElement("Profile"))
				{
					// The stored profile text maps to EnumJSCL. Any other text keeps the JSCL122
					// default set above.
					switch (sWXmlEditor.ReadElementString("Profile"))
					{
					case "JSCL 1.2.2":
						StructProject.eJSCL = EnumJSCL.JSCL122;
						break;
					case "JSCL 1.3.2":
						StructProject.eJSCL = EnumJSCL.JSCL132;
						break;
					case "MEXA":
						StructProject.eJSCL = EnumJSCL.MEXA;
						break;
					}
					sWXmlEditor.CloseElement();
				}
				if (sWXmlEditor.OpenElement("Compiler"))
				{
					StructProject.bJavacEnabled = sWXmlEditor.ReadElementBool("JavacCheck");
					StructProject.sJavac = sWXmlEditor.ReadElementString("Javac");
					StructProject.sJavacArgument = sWXmlEditor.ReadElementString("JavacArgument");
					StructProject.bPreverifyEnabled = sWXmlEditor.ReadElementBool("PreverifyCheck");
					StructProject.sPreverify = sWXmlEditor.ReadElementString("Preverify");
					StructProject.bJarEnabled = sWXmlEditor.ReadElementBool("JarCheck");
					StructProject.sJar = sWXmlEditor.ReadElementString("Jar");
					StructProject.b7ZipEnabled = sWXmlEditor.ReadElementBool("SevenZipCheck");
					StructProject.s7Zip = sWXmlEditor.ReadElementString("SevenZip");
					sWXmlEditor.CloseElement();
				}
				if (sWXmlEditor.OpenElement("Library"))
				{
					StructProject.bStubClassEnabled = sWXmlEditor.ReadElementBool("StubClassCheck");
					StructProject.sStubClass = sWXmlEditor.ReadElementString("StubClass");
					sWXmlEditor.CloseElement();
				}
				if (sWXmlEditor.OpenElement("Obfuscator"))
				{
					StructProject.bJavaEnabled = sWXmlEditor.ReadElementBool("JavaCheck");
					StructProject.sJava = sWXmlEditor.ReadElementString("Java");
					StructProject.bProGuardEnabled = sWXmlEditor.ReadElementBool("ProGuardCheck");
					StructProject.sProGuard = sWXmlEditor.ReadElementString("ProGuard");
					sWXmlEditor.CloseElement();
				}
				if (sWXmlEditor.OpenElement("Emulator"))
				{
					StructProject.bEmulatorEnabled = sWXmlEditor.ReadElementBool("EmulatorCheck");
					StructProject.sEmulator = sWXmlEditor.ReadElementString("Emulator");
					StructProject.sEmulatorArgument = sWXmlEditor.ReadElementString("EmulatorArgument");
					sWXmlEditor.CloseElement();
				}
			}
			catch
			{
			}
			// For example, project name Game gives a title of "Game - " followed by the product
			// name.
			Text = StructProject.sProjectName + " - " + ProductName;
			MenuStatusUpdate();
			return true;
		}

		/// <summary>
		/// Sets every menu, toolbar and combo state from bBuilding, whether a project is open and
		/// which tool files exist. It is called after every action that can change any of these.
		/// </summary>
		private void MenuStatusUpdate()
		{
			// During a build only the top-level menus and the whole toolbar are disabled. Their
			// children keep their states and come back unchanged once the build ends.
			if (bBuilding)
			{
				tsmiFile.Enabled = false;
				tsmiProject.Enabled = false;
				tsmiTool.Enabled = false;
				tsMenu.Enabled = false;
				return;
			}
			tsmiFile.Enabled = true;
			tsmiProject.Enabled = true;
			// A project counts as open when sProjectFileName is non-empty.
			tsmiBuild.Enabled = StructProject.sProjectFileName.Length > 0;
			tsbBuild.Enabled = tsmiBuild.Enabled;
			tscbPackage.Enabled = StructProject.sProjectFileName.Length > 0;
			string sJar = StructOption.sJar;
			if (StructProject.bJarEnabled)
			{
				sJar = StructProject.sJar;
			}
			string s7Zip = StructOption.s7Zip;
			if (StructProject.b7ZipEnabled)
			{
				s7Zip = StructProject.s7Zip;
			}
			// Package choice: with both jar and 7-Zip present the user's choice is kept, starting
			// at 7-Zip when nothing is selected. With only one present that one is forced and the
			// combo is locked.
			if (File.Exists(sJar) && File.Exists(s7Zip))
			{
				if (tscbPackage.SelectedIndex == -1)
				{
					tscbPackage.SelectedIndex = 1;
				}
			}
			else if (File.Exists(sJar))
			{
				tscbPackage.SelectedIndex = 0;
				tscbPackage.Enabled = false;
			}
			else if (File.Exists(s7Zip))
			{
				tscbPackage.SelectedIndex = 1;
				tscbPackage.Enabled = false;
			}
			else
			{
				// With neither tool present the selection is cleared, which makes a build stop at
				// the jar check.
				tscbPackage.SelectedIndex = -1;
				tscbPackage.Enabled = false;
			}
			// The toolbar copy follows the menu combo, so the two always match after this method.
			tscbPackageM.Enabled = tscbPackage.Enabled;
			tscbPackageM.SelectedIndex = tscbPackage.SelectedIndex;
			tscbObfuscate.Enabled = StructProject.sProjectFileName.Length > 0;
			string sJava = StructOption.sJava;
			if (StructProject.bJavaEnabled)
			{
				sJava = StructProject.sJava;
			}
			string sProGuard = StructOption.sProGuard;
			if (StructProject.bProGuardEnabled)
			{
				sProGuard = StructProject.sProGuard;
			}
			// ProGuard choice: with both Java and ProGuard present the selection is kept, starting
			// at index 0, which means use it. Otherwise index 1 is forced and the combo is locked.
			if (File.Exists(sJava) && File.Exists(sProGuard))
			{
				if (tscbObfuscate.SelectedIndex == -1)
				{
					tscbObfuscate.SelectedIndex = 0;
				}
			}
			else
			{
				// This forced index is also why the build's Java and ProGuard checks never fail
				// when one of those tools is missing.
				tscbObfuscate.SelectedIndex = 1;
				tscbObfuscate.Enabled = false;
			}
			tscbObfuscateM.Enabled = tscbObfuscate.Enabled;
			tscbObfuscateM.SelectedIndex = tscbObfuscate.SelectedIndex;
			string sEmulator = StructOption.sEmulator;
			if (StructProject.bEmulatorEnabled)
			{
				sEmulator = StructProject.sEmulator;
			}
			// Needs an open project and an existing emulator file. Whether a JAD has been built is
			// only checked when the command is clicked.
			tsmiEmulator.Enabled = StructProject.sProjectFileName.Length > 0 && File.Exists(sEmulator);
			tsbEmulator.Enabled = tsmiEmulator.Enabled;
			// The kill command is available only while the emulator worker is running.
			tsmiEmulatorKill.Enabled = bgwEmulator.IsBusy;
			tsbEmulatorKill.Enabled = tsmiEmulatorKill.Enabled;
			tsmiProjectOption.Enabled = StructProject.sProjectFileName.Length > 0;
			tsbProjectOption.Enabled = tsmiProjectOption.Enabled;
			tsmiTool.Enabled = true;
			tsMenu.Enabled = true;
		}
	}
}
