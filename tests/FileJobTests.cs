using System.IO;
using System.Windows.Forms;
using Xunit;

namespace OblaDex.Tool.SAppli_Compile_Supporter.Tests
{
    public class FileJobTests : Helpers
    {
        [Fact]
        public void StartRestoresPlaceAndOptionsAndExitSavesPlace()
        {
            SWXmlEditor xml = new SWXmlEditor(SettingsFile);
            xml.OpenElement("Window", true);
            xml.OpenElement("Locate", true);
            xml.WriteElementValue("Left", 40);
            xml.WriteElementValue("Top", 30);
            xml.WriteElementValue("Width", 500);
            xml.WriteElementValue("Height", 300);
            xml.CloseElement();
            xml.CloseElement();
            xml.OpenElement("Option", true);
            xml.OpenElement("Compiler", true);
            xml.WriteElementValue("JavacArgment", "-source 8 -target 8");
            xml.CloseElement();
            xml.OpenElement("Emulator", true);
            xml.WriteElementValue("EmulatorArgument", "\"%JAD%\"");
            xml.Save();

            FormMain formMain = new FormMain();
            formMain.Show();
            Assert.Equal(new System.Drawing.Rectangle(40, 30, 500, 300), formMain.Bounds);
            Assert.Equal("-source 8 -target 8", StructOption.sJavacArgument);
            Assert.Equal("\"%JAD%\"", StructOption.sEmulatorArgument);

            formMain.Left = 60;
            Call(formMain, "tsmiEnd_Click", null, null);
            Assert.True(formMain.IsDisposed);
            xml = new SWXmlEditor(SettingsFile);
            Assert.True(xml.OpenElement("Window") && xml.OpenElement("Locate"));
            Assert.Equal(60, xml.ReadElementInt("Left"));
            Assert.Equal(300, xml.ReadElementInt("Height"));
        }

        [Fact]
        public void OptionsKeepsTheDialogOpenOnAMissingPathAndOkSavesThePaths()
        {
            string sJar = Path.Combine(sFolder, "jar");
            File.WriteAllText(sJar, "");
            FormOption formOption = new FormOption();
            string sText = null;
            DialogResult result = DialogResult.None;
            WithSteps(() => result = formOption.ShowDialog(),
                () =>
                {
                    Field<TextBox>(formOption, "txtJava").Text = Path.Combine(sFolder, "missing");
                    sText = WithMessageBox(() => Click(formOption, "btnOK"));
                },
                () =>
                {
                    Field<TextBox>(formOption, "txtJava").Text = "";
                    Field<TextBox>(formOption, "txtJar").Text = " " + sJar + " ";
                    Field<TextBox>(formOption, "txtEmulatorArgument").Text = "%JADM%";
                    Click(formOption, "btnOK");
                });
            formOption.Dispose();
            Assert.Equal("Javaに設定されたパスは存在しません。", sText);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(sJar, StructOption.sJar);
            Assert.Equal("%JADM%", StructOption.sEmulatorArgument);
            SWXmlEditor xml = new SWXmlEditor(SettingsFile);
            Assert.True(xml.OpenElement("Option") && xml.OpenElement("Compiler"));
            Assert.Equal(sJar, xml.ReadElementString("Jar"));
        }

        [Fact]
        public void NewMakesAProjectThatIsOpenedAndShowsItsSettings()
        {
            string sPath = Path.Combine(sFolder, "Sample");
            FormMain formMain = new FormMain();
            formMain.Show();
            bool bSettingsShown = false;
            WithSteps(() => Call(formMain, "tsmiNew_Click", null, null),
                () =>
                {
                    FormNew formNew = Open<FormNew>();
                    formNew.txtProject.Text = "Sample";
                    Field<TextBox>(formNew, "txtClass").Text = "Hello";
                    formNew.txtPath.Text = sPath;
                    Click(formNew, "btnOK");
                },
                () =>
                {
                    FormProject formProject = Open<FormProject>();
                    bSettingsShown = formProject.Visible;
                    Click(formProject, "btnCancel");
                });
            Assert.True(bSettingsShown);
            Assert.True(Directory.Exists(Path.Combine(sPath, "src")));
            Assert.True(Directory.Exists(Path.Combine(sPath, "res")));
            Assert.Equal("Sample - SAppli Compile Supporter", formMain.Text);
            Assert.Equal("Hello", StructProject.sClassName);

            FormMain formReopened = new FormMain();
            Assert.True((bool)Call(formReopened, "ProjectOpen", Path.Combine(sPath, "Sample.scs")));
            Assert.Equal("Sample", StructProject.sProjectName);
            Assert.Equal("Hello", StructProject.sClassName);
            formReopened.Dispose();
            formMain.Dispose();
        }

        [Fact]
        public void NewRejectsAnEmptyFieldAndAnExistingProject()
        {
            File.WriteAllText(Path.Combine(sFolder, "Sample.scs"), "");
            FormNew formNew = new FormNew();
            formNew.txtProject.Text = "Sample";
            formNew.txtPath.Text = sFolder;
            Assert.Equal("クラス名を入力してください。", WithMessageBox(() => Call(formNew, "btnOK_Click", null, null)));
            Field<TextBox>(formNew, "txtClass").Text = "Hello";
            Assert.Equal("このフォルダには同じ名前のプロジェクトが既に存在します。", WithMessageBox(() => Call(formNew, "btnOK_Click", null, null)));
            Assert.Equal(DialogResult.None, formNew.DialogResult);
            Assert.Equal("", File.ReadAllText(Path.Combine(sFolder, "Sample.scs")));
            formNew.Dispose();
        }

        [Fact]
        public void OpenOfAMissingFileFails()
        {
            FormMain formMain = new FormMain();
            Assert.False((bool)Call(formMain, "ProjectOpen", Path.Combine(sFolder, "missing.scs")));
            formMain.Dispose();
        }

        [Fact]
        public void VersionShowsTheProduct()
        {
            FormVersion formVersion = new FormVersion();
            formVersion.Show();
            Assert.Equal("SAppli Compile Supporter", Field<Label>(formVersion, "labProduct").Text);
            Assert.Equal("Version 0.0.0.13", Field<Label>(formVersion, "labVersion").Text);
            Assert.Equal("OblaDex", Field<Label>(formVersion, "labCompany").Text);
            formVersion.Dispose();
        }
    }
}
