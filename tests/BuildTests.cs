using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace OblaDex.Tool.SAppli_Compile_Supporter.Tests
{
    /// <summary>
    /// Builds a sample project through FormMain's own handlers, with Debian's tools and the
    /// stand-ins of stubs/ (cmd.exe on PATH, as the README's test command puts it).
    /// </summary>
    public class BuildTests : Helpers
    {
        private const string sHello = "import javax.microedition.lcdui.Display;\n"
            + "import javax.microedition.lcdui.Form;\n"
            + "import javax.microedition.midlet.MIDlet;\n\n"
            + "public class Hello extends MIDlet {\n"
            + "    protected void startApp() { Display.getDisplay(this).setCurrent(new Form(\"Hello\")); }\n"
            + "    private int twice(int value) { return value * 2; }\n"
            + "    protected void pauseApp() {}\n"
            + "    protected void destroyApp(boolean unconditional) { notifyDestroyed(); }\n"
            + "}\n";
        private const string sSuccess = "【Sample】のビルドが正常に終了しました。";
        private readonly string sProject;
        private readonly FormMain formMain = new FormMain();

        public BuildTests()
        {
            string sStubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            StructOption.sJavac = "/usr/bin/javac";
            StructOption.sJavacArgument = "-source 8 -target 8";
            StructOption.sPreverify = Path.Combine(sStubs, "preverify");
            StructOption.sJar = "/usr/bin/jar";
            StructOption.s7Zip = "/usr/bin/7z";
            StructOption.sStubClass = Path.Combine(sStubs, "stubclasses.zip");
            StructOption.sJava = "/usr/bin/java";
            StructOption.sProGuard = "/usr/share/java/proguard.jar";
            StructOption.sEmulator = Path.Combine(sStubs, "emulator");
            StructOption.sEmulatorArgument = "\"%JAD%\"";
            sProject = Path.Combine(sFolder, "Sample");
            Directory.CreateDirectory(Path.Combine(sProject, "src"));
            Directory.CreateDirectory(Path.Combine(sProject, "res"));
            File.WriteAllText(Path.Combine(sProject, "src", "Hello.java"), sHello);
            File.WriteAllText(Path.Combine(sProject, "res", "hello.txt"), "Hello, world. Hello, world. Hello, world.\n");
            SWXmlEditor xml = new SWXmlEditor(Path.Combine(sProject, "Sample.scs"));
            xml.OpenElement("Project", true);
            xml.WriteElementValue("Name", "Sample");
            xml.WriteElementValue("Class", "Hello");
            xml.CloseElement();
            xml.OpenElement("Base", true);
            xml.WriteElementValue("Name", "Hello");
            xml.WriteElementValue("Version", "1.0.0");
            xml.WriteElementValue("Vendor", "OblaDex");
            xml.WriteElementValue("PermissionHttp", true);
            xml.CloseElement();
            xml.OpenElement("Profile", true);
            xml.WriteElementValue("Profile", "JSCL 1.3.2");
            xml.Save();
            formMain.Show();
            Assert.True((bool)Call(formMain, "ProjectOpen", Path.Combine(sProject, "Sample.scs")));
        }

        private string Build(int iPackage, int iObfuscate)
        {
            Field<ToolStripComboBox>(formMain, "tscbPackage").SelectedIndex = iPackage;
            Field<ToolStripComboBox>(formMain, "tscbObfuscate").SelectedIndex = iObfuscate;
            Call(formMain, "tsmiBuild_Click", null, null);
            return Field<TextBox>(formMain, "txtLog").Text;
        }

        private string Bin(string sFile)
        {
            return Path.Combine(sProject, "bin", sFile);
        }

        [Fact]
        public void JarBuildMakesTheJarAndAJadThatFollowsTheProject()
        {
            Assert.EndsWith(sSuccess, Build(0, 1));
            using (ZipArchive zip = ZipFile.OpenRead(Bin("Hello.jar")))
                Assert.Equal(new[] { "Hello.class", "META-INF/MANIFEST.MF", "hello.txt" },
                    zip.Entries.Select(entry => entry.FullName).Where(name => !name.EndsWith("/")).OrderBy(name => name, StringComparer.Ordinal));
            string[] jad = File.ReadAllLines(Bin("Hello.jad"));
            Assert.Contains("MIDlet-1: Hello, , Hello", jad);
            Assert.Contains("MIDlet-Jar-Size: " + new FileInfo(Bin("Hello.jar")).Length, jad);
            Assert.Contains("MIDlet-Permissions: javax.microedition.io.Connector.http", jad);
            Assert.Contains("MIDxlet-API: JSCL-1.3.2", jad);
        }

        [Fact]
        public void ObfuscatorAnd7ZipBuildLogTheirSavingsAndLeaveAJarThatOpens()
        {
            string sLog = Build(1, 0);
            Assert.EndsWith(sSuccess, sLog);
            Assert.Matches("オブファスケータにより [1-9][0-9]* Byte 小さくなりました。", sLog);
            Assert.Matches("7-Zipにより -?[0-9]+ Byte 小さくなりました。", sLog);
            using (ZipArchive zip = ZipFile.OpenRead(Bin("Hello.jar")))
                Assert.NotNull(zip.GetEntry("Hello.class"));
        }

        [Fact]
        public void CompileErrorEndsTheBuildWithTheErrorInTheLog()
        {
            File.WriteAllText(Path.Combine(sProject, "src", "Hello.java"), sHello.Replace("notifyDestroyed();", "notifyDestroyed()"));
            string sLog = Build(0, 1);
            Assert.Contains("Hello.java", sLog);
            Assert.EndsWith("コンパイル時にエラーが発生しました。\r\nビルドを中止しました。\r\n", sLog);
            Assert.False(File.Exists(Bin("Hello.jad")));
        }

        [Fact]
        public void EmulatorAndBuildRefuseToStartWithoutTheirInputs()
        {
            Call(formMain, "tsmiEmulator_Click", null, null);
            Assert.StartsWith("プロジェクトがビルドされていません。", Field<TextBox>(formMain, "txtLog").Text);
            StructOption.sPreverify = Path.Combine(sFolder, "missing");
            Assert.EndsWith("Preverifyの指定が不正です。\r\nオプション設定、及び、プロジェクト設定を確認してください。\r\nビルドを中止しました。", Build(0, 1));
            Assert.False(Directory.Exists(Path.Combine(sProject, "bin")));
        }

        [Theory]
        [InlineData("Hello")]
        [InlineData("Hello.java")]
        public void EmulatorStartsOnTheBuiltJadAndKillEndsIt(string sClass)
        {
            StructProject.sClassName = sClass;
            Assert.EndsWith(sSuccess, Build(0, 1));
            BackgroundWorker worker = Field<BackgroundWorker>(formMain, "bgwEmulator");
            Call(formMain, "tsmiEmulator_Click", null, null);
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (stopwatch.ElapsedMilliseconds < 1500) Application.DoEvents();
            Assert.True(worker.IsBusy);
            Assert.Single(Emulators());
            Call(formMain, "tsmiEmulatorKill_Click", null, null);
            Assert.False(worker.IsBusy);
            Assert.Empty(Emulators());
        }

        /// <summary>
        /// The running emulators whose argument is this project's JAD.
        /// </summary>
        private string[] Emulators()
        {
            return Directory.GetDirectories("/proc").Where(sDir => Regex.IsMatch(Path.GetFileName(sDir), "^[0-9]+$"))
                .Select(sDir => { try { return File.ReadAllText(Path.Combine(sDir, "cmdline")); } catch { return ""; } })
                .Where(sLine => sLine.Contains("emulator") && sLine.Contains(Path.Combine(sProject, "bin") + "\\Hello.jad")).ToArray();
        }

        public override void Dispose()
        {
            formMain.Dispose();
            base.Dispose();
        }
    }
}
