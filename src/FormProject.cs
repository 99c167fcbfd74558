/*
 * Edits one project's settings in a modal dialog. FormProject_Load copies the static fields of
 * StructProject into controls spread over six tabs. Change handlers enable each path and argument
 * box only while its option is chosen, and browse handlers fill those boxes through one shared
 * OpenFileDialog. btnOK_Click trims and checks the inputs in a fixed order and leaves the form
 * open at the first failure. Otherwise it writes each section through SWXmlEditor to the project
 * file under StructProject.sProjectPath and copies the same values back into StructProject.
 * StructProject is the state shared by load and save, so its path, file name and values must be
 * set before the form is shown.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace OblaDex.Tool.SAppli_Compile_Supporter
{
    /// <summary>
    /// Most tool rows pair a Default radio, whose text says it uses the tool set in the options,
    /// with an Original radio. The Original radio's CheckedChanged handler turns that row's text
    /// box, browse button and labels on or off. Both radios sit in the same group box, so checking
    /// one unchecks the other.
    /// </summary>
    public class FormProject : System.Windows.Forms.Form
    {
        /// <summary>
        /// Dispose checks this for null because InitializeComponent here creates no container for
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tacProject;
        private System.Windows.Forms.TabPage tabProfile;
        private System.Windows.Forms.TabPage tabBase;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Checked in the designer, so it stays selected when StructProject.eJSCL matches none of
        /// the cases in FormProject_Load. It is also the first branch tested when btnOK_Click picks
        /// the profile to save.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbJSCL122;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.RadioButton rdbMEXA;
        private System.Windows.Forms.RadioButton rdbJSCL132;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Trimmed and required to be non-empty on OK. MaxLength 32 limits only what can be typed.
        /// </summary>
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Trimmed and required on OK. MaxLength is 16.
        /// </summary>
        private System.Windows.Forms.TextBox txtVendor;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Trimmed and required on OK. MaxLength is 16, the same as the vendor box.
        /// </summary>
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Holds a bare file name relative to the project's res folder, not a full path.
        /// btnBrowse_Click strips the directory from the chosen file, and btnOK_Click joins the
        /// name back onto res\ to test that the file exists.
        /// </summary>
        private System.Windows.Forms.TextBox txtIcon;
        private System.Windows.Forms.CheckBox chbIcon;
        /// <summary>
        /// Holds the record store size as text. When chbRecordStore is checked it must parse as an
        /// int on OK. It is parsed again with TryParse into StructProject.iRecordStore.
        /// </summary>
        private System.Windows.Forms.TextBox txtRecordStore;
        private System.Windows.Forms.CheckBox chbRecordStore;
        private System.Windows.Forms.Label labRecordStore;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// One dialog shared by all nine browse handlers. Each handler resets Title, FileName,
        /// Filter, FilterIndex and DefaultExt before calling ShowDialog, so nothing from an earlier
        /// browse carries over. The .ico settings from the designer are overwritten before every
        /// ShowDialog call in this class.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog ofdOpen;
        private System.Windows.Forms.TabPage tabCompiler;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnBrowseJavac;
        /// <summary>
        /// Receives the full path from the dialog. Unlike txtIcon, it is not made relative.
        /// </summary>
        private System.Windows.Forms.TextBox txtJavac;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rdbPreverifyOriginal;
        private System.Windows.Forms.RadioButton rdbPreverifyDefault;
        private System.Windows.Forms.Button btnBrowsePreverify;
        private System.Windows.Forms.TextBox txtPreverify;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdbJarOriginal;
        private System.Windows.Forms.RadioButton rdbJarDefault;
        private System.Windows.Forms.Button btnBrowseJar;
        private System.Windows.Forms.TextBox txtJar;
        /// <summary>
        /// When checked, txtJavac must name an existing file before OK succeeds. An empty box fails
        /// that check too.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbJavacOriginal;
        private System.Windows.Forms.RadioButton rdbJavacDefault;
        private System.Windows.Forms.TabPage tabLibrary;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rdbStubClassOriginal;
        private System.Windows.Forms.RadioButton rdbStubClassDefault;
        private System.Windows.Forms.Button btnBrowseStubClass;
        private System.Windows.Forms.TextBox txtStubClass;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabObfuscator;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton rdbJavaOriginal;
        private System.Windows.Forms.RadioButton rdbJavaDefault;
        private System.Windows.Forms.Button btnBrowseJava;
        private System.Windows.Forms.TextBox txtJava;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton rdbProGuardOriginal;
        private System.Windows.Forms.RadioButton rdbProGuardDefault;
        private System.Windows.Forms.Button btnBrowseProGuard;
        private System.Windows.Forms.TextBox txtProGuard;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton rdb7ZipOriginal;
        private System.Windows.Forms.RadioButton rdb7ZipDefault;
        private System.Windows.Forms.Button btnBrowse7Zip;
        private System.Windows.Forms.TextBox txt7Zip;
        private System.Windows.Forms.GroupBox groupBox9;
        /// <summary>
        /// The seven permission boxes are saved as plain booleans and are not checked against one
        /// another.
        /// </summary>
        private System.Windows.Forms.CheckBox chbBarcode;
        private System.Windows.Forms.CheckBox chbCamera;
        private System.Windows.Forms.CheckBox chbSecurity;
        private System.Windows.Forms.CheckBox chbWrite;
        private System.Windows.Forms.CheckBox chbRead;
        private System.Windows.Forms.CheckBox chbHttps;
        private System.Windows.Forms.CheckBox chbHttp;
        private System.Windows.Forms.TabPage tabEmulator;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.RadioButton rdbEmulatorOriginal;
        private System.Windows.Forms.RadioButton rdbEmulatorDefault;
        private System.Windows.Forms.Button btnBrowseEmulator;
        private System.Windows.Forms.TextBox txtEmulator;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// labEmulator1 to labEmulator4 show notes about placeholders in the argument text. Like
        /// the argument box, they are enabled only while rdbEmulatorOriginal is checked.
        /// </summary>
        private System.Windows.Forms.Label labEmulatorArgument;
        private System.Windows.Forms.TextBox txtEmulatorArgument;
        private System.Windows.Forms.Label labEmulator;
        private System.Windows.Forms.Label labEmulator3;
        private System.Windows.Forms.Label labEmulator4;
        private System.Windows.Forms.Label labEmulator1;
        private System.Windows.Forms.Label labEmulator2;
        private System.Windows.Forms.Label labJavac;
        private System.Windows.Forms.Label labJavacArgument;
        /// <summary>
        /// Saved exactly as typed. btnOK_Click neither trims nor checks it, and txtEmulatorArgument
        /// is handled the same way.
        /// </summary>
        private System.Windows.Forms.TextBox txtJavacArgument;

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it was created; base.Dispose always runs
            // afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, nests them in group boxes and tabs, and wires the handlers.
        /// Layout is suspended while properties are set and resumed at the end. Each Default radio
        /// starts checked and each dependent box starts disabled, so a fresh form shows the option
        /// settings in use until FormProject_Load changes them. AcceptButton makes Enter run
        /// btnOK_Click. CancelButton, whose DialogResult is Cancel, closes the form when Esc is
        /// pressed.
        /// </summary>
        private void InitializeComponent()
        {
            this.tacProject = new System.Windows.Forms.TabControl();
            this.tabBase = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.chbBarcode = new System.Windows.Forms.CheckBox();
            this.chbCamera = new System.Windows.Forms.CheckBox();
            this.chbSecurity = new System.Windows.Forms.CheckBox();
            this.chbWrite = new System.Windows.Forms.CheckBox();
            this.chbRead = new System.Windows.Forms.CheckBox();
            this.chbHttps = new System.Windows.Forms.CheckBox();
            this.chbHttp = new System.Windows.Forms.CheckBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.labRecordStore = new System.Windows.Forms.Label();
            this.txtIcon = new System.Windows.Forms.TextBox();
            this.chbIcon = new System.Windows.Forms.CheckBox();
            this.txtRecordStore = new System.Windows.Forms.TextBox();
            this.chbRecordStore = new System.Windows.Forms.CheckBox();
            this.txtVendor = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabProfile = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.rdbJSCL122 = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.rdbMEXA = new System.Windows.Forms.RadioButton();
            this.rdbJSCL132 = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.tabCompiler = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.rdb7ZipOriginal = new System.Windows.Forms.RadioButton();
            this.rdb7ZipDefault = new System.Windows.Forms.RadioButton();
            this.btnBrowse7Zip = new System.Windows.Forms.Button();
            this.txt7Zip = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rdbPreverifyOriginal = new System.Windows.Forms.RadioButton();
            this.rdbPreverifyDefault = new System.Windows.Forms.RadioButton();
            this.btnBrowsePreverify = new System.Windows.Forms.Button();
            this.txtPreverify = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdbJarOriginal = new System.Windows.Forms.RadioButton();
            this.rdbJarDefault = new System.Windows.Forms.RadioButton();
            this.btnBrowseJar = new System.Windows.Forms.Button();
            this.txtJar = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labJavac = new System.Windows.Forms.Label();
            this.labJavacArgument = new System.Windows.Forms.Label();
            this.txtJavacArgument = new System.Windows.Forms.TextBox();
            this.rdbJavacOriginal = new System.Windows.Forms.RadioButton();
            this.rdbJavacDefault = new System.Windows.Forms.RadioButton();
            this.btnBrowseJavac = new System.Windows.Forms.Button();
            this.txtJavac = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tabLibrary = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rdbStubClassOriginal = new System.Windows.Forms.RadioButton();
            this.rdbStubClassDefault = new System.Windows.Forms.RadioButton();
            this.btnBrowseStubClass = new System.Windows.Forms.Button();
            this.txtStubClass = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabObfuscator = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rdbProGuardOriginal = new System.Windows.Forms.RadioButton();
            this.rdbProGuardDefault = new System.Windows.Forms.RadioButton();
            this.btnBrowseProGuard = new System.Windows.Forms.Button();
            this.txtProGuard = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rdbJavaOriginal = new System.Windows.Forms.RadioButton();
            this.rdbJavaDefault = new System.Windows.Forms.RadioButton();
            this.btnBrowseJava = new System.Windows.Forms.Button();
            this.txtJava = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tabEmulator = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.labEmulator3 = new System.Windows.Forms.Label();
            this.labEmulator4 = new System.Windows.Forms.Label();
            this.labEmulator1 = new System.Windows.Forms.Label();
            this.labEmulator2 = new System.Windows.Forms.Label();
            this.labEmulatorArgument = new System.Windows.Forms.Label();
            this.txtEmulatorArgument = new System.Windows.Forms.TextBox();
            this.labEmulator = new System.Windows.Forms.Label();
            this.rdbEmulatorOriginal = new System.Windows.Forms.RadioButton();
            this.rdbEmulatorDefault = new System.Windows.Forms.RadioButton();
            this.btnBrowseEmulator = new System.Windows.Forms.Button();
            this.txtEmulator = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ofdOpen = new System.Windows.Forms.OpenFileDialog();
            this.tacProject.SuspendLayout();
            this.tabBase.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabProfile.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabCompiler.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabLibrary.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabObfuscator.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabEmulator.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // tacProject
            // 
            this.tacProject.Controls.Add(this.tabBase);
            this.tacProject.Controls.Add(this.tabProfile);
            this.tacProject.Controls.Add(this.tabCompiler);
            this.tacProject.Controls.Add(this.tabLibrary);
            this.tacProject.Controls.Add(this.tabObfuscator);
            this.tacProject.Controls.Add(this.tabEmulator);
            this.tacProject.Location = new System.Drawing.Point(4, 4);
            this.tacProject.Name = "tacProject";
            this.tacProject.SelectedIndex = 0;
            this.tacProject.Size = new System.Drawing.Size(409, 428);
            this.tacProject.TabIndex = 0;
            // 
            // tabBase
            // 
            this.tabBase.Controls.Add(this.groupBox9);
            this.tabBase.Controls.Add(this.btnBrowse);
            this.tabBase.Controls.Add(this.labRecordStore);
            this.tabBase.Controls.Add(this.txtIcon);
            this.tabBase.Controls.Add(this.chbIcon);
            this.tabBase.Controls.Add(this.txtRecordStore);
            this.tabBase.Controls.Add(this.chbRecordStore);
            this.tabBase.Controls.Add(this.txtVendor);
            this.tabBase.Controls.Add(this.label10);
            this.tabBase.Controls.Add(this.txtVersion);
            this.tabBase.Controls.Add(this.label4);
            this.tabBase.Controls.Add(this.txtName);
            this.tabBase.Controls.Add(this.label2);
            this.tabBase.Controls.Add(this.label1);
            this.tabBase.Location = new System.Drawing.Point(4, 22);
            this.tabBase.Name = "tabBase";
            this.tabBase.Padding = new System.Windows.Forms.Padding(3);
            this.tabBase.Size = new System.Drawing.Size(401, 402);
            this.tabBase.TabIndex = 1;
            this.tabBase.Text = "設定";
            this.tabBase.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.chbBarcode);
            this.groupBox9.Controls.Add(this.chbCamera);
            this.groupBox9.Controls.Add(this.chbSecurity);
            this.groupBox9.Controls.Add(this.chbWrite);
            this.groupBox9.Controls.Add(this.chbRead);
            this.groupBox9.Controls.Add(this.chbHttps);
            this.groupBox9.Controls.Add(this.chbHttp);
            this.groupBox9.Location = new System.Drawing.Point(8, 156);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(387, 140);
            this.groupBox9.TabIndex = 8;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "パーミッション";
            // 
            // chbBarcode
            // 
            this.chbBarcode.AutoSize = true;
            this.chbBarcode.Location = new System.Drawing.Point(12, 116);
            this.chbBarcode.Name = "chbBarcode";
            this.chbBarcode.Size = new System.Drawing.Size(290, 16);
            this.chbBarcode.TabIndex = 6;
            this.chbBarcode.Text = "com.j_phone.io.Connector.BarcodeConnection.capture";
            this.chbBarcode.UseVisualStyleBackColor = true;
            // 
            // chbCamera
            // 
            this.chbCamera.AutoSize = true;
            this.chbCamera.Location = new System.Drawing.Point(12, 100);
            this.chbCamera.Name = "chbCamera";
            this.chbCamera.Size = new System.Drawing.Size(287, 16);
            this.chbCamera.TabIndex = 5;
            this.chbCamera.Text = "com.j_phone.io.Connector.CameraConnection.capture";
            this.chbCamera.UseVisualStyleBackColor = true;
            // 
            // chbSecurity
            // 
            this.chbSecurity.AutoSize = true;
            this.chbSecurity.Location = new System.Drawing.Point(12, 84);
            this.chbSecurity.Name = "chbSecurity";
            this.chbSecurity.Size = new System.Drawing.Size(313, 16);
            this.chbSecurity.TabIndex = 4;
            this.chbSecurity.Text = "com.j_phone.io.Connector.StorageConnection.readSecurity";
            this.chbSecurity.UseVisualStyleBackColor = true;
            // 
            // chbWrite
            // 
            this.chbWrite.AutoSize = true;
            this.chbWrite.Location = new System.Drawing.Point(12, 68);
            this.chbWrite.Name = "chbWrite";
            this.chbWrite.Size = new System.Drawing.Size(274, 16);
            this.chbWrite.TabIndex = 3;
            this.chbWrite.Text = "com.j_phone.io.Connector.StorageConnection.write";
            this.chbWrite.UseVisualStyleBackColor = true;
            // 
            // chbRead
            // 
            this.chbRead.AutoSize = true;
            this.chbRead.Location = new System.Drawing.Point(12, 52);
            this.chbRead.Name = "chbRead";
            this.chbRead.Size = new System.Drawing.Size(271, 16);
            this.chbRead.TabIndex = 2;
            this.chbRead.Text = "com.j_phone.io.Connector.StorageConnection.read";
            this.chbRead.UseVisualStyleBackColor = true;
            // 
            // chbHttps
            // 
            this.chbHttps.AutoSize = true;
            this.chbHttps.Location = new System.Drawing.Point(12, 36);
            this.chbHttps.Name = "chbHttps";
            this.chbHttps.Size = new System.Drawing.Size(208, 16);
            this.chbHttps.TabIndex = 1;
            this.chbHttps.Text = "javax.microedition.io.Connector.https";
            this.chbHttps.UseVisualStyleBackColor = true;
            // 
            // chbHttp
            // 
            this.chbHttp.AutoSize = true;
            this.chbHttp.Location = new System.Drawing.Point(12, 20);
            this.chbHttp.Name = "chbHttp";
            this.chbHttp.Size = new System.Drawing.Size(202, 16);
            this.chbHttp.TabIndex = 0;
            this.chbHttp.Text = "javax.microedition.io.Connector.http";
            this.chbHttp.UseVisualStyleBackColor = true;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Enabled = false;
            this.btnBrowse.Location = new System.Drawing.Point(308, 104);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(72, 20);
            this.btnBrowse.TabIndex = 5;
            this.btnBrowse.Text = "参照(&R)...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // labRecordStore
            // 
            this.labRecordStore.AutoSize = true;
            this.labRecordStore.Enabled = false;
            this.labRecordStore.Location = new System.Drawing.Point(308, 132);
            this.labRecordStore.Name = "labRecordStore";
            this.labRecordStore.Size = new System.Drawing.Size(29, 12);
            this.labRecordStore.TabIndex = 8;
            this.labRecordStore.Text = "Byte";
            // 
            // txtIcon
            // 
            this.txtIcon.Enabled = false;
            this.txtIcon.Location = new System.Drawing.Point(116, 104);
            this.txtIcon.MaxLength = 64;
            this.txtIcon.Name = "txtIcon";
            this.txtIcon.Size = new System.Drawing.Size(188, 19);
            this.txtIcon.TabIndex = 4;
            // 
            // chbIcon
            // 
            this.chbIcon.AutoSize = true;
            this.chbIcon.Location = new System.Drawing.Point(8, 108);
            this.chbIcon.Name = "chbIcon";
            this.chbIcon.Size = new System.Drawing.Size(109, 16);
            this.chbIcon.TabIndex = 3;
            this.chbIcon.Text = "アイコン ファイル名";
            this.chbIcon.UseVisualStyleBackColor = true;
            this.chbIcon.CheckedChanged += new System.EventHandler(this.chbIcon_CheckedChanged);
            // 
            // txtRecordStore
            // 
            this.txtRecordStore.Enabled = false;
            this.txtRecordStore.Location = new System.Drawing.Point(116, 128);
            this.txtRecordStore.Name = "txtRecordStore";
            this.txtRecordStore.Size = new System.Drawing.Size(188, 19);
            this.txtRecordStore.TabIndex = 7;
            // 
            // chbRecordStore
            // 
            this.chbRecordStore.AutoSize = true;
            this.chbRecordStore.Location = new System.Drawing.Point(8, 132);
            this.chbRecordStore.Name = "chbRecordStore";
            this.chbRecordStore.Size = new System.Drawing.Size(110, 16);
            this.chbRecordStore.TabIndex = 6;
            this.chbRecordStore.Text = "レコードストア容量";
            this.chbRecordStore.UseVisualStyleBackColor = true;
            this.chbRecordStore.CheckedChanged += new System.EventHandler(this.chbRecordStore_CheckedChanged);
            // 
            // txtVendor
            // 
            this.txtVendor.Location = new System.Drawing.Point(116, 80);
            this.txtVendor.MaxLength = 16;
            this.txtVendor.Name = "txtVendor";
            this.txtVendor.Size = new System.Drawing.Size(188, 19);
            this.txtVendor.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(24, 84);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 14;
            this.label10.Text = "開発者名";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(116, 56);
            this.txtVersion.MaxLength = 16;
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(188, 19);
            this.txtVersion.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "バージョン番号";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(116, 32);
            this.txtName.MaxLength = 32;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(188, 19);
            this.txtName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "アプリ名";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(183, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "プロジェクトの各種情報を設定します。";
            // 
            // tabProfile
            // 
            this.tabProfile.Controls.Add(this.label3);
            this.tabProfile.Controls.Add(this.groupBox1);
            this.tabProfile.Location = new System.Drawing.Point(4, 22);
            this.tabProfile.Name = "tabProfile";
            this.tabProfile.Padding = new System.Windows.Forms.Padding(3);
            this.tabProfile.Size = new System.Drawing.Size(401, 402);
            this.tabProfile.TabIndex = 0;
            this.tabProfile.Text = "プロファイル";
            this.tabProfile.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(169, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "使用するプロファイルを設定します。";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.rdbJSCL122);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.rdbMEXA);
            this.groupBox1.Controls.Add(this.rdbJSCL132);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Location = new System.Drawing.Point(8, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(387, 84);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "拡張API （MIDP 2.0）";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(96, 42);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(119, 12);
            this.label13.TabIndex = 21;
            this.label13.Text = "（3GC型機種 1Mアプリ）";
            // 
            // rdbJSCL122
            // 
            this.rdbJSCL122.AutoSize = true;
            this.rdbJSCL122.Checked = true;
            this.rdbJSCL122.Location = new System.Drawing.Point(12, 20);
            this.rdbJSCL122.Name = "rdbJSCL122";
            this.rdbJSCL122.Size = new System.Drawing.Size(77, 16);
            this.rdbJSCL122.TabIndex = 0;
            this.rdbJSCL122.TabStop = true;
            this.rdbJSCL122.Text = "JSCL 1.2.2";
            this.rdbJSCL122.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(96, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(119, 12);
            this.label14.TabIndex = 20;
            this.label14.Text = "（3GC型機種 1Mアプリ）";
            // 
            // rdbMEXA
            // 
            this.rdbMEXA.AutoSize = true;
            this.rdbMEXA.Location = new System.Drawing.Point(12, 60);
            this.rdbMEXA.Name = "rdbMEXA";
            this.rdbMEXA.Size = new System.Drawing.Size(54, 16);
            this.rdbMEXA.TabIndex = 2;
            this.rdbMEXA.TabStop = true;
            this.rdbMEXA.Text = "MEXA";
            this.rdbMEXA.UseVisualStyleBackColor = true;
            // 
            // rdbJSCL132
            // 
            this.rdbJSCL132.AutoSize = true;
            this.rdbJSCL132.Location = new System.Drawing.Point(12, 40);
            this.rdbJSCL132.Name = "rdbJSCL132";
            this.rdbJSCL132.Size = new System.Drawing.Size(77, 16);
            this.rdbJSCL132.TabIndex = 1;
            this.rdbJSCL132.TabStop = true;
            this.rdbJSCL132.Text = "JSCL 1.3.2";
            this.rdbJSCL132.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(96, 62);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(119, 12);
            this.label15.TabIndex = 17;
            this.label15.Text = "（3GC型機種 1Mアプリ）";
            // 
            // tabCompiler
            // 
            this.tabCompiler.Controls.Add(this.groupBox8);
            this.tabCompiler.Controls.Add(this.groupBox4);
            this.tabCompiler.Controls.Add(this.groupBox3);
            this.tabCompiler.Controls.Add(this.groupBox2);
            this.tabCompiler.Controls.Add(this.label6);
            this.tabCompiler.Location = new System.Drawing.Point(4, 22);
            this.tabCompiler.Name = "tabCompiler";
            this.tabCompiler.Padding = new System.Windows.Forms.Padding(3);
            this.tabCompiler.Size = new System.Drawing.Size(401, 402);
            this.tabCompiler.TabIndex = 2;
            this.tabCompiler.Text = "コンパイラ";
            this.tabCompiler.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.rdb7ZipOriginal);
            this.groupBox8.Controls.Add(this.rdb7ZipDefault);
            this.groupBox8.Controls.Add(this.btnBrowse7Zip);
            this.groupBox8.Controls.Add(this.txt7Zip);
            this.groupBox8.Location = new System.Drawing.Point(8, 314);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(387, 80);
            this.groupBox8.TabIndex = 3;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "7-Zip";
            // 
            // rdb7ZipOriginal
            // 
            this.rdb7ZipOriginal.AutoSize = true;
            this.rdb7ZipOriginal.Location = new System.Drawing.Point(8, 32);
            this.rdb7ZipOriginal.Name = "rdb7ZipOriginal";
            this.rdb7ZipOriginal.Size = new System.Drawing.Size(125, 16);
            this.rdb7ZipOriginal.TabIndex = 1;
            this.rdb7ZipOriginal.Text = "別の7-Zipを使用する";
            this.rdb7ZipOriginal.UseVisualStyleBackColor = true;
            this.rdb7ZipOriginal.CheckedChanged += new System.EventHandler(this.rdb7ZipOriginal_CheckedChanged);
            // 
            // rdb7ZipDefault
            // 
            this.rdb7ZipDefault.AutoSize = true;
            this.rdb7ZipDefault.Checked = true;
            this.rdb7ZipDefault.Location = new System.Drawing.Point(8, 16);
            this.rdb7ZipDefault.Name = "rdb7ZipDefault";
            this.rdb7ZipDefault.Size = new System.Drawing.Size(227, 16);
            this.rdb7ZipDefault.TabIndex = 0;
            this.rdb7ZipDefault.TabStop = true;
            this.rdb7ZipDefault.Text = "オプションで設定されている7-Zipを使用する";
            this.rdb7ZipDefault.UseVisualStyleBackColor = true;
            // 
            // btnBrowse7Zip
            // 
            this.btnBrowse7Zip.Enabled = false;
            this.btnBrowse7Zip.Location = new System.Drawing.Point(306, 51);
            this.btnBrowse7Zip.Name = "btnBrowse7Zip";
            this.btnBrowse7Zip.Size = new System.Drawing.Size(75, 20);
            this.btnBrowse7Zip.TabIndex = 3;
            this.btnBrowse7Zip.Text = "参照...";
            this.btnBrowse7Zip.UseVisualStyleBackColor = true;
            this.btnBrowse7Zip.Click += new System.EventHandler(this.btnBrowse7Zip_Click);
            // 
            // txt7Zip
            // 
            this.txt7Zip.Enabled = false;
            this.txt7Zip.Location = new System.Drawing.Point(24, 52);
            this.txt7Zip.Name = "txt7Zip";
            this.txt7Zip.Size = new System.Drawing.Size(276, 19);
            this.txt7Zip.TabIndex = 2;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rdbPreverifyOriginal);
            this.groupBox4.Controls.Add(this.rdbPreverifyDefault);
            this.groupBox4.Controls.Add(this.btnBrowsePreverify);
            this.groupBox4.Controls.Add(this.txtPreverify);
            this.groupBox4.Location = new System.Drawing.Point(8, 146);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(387, 80);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Preverify";
            // 
            // rdbPreverifyOriginal
            // 
            this.rdbPreverifyOriginal.AutoSize = true;
            this.rdbPreverifyOriginal.Location = new System.Drawing.Point(8, 32);
            this.rdbPreverifyOriginal.Name = "rdbPreverifyOriginal";
            this.rdbPreverifyOriginal.Size = new System.Drawing.Size(143, 16);
            this.rdbPreverifyOriginal.TabIndex = 1;
            this.rdbPreverifyOriginal.Text = "別のPreverifyを使用する";
            this.rdbPreverifyOriginal.UseVisualStyleBackColor = true;
            this.rdbPreverifyOriginal.CheckedChanged += new System.EventHandler(this.rdbPreverifyOriginal_CheckedChanged);
            // 
            // rdbPreverifyDefault
            // 
            this.rdbPreverifyDefault.AutoSize = true;
            this.rdbPreverifyDefault.Checked = true;
            this.rdbPreverifyDefault.Location = new System.Drawing.Point(8, 16);
            this.rdbPreverifyDefault.Name = "rdbPreverifyDefault";
            this.rdbPreverifyDefault.Size = new System.Drawing.Size(245, 16);
            this.rdbPreverifyDefault.TabIndex = 0;
            this.rdbPreverifyDefault.TabStop = true;
            this.rdbPreverifyDefault.Text = "オプションで設定されているPreverifyを使用する";
            this.rdbPreverifyDefault.UseVisualStyleBackColor = true;
            // 
            // btnBrowsePreverify
            // 
            this.btnBrowsePreverify.Enabled = false;
            this.btnBrowsePreverify.Location = new System.Drawing.Point(306, 51);
            this.btnBrowsePreverify.Name = "btnBrowsePreverify";
            this.btnBrowsePreverify.Size = new System.Drawing.Size(75, 20);
            this.btnBrowsePreverify.TabIndex = 3;
            this.btnBrowsePreverify.Text = "参照...";
            this.btnBrowsePreverify.UseVisualStyleBackColor = true;
            this.btnBrowsePreverify.Click += new System.EventHandler(this.btnBrowsePreverify_Click);
            // 
            // txtPreverify
            // 
            this.txtPreverify.Enabled = false;
            this.txtPreverify.Location = new System.Drawing.Point(24, 52);
            this.txtPreverify.Name = "txtPreverify";
            this.txtPreverify.Size = new System.Drawing.Size(276, 19);
            this.txtPreverify.TabIndex = 2;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdbJarOriginal);
            this.groupBox3.Controls.Add(this.rdbJarDefault);
            this.groupBox3.Controls.Add(this.btnBrowseJar);
            this.groupBox3.Controls.Add(this.txtJar);
            this.groupBox3.Location = new System.Drawing.Point(8, 230);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(387, 80);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Jar";
            // 
            // rdbJarOriginal
            // 
            this.rdbJarOriginal.AutoSize = true;
            this.rdbJarOriginal.Location = new System.Drawing.Point(8, 32);
            this.rdbJarOriginal.Name = "rdbJarOriginal";
            this.rdbJarOriginal.Size = new System.Drawing.Size(114, 16);
            this.rdbJarOriginal.TabIndex = 1;
            this.rdbJarOriginal.Text = "別のJarを使用する";
            this.rdbJarOriginal.UseVisualStyleBackColor = true;
            this.rdbJarOriginal.CheckedChanged += new System.EventHandler(this.rdbJarOriginal_CheckedChanged);
            // 
            // rdbJarDefault
            // 
            this.rdbJarDefault.AutoSize = true;
            this.rdbJarDefault.Checked = true;
            this.rdbJarDefault.Location = new System.Drawing.Point(8, 16);
            this.rdbJarDefault.Name = "rdbJarDefault";
            this.rdbJarDefault.Size = new System.Drawing.Size(216, 16);
            this.rdbJarDefault.TabIndex = 0;
            this.rdbJarDefault.TabStop = true;
            this.rdbJarDefault.Text = "オプションで設定されているJarを使用する";
            this.rdbJarDefault.UseVisualStyleBackColor = true;
            // 
            // btnBrowseJar
            // 
            this.btnBrowseJar.Enabled = false;
            this.btnBrowseJar.Location = new System.Drawing.Point(306, 51);
            this.btnBrowseJar.Name = "btnBrowseJar";
            this.btnBrowseJar.Size = new System.Drawing.Size(75, 20);
            this.btnBrowseJar.TabIndex = 3;
            this.btnBrowseJar.Text = "参照...";
            this.btnBrowseJar.UseVisualStyleBackColor = true;
            this.btnBrowseJar.Click += new System.EventHandler(this.btnBrowseJar_Click);
            // 
            // txtJar
            // 
            this.txtJar.Enabled = false;
            this.txtJar.Location = new System.Drawing.Point(24, 52);
            this.txtJar.Name = "txtJar";
            this.txtJar.Size = new System.Drawing.Size(276, 19);
            this.txtJar.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labJavac);
            this.groupBox2.Controls.Add(this.labJavacArgument);
            this.groupBox2.Controls.Add(this.txtJavacArgument);
            this.groupBox2.Controls.Add(this.rdbJavacOriginal);
            this.groupBox2.Controls.Add(this.rdbJavacDefault);
            this.groupBox2.Controls.Add(this.btnBrowseJavac);
            this.groupBox2.Controls.Add(this.txtJavac);
            this.groupBox2.Location = new System.Drawing.Point(8, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(387, 108);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Javac";
            // 
            // labJavac
            // 
            this.labJavac.AutoSize = true;
            this.labJavac.Enabled = false;
            this.labJavac.Location = new System.Drawing.Point(24, 56);
            this.labJavac.Name = "labJavac";
            this.labJavac.Size = new System.Drawing.Size(36, 12);
            this.labJavac.TabIndex = 19;
            this.labJavac.Text = "Javac";
            // 
            // labJavacArgument
            // 
            this.labJavacArgument.AutoSize = true;
            this.labJavacArgument.Enabled = false;
            this.labJavacArgument.Location = new System.Drawing.Point(24, 81);
            this.labJavacArgument.Name = "labJavacArgument";
            this.labJavacArgument.Size = new System.Drawing.Size(29, 12);
            this.labJavacArgument.TabIndex = 18;
            this.labJavacArgument.Text = "引数";
            // 
            // txtJavacArgument
            // 
            this.txtJavacArgument.Enabled = false;
            this.txtJavacArgument.Location = new System.Drawing.Point(66, 77);
            this.txtJavacArgument.Name = "txtJavacArgument";
            this.txtJavacArgument.Size = new System.Drawing.Size(234, 19);
            this.txtJavacArgument.TabIndex = 2;
            // 
            // rdbJavacOriginal
            // 
            this.rdbJavacOriginal.AutoSize = true;
            this.rdbJavacOriginal.Location = new System.Drawing.Point(8, 32);
            this.rdbJavacOriginal.Name = "rdbJavacOriginal";
            this.rdbJavacOriginal.Size = new System.Drawing.Size(128, 16);
            this.rdbJavacOriginal.TabIndex = 1;
            this.rdbJavacOriginal.Text = "別のJavacを使用する";
            this.rdbJavacOriginal.UseVisualStyleBackColor = true;
            this.rdbJavacOriginal.CheckedChanged += new System.EventHandler(this.rdbJavacOriginal_CheckedChanged);
            // 
            // rdbJavacDefault
            // 
            this.rdbJavacDefault.AutoSize = true;
            this.rdbJavacDefault.Checked = true;
            this.rdbJavacDefault.Location = new System.Drawing.Point(8, 16);
            this.rdbJavacDefault.Name = "rdbJavacDefault";
            this.rdbJavacDefault.Size = new System.Drawing.Size(230, 16);
            this.rdbJavacDefault.TabIndex = 0;
            this.rdbJavacDefault.TabStop = true;
            this.rdbJavacDefault.Text = "オプションで設定されているJavacを使用する";
            this.rdbJavacDefault.UseVisualStyleBackColor = true;
            // 
            // btnBrowseJavac
            // 
            this.btnBrowseJavac.Enabled = false;
            this.btnBrowseJavac.Location = new System.Drawing.Point(306, 51);
            this.btnBrowseJavac.Name = "btnBrowseJavac";
            this.btnBrowseJavac.Size = new System.Drawing.Size(75, 20);
            this.btnBrowseJavac.TabIndex = 1;
            this.btnBrowseJavac.Text = "参照...";
            this.btnBrowseJavac.UseVisualStyleBackColor = true;
            this.btnBrowseJavac.Click += new System.EventHandler(this.btnBrowseJavac_Click);
            // 
            // txtJavac
            // 
            this.txtJavac.Enabled = false;
            this.txtJavac.Location = new System.Drawing.Point(66, 52);
            this.txtJavac.Name = "txtJavac";
            this.txtJavac.Size = new System.Drawing.Size(234, 19);
            this.txtJavac.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(250, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = "このプロジェクトで使用するコンパイラを設定します。";
            // 
            // tabLibrary
            // 
            this.tabLibrary.Controls.Add(this.groupBox5);
            this.tabLibrary.Controls.Add(this.label5);
            this.tabLibrary.Location = new System.Drawing.Point(4, 22);
            this.tabLibrary.Name = "tabLibrary";
            this.tabLibrary.Padding = new System.Windows.Forms.Padding(3);
            this.tabLibrary.Size = new System.Drawing.Size(401, 402);
            this.tabLibrary.TabIndex = 3;
            this.tabLibrary.Text = "ライブラリ";
            this.tabLibrary.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rdbStubClassOriginal);
            this.groupBox5.Controls.Add(this.rdbStubClassDefault);
            this.groupBox5.Controls.Add(this.btnBrowseStubClass);
            this.groupBox5.Controls.Add(this.txtStubClass);
            this.groupBox5.Location = new System.Drawing.Point(8, 32);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(387, 80);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "StubClass";
            // 
            // rdbStubClassOriginal
            // 
            this.rdbStubClassOriginal.AutoSize = true;
            this.rdbStubClassOriginal.Location = new System.Drawing.Point(8, 32);
            this.rdbStubClassOriginal.Name = "rdbStubClassOriginal";
            this.rdbStubClassOriginal.Size = new System.Drawing.Size(149, 16);
            this.rdbStubClassOriginal.TabIndex = 1;
            this.rdbStubClassOriginal.Text = "別のStubClassを使用する";
            this.rdbStubClassOriginal.UseVisualStyleBackColor = true;
            this.rdbStubClassOriginal.CheckedChanged += new System.EventHandler(this.rdbStubClassOriginal_CheckedChanged);
            // 
            // rdbStubClassDefault
            // 
            this.rdbStubClassDefault.AutoSize = true;
            this.rdbStubClassDefault.Checked = true;
            this.rdbStubClassDefault.Location = new System.Drawing.Point(8, 16);
            this.rdbStubClassDefault.Name = "rdbStubClassDefault";
            this.rdbStubClassDefault.Size = new System.Drawing.Size(251, 16);
            this.rdbStubClassDefault.TabIndex = 0;
            this.rdbStubClassDefault.TabStop = true;
            this.rdbStubClassDefault.Text = "オプションで設定されているStubClassを使用する";
            this.rdbStubClassDefault.UseVisualStyleBackColor = true;
            // 
            // btnBrowseStubClass
            // 
            this.btnBrowseStubClass.Enabled = false;
            this.btnBrowseStubClass.Location = new System.Drawing.Point(306, 51);
            this.btnBrowseStubClass.Name = "btnBrowseStubClass";
            this.btnBrowseStubClass.Size = new System.Drawing.Size(75, 20);
            this.btnBrowseStubClass.TabIndex = 3;
            this.btnBrowseStubClass.Text = "参照...";
            this.btnBrowseStubClass.UseVisualStyleBackColor = true;
            this.btnBrowseStubClass.Click += new System.EventHandler(this.btnBrowseStubClass_Click);
            // 
            // txtStubClass
            // 
            this.txtStubClass.Enabled = false;
            this.txtStubClass.Location = new System.Drawing.Point(24, 52);
            this.txtStubClass.Name = "txtStubClass";
            this.txtStubClass.Size = new System.Drawing.Size(276, 19);
            this.txtStubClass.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(247, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "このプロジェクトで使用するライブラリを設定します。";
            // 
            // tabObfuscator
            // 
            this.tabObfuscator.Controls.Add(this.label11);
            this.tabObfuscator.Controls.Add(this.label12);
            this.tabObfuscator.Controls.Add(this.groupBox7);
            this.tabObfuscator.Controls.Add(this.groupBox6);
            this.tabObfuscator.Controls.Add(this.label7);
            this.tabObfuscator.Location = new System.Drawing.Point(4, 22);
            this.tabObfuscator.Name = "tabObfuscator";
            this.tabObfuscator.Padding = new System.Windows.Forms.Padding(3);
            this.tabObfuscator.Size = new System.Drawing.Size(401, 402);
            this.tabObfuscator.TabIndex = 4;
            this.tabObfuscator.Text = "オブファスケータ";
            this.tabObfuscator.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 212);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 22;
            this.label11.Text = "※";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(24, 212);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(298, 12);
            this.label12.TabIndex = 21;
            this.label12.Text = "どちらかが未入力の場合、オブファスケータは使用されません。";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.rdbProGuardOriginal);
            this.groupBox7.Controls.Add(this.rdbProGuardDefault);
            this.groupBox7.Controls.Add(this.btnBrowseProGuard);
            this.groupBox7.Controls.Add(this.txtProGuard);
            this.groupBox7.Location = new System.Drawing.Point(8, 116);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(387, 80);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "ProGuard";
            // 
            // rdbProGuardOriginal
            // 
            this.rdbProGuardOriginal.AutoSize = true;
            this.rdbProGuardOriginal.Location = new System.Drawing.Point(8, 32);
            this.rdbProGuardOriginal.Name = "rdbProGuardOriginal";
            this.rdbProGuardOriginal.Size = new System.Drawing.Size(144, 16);
            this.rdbProGuardOriginal.TabIndex = 1;
            this.rdbProGuardOriginal.Text = "別のProGuardを使用する";
            this.rdbProGuardOriginal.UseVisualStyleBackColor = true;
            this.rdbProGuardOriginal.CheckedChanged += new System.EventHandler(this.rdbProGuardOriginal_CheckedChanged);
            // 
            // rdbProGuardDefault
            // 
            this.rdbProGuardDefault.AutoSize = true;
            this.rdbProGuardDefault.Checked = true;
            this.rdbProGuardDefault.Location = new System.Drawing.Point(8, 16);
            this.rdbProGuardDefault.Name = "rdbProGuardDefault";
            this.rdbProGuardDefault.Size = new System.Drawing.Size(246, 16);
            this.rdbProGuardDefault.TabIndex = 0;
            this.rdbProGuardDefault.TabStop = true;
            this.rdbProGuardDefault.Text = "オプションで設定されているProGuardを使用する";
            this.rdbProGuardDefault.UseVisualStyleBackColor = true;
            // 
            // btnBrowseProGuard
            // 
            this.btnBrowseProGuard.Enabled = false;
            this.btnBrowseProGuard.Location = new System.Drawing.Point(306, 51);
            this.btnBrowseProGuard.Name = "btnBrowseProGuard";
            this.btnBrowseProGuard.Size = new System.Drawing.Size(75, 20);
            this.btnBrowseProGuard.TabIndex = 3;
            this.btnBrowseProGuard.Text = "参照...";
            this.btnBrowseProGuard.UseVisualStyleBackColor = true;
            this.btnBrowseProGuard.Click += new System.EventHandler(this.btnBrowseProGuard_Click);
            // 
            // txtProGuard
            // 
            this.txtProGuard.Enabled = false;
            this.txtProGuard.Location = new System.Drawing.Point(24, 52);
            this.txtProGuard.Name = "txtProGuard";
            this.txtProGuard.Size = new System.Drawing.Size(276, 19);
            this.txtProGuard.TabIndex = 2;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rdbJavaOriginal);
            this.groupBox6.Controls.Add(this.rdbJavaDefault);
            this.groupBox6.Controls.Add(this.btnBrowseJava);
            this.groupBox6.Controls.Add(this.txtJava);
            this.groupBox6.Location = new System.Drawing.Point(8, 32);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(387, 80);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Java";
            // 
            // rdbJavaOriginal
            // 
            this.rdbJavaOriginal.AutoSize = true;
            this.rdbJavaOriginal.Location = new System.Drawing.Point(8, 32);
            this.rdbJavaOriginal.Name = "rdbJavaOriginal";
            this.rdbJavaOriginal.Size = new System.Drawing.Size(122, 16);
            this.rdbJavaOriginal.TabIndex = 1;
            this.rdbJavaOriginal.Text = "別のJavaを使用する";
            this.rdbJavaOriginal.UseVisualStyleBackColor = true;
            this.rdbJavaOriginal.CheckedChanged += new System.EventHandler(this.rdbJavaOriginal_CheckedChanged);
            // 
            // rdbJavaDefault
            // 
            this.rdbJavaDefault.AutoSize = true;
            this.rdbJavaDefault.Checked = true;
            this.rdbJavaDefault.Location = new System.Drawing.Point(8, 16);
            this.rdbJavaDefault.Name = "rdbJavaDefault";
            this.rdbJavaDefault.Size = new System.Drawing.Size(224, 16);
            this.rdbJavaDefault.TabIndex = 0;
            this.rdbJavaDefault.TabStop = true;
            this.rdbJavaDefault.Text = "オプションで設定されているJavaを使用する";
            this.rdbJavaDefault.UseVisualStyleBackColor = true;
            // 
            // btnBrowseJava
            // 
            this.btnBrowseJava.Enabled = false;
            this.btnBrowseJava.Location = new System.Drawing.Point(306, 51);
            this.btnBrowseJava.Name = "btnBrowseJava";
            this.btnBrowseJava.Size = new System.Drawing.Size(75, 20);
            this.btnBrowseJava.TabIndex = 3;
            this.btnBrowseJava.Text = "参照...";
            this.btnBrowseJava.UseVisualStyleBackColor = true;
            this.btnBrowseJava.Click += new System.EventHandler(this.btnBrowseJava_Click);
            // 
            // txtJava
            // 
            this.txtJava.Enabled = false;
            this.txtJava.Location = new System.Drawing.Point(24, 52);
            this.txtJava.Name = "txtJava";
            this.txtJava.Size = new System.Drawing.Size(276, 19);
            this.txtJava.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(275, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "このプロジェクトで使用するオブファスケータを設定します。";
            // 
            // tabEmulator
            // 
            this.tabEmulator.Controls.Add(this.groupBox10);
            this.tabEmulator.Controls.Add(this.label8);
            this.tabEmulator.Location = new System.Drawing.Point(4, 22);
            this.tabEmulator.Name = "tabEmulator";
            this.tabEmulator.Padding = new System.Windows.Forms.Padding(3);
            this.tabEmulator.Size = new System.Drawing.Size(401, 402);
            this.tabEmulator.TabIndex = 5;
            this.tabEmulator.Text = "エミュレーター";
            this.tabEmulator.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.labEmulator3);
            this.groupBox10.Controls.Add(this.labEmulator4);
            this.groupBox10.Controls.Add(this.labEmulator1);
            this.groupBox10.Controls.Add(this.labEmulator2);
            this.groupBox10.Controls.Add(this.labEmulatorArgument);
            this.groupBox10.Controls.Add(this.txtEmulatorArgument);
            this.groupBox10.Controls.Add(this.labEmulator);
            this.groupBox10.Controls.Add(this.rdbEmulatorOriginal);
            this.groupBox10.Controls.Add(this.rdbEmulatorDefault);
            this.groupBox10.Controls.Add(this.btnBrowseEmulator);
            this.groupBox10.Controls.Add(this.txtEmulator);
            this.groupBox10.Location = new System.Drawing.Point(8, 32);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(387, 164);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "エミュレーター";
            // 
            // labEmulator3
            // 
            this.labEmulator3.AutoSize = true;
            this.labEmulator3.Enabled = false;
            this.labEmulator3.Location = new System.Drawing.Point(24, 128);
            this.labEmulator3.Name = "labEmulator3";
            this.labEmulator3.Size = new System.Drawing.Size(17, 12);
            this.labEmulator3.TabIndex = 34;
            this.labEmulator3.Text = "※";
            // 
            // labEmulator4
            // 
            this.labEmulator4.AutoSize = true;
            this.labEmulator4.Enabled = false;
            this.labEmulator4.Location = new System.Drawing.Point(40, 128);
            this.labEmulator4.Name = "labEmulator4";
            this.labEmulator4.Size = new System.Drawing.Size(284, 24);
            this.labEmulator4.TabIndex = 33;
            this.labEmulator4.Text = "引数内の %JADM% は、JADファイルへのパス（短い名前）に\r\n置き換わります。";
            // 
            // labEmulator1
            // 
            this.labEmulator1.AutoSize = true;
            this.labEmulator1.Enabled = false;
            this.labEmulator1.Location = new System.Drawing.Point(24, 108);
            this.labEmulator1.Name = "labEmulator1";
            this.labEmulator1.Size = new System.Drawing.Size(17, 12);
            this.labEmulator1.TabIndex = 32;
            this.labEmulator1.Text = "※";
            // 
            // labEmulator2
            // 
            this.labEmulator2.AutoSize = true;
            this.labEmulator2.Enabled = false;
            this.labEmulator2.Location = new System.Drawing.Point(40, 108);
            this.labEmulator2.Name = "labEmulator2";
            this.labEmulator2.Size = new System.Drawing.Size(295, 12);
            this.labEmulator2.TabIndex = 31;
            this.labEmulator2.Text = "引数内の %JAD% は、JADファイルへのパスに置き換わります。";
            // 
            // labEmulatorArgument
            // 
            this.labEmulatorArgument.AutoSize = true;
            this.labEmulatorArgument.Enabled = false;
            this.labEmulatorArgument.Location = new System.Drawing.Point(24, 80);
            this.labEmulatorArgument.Name = "labEmulatorArgument";
            this.labEmulatorArgument.Size = new System.Drawing.Size(29, 12);
            this.labEmulatorArgument.TabIndex = 16;
            this.labEmulatorArgument.Text = "引数";
            // 
            // txtEmulatorArgument
            // 
            this.txtEmulatorArgument.Enabled = false;
            this.txtEmulatorArgument.Location = new System.Drawing.Point(96, 76);
            this.txtEmulatorArgument.Name = "txtEmulatorArgument";
            this.txtEmulatorArgument.Size = new System.Drawing.Size(204, 19);
            this.txtEmulatorArgument.TabIndex = 15;
            // 
            // labEmulator
            // 
            this.labEmulator.AutoSize = true;
            this.labEmulator.Enabled = false;
            this.labEmulator.Location = new System.Drawing.Point(24, 56);
            this.labEmulator.Name = "labEmulator";
            this.labEmulator.Size = new System.Drawing.Size(66, 12);
            this.labEmulator.TabIndex = 14;
            this.labEmulator.Text = "エミュレーター";
            // 
            // rdbEmulatorOriginal
            // 
            this.rdbEmulatorOriginal.AutoSize = true;
            this.rdbEmulatorOriginal.Location = new System.Drawing.Point(8, 32);
            this.rdbEmulatorOriginal.Name = "rdbEmulatorOriginal";
            this.rdbEmulatorOriginal.Size = new System.Drawing.Size(158, 16);
            this.rdbEmulatorOriginal.TabIndex = 1;
            this.rdbEmulatorOriginal.Text = "別のエミュレーターを使用する";
            this.rdbEmulatorOriginal.UseVisualStyleBackColor = true;
            this.rdbEmulatorOriginal.CheckedChanged += new System.EventHandler(this.rdbEmulatorOriginal_CheckedChanged);
            // 
            // rdbEmulatorDefault
            // 
            this.rdbEmulatorDefault.AutoSize = true;
            this.rdbEmulatorDefault.Checked = true;
            this.rdbEmulatorDefault.Location = new System.Drawing.Point(8, 16);
            this.rdbEmulatorDefault.Name = "rdbEmulatorDefault";
            this.rdbEmulatorDefault.Size = new System.Drawing.Size(260, 16);
            this.rdbEmulatorDefault.TabIndex = 0;
            this.rdbEmulatorDefault.TabStop = true;
            this.rdbEmulatorDefault.Text = "オプションで設定されているエミュレーターを使用する";
            this.rdbEmulatorDefault.UseVisualStyleBackColor = true;
            // 
            // btnBrowseEmulator
            // 
            this.btnBrowseEmulator.Enabled = false;
            this.btnBrowseEmulator.Location = new System.Drawing.Point(306, 52);
            this.btnBrowseEmulator.Name = "btnBrowseEmulator";
            this.btnBrowseEmulator.Size = new System.Drawing.Size(75, 20);
            this.btnBrowseEmulator.TabIndex = 3;
            this.btnBrowseEmulator.Text = "参照...";
            this.btnBrowseEmulator.UseVisualStyleBackColor = true;
            this.btnBrowseEmulator.Click += new System.EventHandler(this.btnBrowseEmulator_Click);
            // 
            // txtEmulator
            // 
            this.txtEmulator.Enabled = false;
            this.txtEmulator.Location = new System.Drawing.Point(96, 52);
            this.txtEmulator.Name = "txtEmulator";
            this.txtEmulator.Size = new System.Drawing.Size(204, 19);
            this.txtEmulator.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(257, 12);
            this.label8.TabIndex = 13;
            this.label8.Text = "このプロジェクトで使用するエミュレーターを設定します。";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(226, 438);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(91, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(322, 438);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(91, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ofdOpen
            // 
            this.ofdOpen.DefaultExt = "*.ico";
            this.ofdOpen.FileName = "*.ico";
            this.ofdOpen.Filter = "アイコン ファイル|*.ico|すべてのファイル|*.*";
            // 
            // FormProject
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(417, 469);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tacProject);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProject";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "プロジェクトの設定";
            this.Load += new System.EventHandler(this.FormProject_Load);
            this.tacProject.ResumeLayout(false);
            this.tabBase.ResumeLayout(false);
            this.tabBase.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabProfile.ResumeLayout(false);
            this.tabProfile.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabCompiler.ResumeLayout(false);
            this.tabCompiler.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabLibrary.ResumeLayout(false);
            this.tabLibrary.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabObfuscator.ResumeLayout(false);
            this.tabObfuscator.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabEmulator.ResumeLayout(false);
            this.tabEmulator.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the controls only. StructProject values are copied in by FormProject_Load when
        /// the form first loads, so the controls hold designer defaults until then.
        /// </summary>
        public FormProject()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters only in that each enabling Checked assignment raises its
        /// handler, which sets the dependent controls' Enabled state. Text is filled in whether or
        /// not the box ends up enabled, so a disabled box can still show a saved path.
        /// </summary>
        private void FormProject_Load(object sender, EventArgs e)
        {
            // Base
            txtName.Text = StructProject.sName;
            txtVersion.Text = StructProject.sVersion;
            txtVendor.Text = StructProject.sVendor;
            // Setting true raises chbIcon_CheckedChanged, which enables txtIcon and btnBrowse.
            // Setting false on a box that is already unchecked raises nothing, so the designer's
            // disabled state stays.
            chbIcon.Checked = StructProject.bIconEnabled;
            txtIcon.Text = StructProject.sIconFileName;
            chbRecordStore.Checked = StructProject.bRecordStoreEnabled;
            // Shown as decimal text even when the option is off. For example, 0 shows as "0", and
            // btnOK_Click saves that text back unchanged.
            txtRecordStore.Text = StructProject.iRecordStore.ToString();
            chbHttp.Checked = StructProject.bPermissionHttp;
            chbHttps.Checked = StructProject.bPermissionHttps;
            chbRead.Checked = StructProject.bPermissionRead;
            chbWrite.Checked = StructProject.bPermissionWrite;
            chbSecurity.Checked = StructProject.bPermissionSecurity;
            chbCamera.Checked = StructProject.bPermissionCamera;
            chbBarcode.Checked = StructProject.bPermissionBarcode;

            // Profile
            switch (StructProject.eJSCL)
            {
                // Only these three values select a radio. Any other value leaves rdbJSCL122
                // checked from the designer, and pressing OK then saves JSCL 1.2.2.
                case EnumJSCL.JSCL122:
                    rdbJSCL122.Checked = true;
                    break;
                case EnumJSCL.JSCL132:
                    rdbJSCL132.Checked = true;
                    break;
                case EnumJSCL.MEXA:
                    rdbMEXA.Checked = true;
                    break;
            }

            // Compiler
            rdbJavacOriginal.Checked = StructProject.bJavacEnabled;
            // Setting rdbJavacOriginal true just above unchecks rdbJavacDefault and raises
            // rdbJavacOriginal_CheckedChanged, which enables this box. When the value is false,
            // the Default radio stays checked and this box stays disabled but filled.
            txtJavac.Text = StructProject.sJavac;
            txtJavacArgument.Text = StructProject.sJavacArgument;
            rdbPreverifyOriginal.Checked = StructProject.bPreverifyEnabled;
            txtPreverify.Text = StructProject.sPreverify;
            rdbJarOriginal.Checked = StructProject.bJarEnabled;
            txtJar.Text = StructProject.sJar;
            // The same pattern applies: a true value here enables txt7Zip and btnBrowse7Zip
            // through rdb7ZipOriginal_CheckedChanged.
            rdb7ZipOriginal.Checked = StructProject.b7ZipEnabled;
            txt7Zip.Text = StructProject.s7Zip;

            // Library
            rdbStubClassOriginal.Checked = StructProject.bStubClassEnabled;
            // The path is shown even when the Default radio remains selected.
            txtStubClass.Text = StructProject.sStubClass;

            // Obfuscator
            rdbJavaOriginal.Checked = StructProject.bJavaEnabled;
            txtJava.Text = StructProject.sJava;
            // Java and ProGuard are set separately, so either one can use its own path while the
            // other uses the option setting.
            rdbProGuardOriginal.Checked = StructProject.bProGuardEnabled;
            txtProGuard.Text = StructProject.sProGuard;

            // Emulator
            rdbEmulatorOriginal.Checked = StructProject.bEmulatorEnabled;
            // rdbEmulatorOriginal set just above enables all nine emulator controls through its
            // handler when true.
            txtEmulator.Text = StructProject.sEmulator;
            txtEmulatorArgument.Text = StructProject.sEmulatorArgument;
        }

        private void chbIcon_CheckedChanged(object sender, EventArgs e)
        {
            // The text box and browse button follow the check box together. Unchecking it keeps
            // the typed name, which is still saved.
            txtIcon.Enabled = chbIcon.Checked;
            btnBrowse.Enabled = chbIcon.Checked;
        }

        /// <summary>
        /// Lets the user pick the icon file but keeps only its name. A file outside the project's
        /// res folder is refused with a warning and txtIcon is left unchanged.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // ファイル参照ダイアログ
            ofdOpen.Title = "アイコン ファイルを選択";
            // Pre-selects the current icon when it exists. For example, sProjectPath C:\work\app
            // with txtIcon "icon.png" opens on C:\work\app\res\icon.png. Otherwise the dialog
            // opens on the res\*.png pattern.
            if (System.IO.File.Exists(System.IO.Path.Combine(StructProject.sProjectPath, @"res\" + txtIcon.Text)))
            {
                ofdOpen.FileName = System.IO.Path.Combine(StructProject.sProjectPath, @"res\" + txtIcon.Text);
            }
            else
            {
                ofdOpen.FileName = System.IO.Path.Combine(StructProject.sProjectPath, @"res\*.png");
            }
            // Replaces the .ico filter set in the designer, so the list offers .png first.
            ofdOpen.Filter = "pngファイル|*.png|すべてのファイル|*.*";
            ofdOpen.FilterIndex = 1;
            ofdOpen.DefaultExt = "*.png";
            if (ofdOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The folder test is an exact string comparison. C:\work\app\res\icon.png gives
                // directory C:\work\app\res, which matches, so txtIcon becomes "icon.png". A file
                // in C:\work\app\res\img gives a different directory and shows the warning.
                if (System.IO.Path.Combine(StructProject.sProjectPath, @"res") == System.IO.Path.GetDirectoryName(ofdOpen.FileName))
                {
                    txtIcon.Text = System.IO.Path.GetFileName(ofdOpen.FileName);
                }
                else
                {
                    // エラー
                    System.Windows.Forms.MessageBox.Show(
                        "プロジェクトのリソース（resフォルダ）内にあるファイル以外は指定できません。",
                        this.ProductName,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }

        private void chbRecordStore_CheckedChanged(object sender, EventArgs e)
        {
            // The Byte unit label follows the box so both look disabled together.
            txtRecordStore.Enabled = chbRecordStore.Checked;
            labRecordStore.Enabled = chbRecordStore.Checked;
        }

        /// <summary>
        /// Toggles five controls: the path box, the argument box, their two labels and the browse
        /// button. The other tool rows toggle only the path box and the browse button.
        /// </summary>
        private void rdbJavacOriginal_CheckedChanged(object sender, EventArgs e)
        {
            txtJavac.Enabled = rdbJavacOriginal.Checked;
            txtJavacArgument.Enabled = rdbJavacOriginal.Checked;
            labJavac.Enabled = rdbJavacOriginal.Checked;
            labJavacArgument.Enabled = rdbJavacOriginal.Checked;
            btnBrowseJavac.Enabled = rdbJavacOriginal.Checked;
        }

        /// <summary>
        /// The browse handlers below follow one pattern. They start from the current path if it
        /// exists, else from a wildcard pattern. They set the filter and default extension, and
        /// they copy the full chosen path into the box only when the user confirms.
        /// </summary>
        private void btnBrowseJavac_Click(object sender, EventArgs e)
        {
            // ファイル参照ダイアログ
            ofdOpen.Title = "Javacファイルを選択";
            // File.Exists returns false for empty or malformed text, so a blank box opens the
            // dialog on the *.exe pattern instead.
            if (System.IO.File.Exists(txtJavac.Text))
            {
                ofdOpen.FileName = txtJavac.Text;
            }
            else
            {
                ofdOpen.FileName = "*.exe";
            }
            ofdOpen.Filter = "実行ファイル|*.exe|すべてのファイル|*.*";
            ofdOpen.FilterIndex = 1;
            ofdOpen.DefaultExt = "*.exe";
            if (ofdOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A cancelled dialog leaves the box untouched.
                txtJavac.Text = ofdOpen.FileName;
            }
        }

        private void rdbPreverifyOriginal_CheckedChanged(object sender, EventArgs e)
        {
            // This row has no labels or argument box, so only two controls change.
            txtPreverify.Enabled = rdbPreverifyOriginal.Checked;
            btnBrowsePreverify.Enabled = rdbPreverifyOriginal.Checked;
        }

        private void btnBrowsePreverify_Click(object sender, EventArgs e)
        {
            // ファイル参照ダイアログ
            ofdOpen.Title = "Preverifyファイルを選択";
            // Falls back to the *.exe pattern when the typed path is not an existing file.
            if (System.IO.File.Exists(txtPreverify.Text))
            {
                ofdOpen.FileName = txtPreverify.Text;
            }
            else
            {
                ofdOpen.FileName = "*.exe";
            }
            ofdOpen.Filter = "実行ファイル|*.exe|すべてのファイル|*.*";
            ofdOpen.FilterIndex = 1;
            ofdOpen.DefaultExt = "*.exe";
            if (ofdOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtPreverify.Text = ofdOpen.FileName;
            }
        }

        private void rdbJarOriginal_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the Jar path box and its browse button together.
            txtJar.Enabled = rdbJarOriginal.Checked;
            btnBrowseJar.Enabled = rdbJarOriginal.Checked;
        }

        private void btnBrowseJar_Click(object sender, EventArgs e)
        {
            // ファイル参照ダイアログ
            ofdOpen.Title = "Jarファイルを選択";
            // The Jar row uses the same executable filter and fallback as the Javac row.
            if (System.IO.File.Exists(txtJar.Text))
            {
                ofdOpen.FileName = txtJar.Text;
            }
            else
            {
                ofdOpen.FileName = "*.exe";
            }
            ofdOpen.Filter = "実行ファイル|*.exe|すべてのファイル|*.*";
            ofdOpen.FilterIndex = 1;
            ofdOpen.DefaultExt = "*.exe";
            if (ofdOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtJar.Text = ofdOpen.FileName;
            }
        }

        private void rdb7ZipOriginal_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the 7Zip path box and its browse button together.
            txt7Zip.Enabled = rdb7ZipOriginal.Checked;
            btnBrowse7Zip.Enabled = rdb7ZipOriginal.Checked;
        }

        private void btnBrowse7Zip_Click(object sender, EventArgs e)
        {
            // ファイル参照ダイアログ
            ofdOpen.Title = "7-Zipファイルを選択";
            // The same existence fallback to *.exe applies here.
            if (System.IO.File.Exists(txt7Zip.Text))
            {
                ofdOpen.FileName = txt7Zip.Text;
            }
            else
            {
                ofdOpen.FileName = "*.exe";
            }
            ofdOpen.Filter = "実行ファイル|*.exe|すべてのファイル|*.*";
            ofdOpen.FilterIndex = 1;
            ofdOpen.DefaultExt = "*.exe";
            if (ofdOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txt7Zip.Text = ofdOpen.FileName;
            }
        }

        private void rdbStubClassOriginal_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the StubClass path box and its browse button together.
            txtStubClass.Enabled = rdbStubClassOriginal.Checked;
            btnBrowseStubClass.Enabled = rdbStubClassOriginal.Checked;
        }

        private void btnBrowseStubClass_Click(object sender, EventArgs e)
        {
            // ファイル参照ダイアログ
            ofdOpen.Title = "StubClassファイルを選択";
            // Unlike the executable rows, this row expects a .zip archive, so both the fallback
            // pattern and the filter use *.zip.
            if (System.IO.File.Exists(txtStubClass.Text))
            {
                ofdOpen.FileName = txtStubClass.Text;
            }
            else
            {
                ofdOpen.FileName = "*.zip";
            }
            ofdOpen.Filter = "圧縮ファイル|*.zip|すべてのファイル|*.*";
            ofdOpen.FilterIndex = 1;
            ofdOpen.DefaultExt = "*.zip";
            if (ofdOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtStubClass.Text = ofdOpen.FileName;
            }
        }

        private void rdbJavaOriginal_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the Java path box and its browse button together.
            txtJava.Enabled = rdbJavaOriginal.Checked;
            btnBrowseJava.Enabled = rdbJavaOriginal.Checked;
        }

        private void btnBrowseJava_Click(object sender, EventArgs e)
        {
            // ファイル参照ダイアログ
            ofdOpen.Title = "Javaファイルを選択";
            // The same existence fallback to *.exe applies here.
            if (System.IO.File.Exists(txtJava.Text))
            {
                ofdOpen.FileName = txtJava.Text;
            }
            else
            {
                ofdOpen.FileName = "*.exe";
            }
            ofdOpen.Filter = "実行ファイル|*.exe|すべてのファイル|*.*";
            ofdOpen.FilterIndex = 1;
            ofdOpen.DefaultExt = "*.exe";
            if (ofdOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtJava.Text = ofdOpen.FileName;
            }
        }

        private void rdbProGuardOriginal_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the ProGuard path box and its browse button together.
            txtProGuard.Enabled = rdbProGuardOriginal.Checked;
            btnBrowseProGuard.Enabled = rdbProGuardOriginal.Checked;
        }

        private void btnBrowseProGuard_Click(object sender, EventArgs e)
        {
            // ファイル参照ダイアログ
            ofdOpen.Title = "ProGuardファイルを選択";
            // This row expects a .jar file, so the fallback pattern, filter and default extension
            // all use *.jar.
            if (System.IO.File.Exists(txtProGuard.Text))
            {
                ofdOpen.FileName = txtProGuard.Text;
            }
            else
            {
                ofdOpen.FileName = "*.jar";
            }
            ofdOpen.Filter = "Jarファイル|*.jar|すべてのファイル|*.*";
            ofdOpen.FilterIndex = 1;
            ofdOpen.DefaultExt = "*.jar";
            if (ofdOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtProGuard.Text = ofdOpen.FileName;
            }
        }

        private void rdbEmulatorOriginal_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles all nine emulator controls, including the four note labels, so the notes
            // look disabled whenever the Default radio is chosen.
            labEmulator.Enabled = rdbEmulatorOriginal.Checked;
            txtEmulator.Enabled = rdbEmulatorOriginal.Checked;
            btnBrowseEmulator.Enabled = rdbEmulatorOriginal.Checked;
            labEmulatorArgument.Enabled = rdbEmulatorOriginal.Checked;
            txtEmulatorArgument.Enabled = rdbEmulatorOriginal.Checked;
            labEmulator1.Enabled = rdbEmulatorOriginal.Checked;
            labEmulator2.Enabled = rdbEmulatorOriginal.Checked;
            labEmulator3.Enabled = rdbEmulatorOriginal.Checked;
            labEmulator4.Enabled = rdbEmulatorOriginal.Checked;
        }

        private void btnBrowseEmulator_Click(object sender, EventArgs e)
        {
            // ファイル参照ダイアログ
            ofdOpen.Title = "エミュレーターを選択";
            // The same existence fallback to *.exe applies here.
            if (System.IO.File.Exists(txtEmulator.Text))
            {
                ofdOpen.FileName = txtEmulator.Text;
            }
            else
            {
                ofdOpen.FileName = "*.exe";
            }
            ofdOpen.Filter = "実行ファイル|*.exe|すべてのファイル|*.*";
            ofdOpen.FilterIndex = 1;
            ofdOpen.DefaultExt = "*.exe";
            if (ofdOpen.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtEmulator.Text = ofdOpen.FileName;
            }
        }

        /// <summary>
        /// The dialog closes with OK only after the project is saved. Each failed check leaves
        /// DialogResult at None, which keeps the form open so the user can correct the field.
        /// Checks run in order and only the first failure is reported.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 入力チェック
            // 設定
            txtName.Text = txtName.Text.Trim();
            // The trimmed text is written back before the test, so the saved value equals the
            // checked one. For example, "  App " is saved as "App", and "   " becomes "" and
            // fails.
            if (txtName.Text == "")
            {
                // アプリ名が未入力です。
                txtName.SelectAll();
                // Highlights the text and gives the box focus, so typing replaces it. No tab
                // switch happens here, so the box is focused even if another tab is showing.
                txtName.Select();
                System.Windows.Forms.MessageBox.Show("アプリ名を入力してください。", this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            txtVersion.Text = txtVersion.Text.Trim();
            if (txtVersion.Text == "")
            {
                // バージョン番号が未入力です。
                txtVersion.SelectAll();
                txtVersion.Select();
                System.Windows.Forms.MessageBox.Show("バージョン番号を入力してください。", this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            txtVendor.Text = txtVendor.Text.Trim();
            if (txtVendor.Text == "")
            {
                // 開発者名が未入力です。
                txtVendor.SelectAll();
                txtVendor.Select();
                System.Windows.Forms.MessageBox.Show("開発者名を入力してください。", this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            // Trimmed even when chbIcon is unchecked, so the saved Icon text is trimmed either
            // way.
            txtIcon.Text = txtIcon.Text.Trim();
            if (chbIcon.Checked)
            {
                if (txtIcon.Text == "")
                {
                    // アイコン ファイル名が未入力です。
                    txtIcon.SelectAll();
                    txtIcon.Select();
                    System.Windows.Forms.MessageBox.Show("アイコン ファイル名を入力してください。", this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                // Re-tests existence at OK time because the name can be typed or the file removed
                // after browsing. A typed name such as img\icon.png passes here if that file
                // exists, although btnBrowse_Click would refuse it.
                if (!System.IO.File.Exists(System.IO.Path.Combine(StructProject.sProjectPath, @"res\" + txtIcon.Text)))
                {
                    // 指定されたアイコン ファイルが存在しません。
                    txtIcon.SelectAll();
                    txtIcon.Select();
                    System.Windows.Forms.MessageBox.Show("指定されたアイコン ファイルがリソース（resフォルダ）内に存在しません。", this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }
            // Trimmed before parsing so surrounding spaces don't fail int.Parse.
            txtRecordStore.Text = txtRecordStore.Text.Trim();
            if (chbRecordStore.Checked)
            {
                if (txtRecordStore.Text == "")
                {
                    // レコードストア容量が未入力です。
                    txtRecordStore.SelectAll();
                    txtRecordStore.Select();
                    System.Windows.Forms.MessageBox.Show("レコードストア容量を入力してください。", this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                try
                {
                    // Only the success of the parse matters; the value is discarded. With the
                    // default integer style, "+12" and "-5" pass, while "1,024" throws
                    // FormatException. "99999999999" throws OverflowException, which the bare
                    // catch also turns into the warning.
                    int.Parse(txtRecordStore.Text);
                }
                catch
                {
                    // レコードストア容量の入力が間違っています。
                    txtRecordStore.SelectAll();
                    txtRecordStore.Select();
                    System.Windows.Forms.MessageBox.Show("レコードストア容量を正しく入力してください。", this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }

            // コンパイラ
            txtJavac.Text = txtJavac.Text.Trim();
            // Checked only when the Original radio is chosen. An empty path fails because
            // File.Exists("") is false.
            if (rdbJavacOriginal.Checked && !System.IO.File.Exists(txtJavac.Text))
            {
                // Javacのパスが存在しません。
                tacProject.SelectedTab = tabCompiler;
                txtJavac.SelectAll();
                txtJavac.Select();
                System.Windows.Forms.MessageBox.Show("Javacに設定されたパスは存在しません。", this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            txtPreverify.Text = txtPreverify.Text.Trim();
            // Same rule as Javac: a chosen Preverify path must exist and cannot be empty.
            if (rdbPreverifyOriginal.Checked && !System.IO.File.Exists(txtPreverify.Text))
            {
                // Preverifyのパスが存在しません。
                tacProject.SelectedTab = tabCompiler;
                txtPreverify.SelectAll();
                txtPreverify.Select();
                System.Windows.Forms.MessageBox.Show("Preverifyに設定されたパスは存在しません。", this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            txtJar.Text = txtJar.Text.Trim();
            // Same rule as Javac: a chosen Jar path must exist and cannot be empty.
            if (rdbJarOriginal.Checked && !System.IO.File.Exists(txtJar.Text))
            {
                // Jarのパスが存在しません。
                tacProject.SelectedTab = tabCompiler;
                txtJar.SelectAll();
                txtJar.Select();
                System.Windows.Forms.MessageBox.Show("Jarに設定されたパスは存在しません。", this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            txt7Zip.Text = txt7Zip.Text.Trim();
            // Same rule as Javac: a chosen 7Zip path must exist and cannot be empty.
            if (rdb7ZipOriginal.Checked && !System.IO.File.Exists(txt7Zip.Text))
            {
                // 7-Zipのパスが存在しません。
                tacProject.SelectedTab = tabCompiler;
                txt7Zip.SelectAll();
                txt7Zip.Select();
                System.Windows.Forms.MessageBox.Show("7-Zipに設定されたパスは存在しません。", this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            // ライブラリ
            txtStubClass.Text = txtStubClass.Text.Trim();
            // Same rule as Javac: a chosen StubClass path must exist and cannot be empty, and a
            // failure switches to the library tab.
            if (rdbStubClassOriginal.Checked && !System.IO.File.Exists(txtStubClass.Text))
            {
                // StubClassのパスが存在しません。
                tacProject.SelectedTab = tabLibrary;
                txtStubClass.SelectAll();
                txtStubClass.Select();
                System.Windows.Forms.MessageBox.Show("StubClassに設定されたパスは存在しません。", this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            // オブファスケータ
            txtJava.Text = txtJava.Text.Trim();
            // Unlike the compiler rows, an empty Java path passes here. Only a non-empty path must
            // exist.
            if (rdbJavaOriginal.Checked && txtJava.Text.Length > 0)
            {
                if (!System.IO.File.Exists(txtJava.Text))
                {
                    // Javaのパスが存在しません。
                    tacProject.SelectedTab = tabObfuscator;
                    txtJava.SelectAll();
                    txtJava.Select();
                    System.Windows.Forms.MessageBox.Show("Javaに設定されたパスは存在しません。", this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }
            txtProGuard.Text = txtProGuard.Text.Trim();
            // Same rule as Java: empty passes, and a non-empty path must exist.
            if (rdbProGuardOriginal.Checked && txtProGuard.Text.Length > 0)
            {
                if (!System.IO.File.Exists(txtProGuard.Text))
                {
                    // ProGuardのパスが存在しません。
                    tacProject.SelectedTab = tabObfuscator;
                    txtProGuard.SelectAll();
                    txtProGuard.Select();
                    System.Windows.Forms.MessageBox.Show("ProGuardに設定されたパスは存在しません。", this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }

            // エミュレーター
            txtEmulator.Text = txtEmulator.Text.Trim();
            // Same rule as Java: empty passes, and a non-empty emulator path must exist.
            if (rdbEmulatorOriginal.Checked && txtEmulator.Text.Length > 0)
            {
                if (!System.IO.File.Exists(txtEmulator.Text))
                {
                    // エミュレーターのパスが存在しません。
                    tacProject.SelectedTab = tabEmulator;
                    txtEmulator.SelectAll();
                    txtEmulator.Select();
                    System.Windows.Forms.MessageBox.Show("エミュレーターに設定されたパスは存在しません。", this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }


            // プロジェクト ファイルの読み込み
            SWXmlEditor XmlProject = new SWXmlEditor(
                System.IO.Path.Combine(StructProject.sProjectPath, StructProject.sProjectFileName));
            // Each section opens an element, writes its values, copies them into StructProject and
            // then closes. Save runs in finally, so a throwing write still saves whatever was
            // written before the exception leaves the method. StructProject may by then already
            // hold some of the new values.
            try
            {
                // Base
                XmlProject.OpenElement("Base", true);
                // Text is written after trimming, so the file holds the same values the checks
                // accepted.
                XmlProject.WriteElementValue("Name", txtName.Text);
                XmlProject.WriteElementValue("Version", txtVersion.Text);
                XmlProject.WriteElementValue("Vendor", txtVendor.Text);
                // Check boxes are written as booleans. Their texts are written even when the check
                // box is off, so they survive being turned off and on again.
                XmlProject.WriteElementValue("IconCheck", chbIcon.Checked);
                XmlProject.WriteElementValue("Icon", txtIcon.Text);
                XmlProject.WriteElementValue("RecordStoreCheck", chbRecordStore.Checked);
                // Written as the trimmed text, not the parsed number. An unchecked box can
                // therefore store any text.
                XmlProject.WriteElementValue("RecordStore", txtRecordStore.Text);
                XmlProject.WriteElementValue("PermissionHttp", chbHttp.Checked);
                XmlProject.WriteElementValue("PermissionHttps", chbHttps.Checked);
                XmlProject.WriteElementValue("PermissionRead", chbRead.Checked);
                XmlProject.WriteElementValue("PermissionWrite", chbWrite.Checked);
                XmlProject.WriteElementValue("PermissionSecurity", chbSecurity.Checked);
                XmlProject.WriteElementValue("PermissionCamera", chbCamera.Checked);
                XmlProject.WriteElementValue("PermissionBarcode", chbBarcode.Checked);
                // プロファイルの構造体編集
                StructProject.sName = txtName.Text;
                StructProject.sVersion = txtVersion.Text;
                StructProject.sVendor = txtVendor.Text;
                StructProject.bIconEnabled = chbIcon.Checked;
                StructProject.sIconFileName = txtIcon.Text;
                StructProject.bRecordStoreEnabled = chbRecordStore.Checked;
                // The record store text is parsed again here for the struct, even when the size
                // option is off; text that is no number then gives 0, as the project file reads back.
                int.TryParse(txtRecordStore.Text, out StructProject.iRecordStore);
                StructProject.bPermissionHttp = chbHttp.Checked;
                StructProject.bPermissionHttps = chbHttps.Checked;
                StructProject.bPermissionRead = chbRead.Checked;
                StructProject.bPermissionWrite = chbWrite.Checked;
                StructProject.bPermissionSecurity = chbSecurity.Checked;
                StructProject.bPermissionCamera = chbCamera.Checked;
                StructProject.bPermissionBarcode = chbBarcode.Checked;
                // Closes Base before Profile opens.
                XmlProject.CloseElement();

                // Profile
                XmlProject.OpenElement("Profile", true);
                // At most one branch runs. The radios share groupBox1 and one starts checked, so
                // normally exactly one profile is written.
                if (rdbJSCL122.Checked)
                {
                    XmlProject.WriteElementValue("Profile", "JSCL 1.2.2");
                    StructProject.eJSCL = EnumJSCL.JSCL122;
                }
                else if (rdbJSCL132.Checked)
                {
                    XmlProject.WriteElementValue("Profile", "JSCL 1.3.2");
                    StructProject.eJSCL = EnumJSCL.JSCL132;
                }
                else if (rdbMEXA.Checked)
                {
                    XmlProject.WriteElementValue("Profile", "MEXA");
                    StructProject.eJSCL = EnumJSCL.MEXA;
                }
                XmlProject.CloseElement();

                // Compiler
                XmlProject.OpenElement("Compiler", true);
                // Each Check value records the Original radio. False means the Default radio was
                // chosen, while the path text is still stored.
                XmlProject.WriteElementValue("JavacCheck", rdbJavacOriginal.Checked);
                XmlProject.WriteElementValue("Javac", txtJavac.Text);
                XmlProject.WriteElementValue("JavacArgument", txtJavacArgument.Text);
                XmlProject.WriteElementValue("PreverifyCheck", rdbPreverifyOriginal.Checked);
                XmlProject.WriteElementValue("Preverify", txtPreverify.Text);
                XmlProject.WriteElementValue("JarCheck", rdbJarOriginal.Checked);
                XmlProject.WriteElementValue("Jar", txtJar.Text);
                XmlProject.WriteElementValue("SevenZipCheck", rdb7ZipOriginal.Checked);
                XmlProject.WriteElementValue("SevenZip", txt7Zip.Text);
                // 構造体
                StructProject.bJavacEnabled = rdbJavacOriginal.Checked;
                StructProject.sJavac = txtJavac.Text;
                StructProject.sJavacArgument = txtJavacArgument.Text;
                StructProject.bPreverifyEnabled = rdbPreverifyOriginal.Checked;
                StructProject.sPreverify = txtPreverify.Text;
                StructProject.bJarEnabled = rdbJarOriginal.Checked;
                StructProject.sJar = txtJar.Text;
                StructProject.b7ZipEnabled = rdb7ZipOriginal.Checked;
                StructProject.s7Zip = txt7Zip.Text;
                XmlProject.CloseElement();

                // Library
                XmlProject.OpenElement("Library", true);
                // The path is saved even when the Default radio is chosen, as the other rows do.
                XmlProject.WriteElementValue("StubClassCheck", rdbStubClassOriginal.Checked);
                XmlProject.WriteElementValue("StubClass", txtStubClass.Text);
                // 構造体
                StructProject.bStubClassEnabled = rdbStubClassOriginal.Checked;
                StructProject.sStubClass = txtStubClass.Text;
                XmlProject.CloseElement();

                // Obfuscator
                XmlProject.OpenElement("Obfuscator", true);
                // Java and ProGuard each store their own flag and path.
                XmlProject.WriteElementValue("JavaCheck", rdbJavaOriginal.Checked);
                XmlProject.WriteElementValue("Java", txtJava.Text);
                XmlProject.WriteElementValue("ProGuardCheck", rdbProGuardOriginal.Checked);
                XmlProject.WriteElementValue("ProGuard", txtProGuard.Text);
                // 構造体
                StructProject.bJavaEnabled = rdbJavaOriginal.Checked;
                StructProject.sJava = txtJava.Text;
                StructProject.bProGuardEnabled = rdbProGuardOriginal.Checked;
                StructProject.sProGuard = txtProGuard.Text;
                XmlProject.CloseElement();

                // Emulator
                XmlProject.OpenElement("Emulator", true);
                // The argument text is saved untrimmed.
                XmlProject.WriteElementValue("EmulatorCheck", rdbEmulatorOriginal.Checked);
                XmlProject.WriteElementValue("Emulator", txtEmulator.Text);
                XmlProject.WriteElementValue("EmulatorArgument", txtEmulatorArgument.Text);
                // 構造体
                StructProject.bEmulatorEnabled = rdbEmulatorOriginal.Checked;
                StructProject.sEmulator = txtEmulator.Text;
                StructProject.sEmulatorArgument = txtEmulatorArgument.Text;
                XmlProject.CloseElement();

                // クローズ
                XmlProject.CloseElement();
            }
            finally
            {
                // プロジェクト ファイルの書き込み
                XmlProject.Save();
            }
            // Reached only after every write and Save finish without throwing. Setting
            // DialogResult to OK closes the modal dialog.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

    }
}
