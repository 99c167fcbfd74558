/*
 * Tests two helpers against files under the shared sFolder from Helpers. One is an XML editor that
 * opens, creates, writes and closes elements, saves, and then reloads the file to read the values
 * back. The other is a recursive delete that empties a folder tree and removes the root itself
 * only when bDeleteAccept is set.
 */
using System.IO;
using Xunit;

namespace OblaDex.Tool.SAppli_Compile_Supporter.Tests
{
    public class UtilityTests : Helpers
    {
        [Fact]
        public void XmlEditorStepsInAndOutAndSavesIntoANewFolder()
        {
            string sFileName = Path.Combine(sFolder, "new", "file.xml");
            SWXmlEditor xml = new SWXmlEditor(sFileName);
            // Without the create flag, OpenElement returns false for an absent element, so the
            // next call is the one that creates Group.
            Assert.False(xml.OpenElement("Group"));
            xml.OpenElement("Group", true);
            xml.WriteElementValue("Check", true);
            xml.WriteElementValue("Size", 12);
            xml.CloseElement();
            xml.CloseElement();
            xml.OpenElement("Other", true);
            // The test never creates the "new" folder, so the reload below depends on Save
            // creating it.
            xml.Save();

            xml = new SWXmlEditor(sFileName);
            Assert.True(xml.OpenElement("Group"));
            Assert.True(xml.ReadElementBool("Check"));
            Assert.Equal(12, xml.ReadElementInt("Size"));
            // Missing elements read as an empty string and false rather than throwing.
            Assert.Equal("", xml.ReadElementString("Missing"));
            Assert.False(xml.ReadElementBool("Missing"));
            xml.CloseElement();
            Assert.True(xml.OpenElement("Other"));
        }

        [Fact]
        public void XmlEditorStartsEmptyOnAnUnreadableFile()
        {
            string sFileName = Path.Combine(sFolder, "broken.xml");
            // The unclosed tags make the XML unparsable, and the editor is expected to start from
            // an empty document instead of failing.
            File.WriteAllText(sFileName, "<Root><Group>");
            SWXmlEditor xml = new SWXmlEditor(sFileName);
            Assert.False(xml.OpenElement("Group"));
        }

        [Fact]
        public void FileDeleteEmptiesTheTreeAndRemovesTheFolderOnlyWhenAsked()
        {
            string sTree = Path.Combine(sFolder, "tree");
            Directory.CreateDirectory(Path.Combine(sTree, "a", "b"));
            File.WriteAllText(Path.Combine(sTree, "a", "b", "x.class"), "");
            File.WriteAllText(Path.Combine(sTree, "y.class"), "");
            // An empty return string signals success, and the root folder is kept.
            Assert.Equal("", SWFiler.FileDelete(sTree));
            Assert.Empty(Directory.GetFileSystemEntries(sTree));
            // The recreated subfolder gives the second delete content to clear before it removes
            // the root.
            Directory.CreateDirectory(Path.Combine(sTree, "a"));
            Assert.Equal("", SWFiler.FileDelete(sTree, bDeleteAccept: true));
            Assert.False(Directory.Exists(sTree));
        }
    }
}
