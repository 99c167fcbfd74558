using System.IO;
using System.Windows.Forms;
using Xunit;

namespace OblaDex.Tool.SAppli_Compile_Supporter.Tests
{
    public class ProjectSettingsTests : Helpers
    {
        private readonly string sProject;
        private readonly FormMain formMain = new FormMain();

        public ProjectSettingsTests()
        {
            sProject = Path.Combine(sFolder, "Sample.scs");
            SWXmlEditor xml = new SWXmlEditor(sProject);
            xml.OpenElement("Project", true);
            xml.WriteElementValue("Name", "Sample");
            xml.Save();
            Directory.CreateDirectory(Path.Combine(sFolder, "res"));
            File.WriteAllText(Path.Combine(sFolder, "res", "icon.png"), "");
            Assert.True((bool)Call(formMain, "ProjectOpen", sProject));
        }

        [Fact]
        public void EverySettingSavedByTheDialogComesBackWhenTheProjectIsOpened()
        {
            string[,] texts = {
                { "txtName", "sName", "Sample" }, { "txtVersion", "sVersion", "1.0.2" },
                { "txtVendor", "sVendor", "OblaDex" }, { "txtIcon", "sIconFileName", "icon.png" },
                { "txtJavacArgument", "sJavacArgument", "-source 8 -target 8" },
                { "txtEmulatorArgument", "sEmulatorArgument", "\"%JAD%\"" } };
            string[,] paths = {
                { "txtJavac", "sJavac" }, { "txtPreverify", "sPreverify" }, { "txtJar", "sJar" },
                { "txt7Zip", "s7Zip" }, { "txtStubClass", "sStubClass" }, { "txtJava", "sJava" },
                { "txtProGuard", "sProGuard" }, { "txtEmulator", "sEmulator" } };
            string[,] checks = {
                { "chbIcon", "bIconEnabled" }, { "chbRecordStore", "bRecordStoreEnabled" },
                { "chbHttp", "bPermissionHttp" }, { "chbHttps", "bPermissionHttps" },
                { "chbRead", "bPermissionRead" }, { "chbWrite", "bPermissionWrite" },
                { "chbSecurity", "bPermissionSecurity" }, { "chbCamera", "bPermissionCamera" },
                { "chbBarcode", "bPermissionBarcode" }, { "rdbJavacOriginal", "bJavacEnabled" },
                { "rdbPreverifyOriginal", "bPreverifyEnabled" }, { "rdbJarOriginal", "bJarEnabled" },
                { "rdb7ZipOriginal", "b7ZipEnabled" }, { "rdbStubClassOriginal", "bStubClassEnabled" },
                { "rdbJavaOriginal", "bJavaEnabled" }, { "rdbProGuardOriginal", "bProGuardEnabled" },
                { "rdbEmulatorOriginal", "bEmulatorEnabled" } };
            FormProject formProject = new FormProject();
            formProject.Show();
            for (int i = 0; i < texts.GetLength(0); i++)
                Field<TextBox>(formProject, texts[i, 0]).Text = texts[i, 2];
            for (int i = 0; i < paths.GetLength(0); i++)
            {
                File.WriteAllText(Path.Combine(sFolder, paths[i, 1]), "");
                Field<TextBox>(formProject, paths[i, 0]).Text = Path.Combine(sFolder, paths[i, 1]);
            }
            for (int i = 0; i < checks.GetLength(0); i++)
            {
                Control control = Field<Control>(formProject, checks[i, 0]);
                control.GetType().GetProperty("Checked").SetValue(control, true);
            }
            Field<TextBox>(formProject, "txtRecordStore").Text = "1024";
            Field<RadioButton>(formProject, "rdbMEXA").Checked = true;
            Assert.Null(WithMessageBox(() => Call(formProject, "btnOK_Click", null, null)));
            Assert.Equal(DialogResult.OK, formProject.DialogResult);
            formProject.Dispose();

            Assert.True((bool)Call(formMain, "ProjectOpen", sProject));
            for (int i = 0; i < texts.GetLength(0); i++)
                Assert.Equal(texts[i, 2], typeof(StructProject).GetField(texts[i, 1]).GetValue(null));
            for (int i = 0; i < paths.GetLength(0); i++)
                Assert.Equal(Path.Combine(sFolder, paths[i, 1]), typeof(StructProject).GetField(paths[i, 1]).GetValue(null));
            for (int i = 0; i < checks.GetLength(0); i++)
                Assert.True((bool)typeof(StructProject).GetField(checks[i, 1]).GetValue(null), checks[i, 1]);
            Assert.Equal(1024, StructProject.iRecordStore);
            Assert.Equal(EnumJSCL.MEXA, StructProject.eJSCL);
        }

        [Fact]
        public void AnEmptiedRecordStoreSizeThatIsSwitchedOffStillSavesTheWholeProject()
        {
            FormProject formProject = new FormProject();
            formProject.Show();
            Field<TextBox>(formProject, "txtName").Text = "Sample";
            Field<TextBox>(formProject, "txtVersion").Text = "1.0.2";
            Field<TextBox>(formProject, "txtVendor").Text = "OblaDex";
            CheckBox chbRecordStore = Field<CheckBox>(formProject, "chbRecordStore");
            chbRecordStore.Checked = true;
            Field<TextBox>(formProject, "txtRecordStore").Text = "";
            chbRecordStore.Checked = false;
            Field<RadioButton>(formProject, "rdbMEXA").Checked = true;
            Assert.Null(WithMessageBox(() => Call(formProject, "btnOK_Click", null, null)));
            Assert.Equal(DialogResult.OK, formProject.DialogResult);
            formProject.Dispose();

            Assert.True((bool)Call(formMain, "ProjectOpen", sProject));
            Assert.Equal(0, StructProject.iRecordStore);
            Assert.Equal(EnumJSCL.MEXA, StructProject.eJSCL);
        }

        public override void Dispose()
        {
            formMain.Dispose();
            base.Dispose();
        }
    }
}
