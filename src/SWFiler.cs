/*
 * Deletes and copies files by folder and wildcard, and builds a per-user data folder path. Each
 * helper stops at the first item that throws and returns that item's path, so earlier items stay
 * deleted or copied and later ones are untouched. An empty string means every item succeeded. The
 * one-argument delete empties a folder tree but keeps the folder itself.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace OblaDex.Tool.SAppli_Compile_Supporter
{
    class SWFiler
    {
        public static string FileDelete(string deleteFolder, string deleteFileName) {
            // Only files directly in deleteFolder match the pattern, and subfolders are not
            // searched.
            string[] deletelist = Directory.GetFiles(deleteFolder, deleteFileName);
            for (int i = 0; i < deletelist.Length; i++) {
                try {
                    File.Delete(deletelist[i]);
                }
                catch {
                    return deletelist[i];
                }
            }
            return "";
        }
        public static string FileDelete(string deleteFolder) {
            return FileDelete(deleteFolder, false);
        }
        /// <summary>
        /// Empties the tree under deleteFolder, files first and then folders, and also removes
        /// deleteFolder when bDeleteAccept is true. Returns the path of the first item that could not be
        /// removed, or an empty string; a failure stops the run and leaves later items in place.
        /// </summary>
        public static string FileDelete(string deleteFolder, bool bDeleteAccept) {
            // 下位のファイルを削除
            string[] deletelistfile = Directory.GetFiles(deleteFolder, "*.*", SearchOption.AllDirectories);
            for (int i = 0; i < deletelistfile.Length; i++) {
                try {
                    File.Delete(deletelistfile[i]);
                }
                catch {
                    return deletelistfile[i];
                }
            }
            // 下位のフォルダを削除（深い階層から）
            string[] deletelistfolder = Directory.GetDirectories(deleteFolder, "*", SearchOption.AllDirectories);
            // Directory.Delete without the recursive flag throws on a non-empty folder, so the
            // list is walked from the end so that nested folders go before the folders that
            // contain them.
            for (int i = deletelistfolder.Length - 1; i >= 0; i--) {
                try {
                    Directory.Delete(deletelistfolder[i]);
                }
                catch {
                    return deletelistfolder[i];
                }
            }
            // 自分を削除
            if (bDeleteAccept) {
                try {
                    Directory.Delete(deleteFolder);
                }
                catch {
                    return deleteFolder;
                }
            }
            return "";
        }
        public static string FileCopy(string sourceFolder, string sourceFileName, string destFolder) {
            string[] copylist = Directory.GetFiles(sourceFolder, sourceFileName);
            for (int i = 0; i < copylist.Length; i++) {
                try {
                    // Each file keeps its name in destFolder, and an existing file there is
                    // overwritten.
                    File.Copy(copylist[i], Path.Combine(destFolder, Path.GetFileName(copylist[i])), true);
                }
                catch {
                    return copylist[i];
                }
            }
            return "";
        }
        /// <summary>
        /// Gives ApplicationData\CompanyName\ProductName, taken from the assembly's attributes. The
        /// folder is not created here.
        /// </summary>
        public static string GetApplicationDataPath() {
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                Path.Combine(Application.CompanyName, Application.ProductName));
        }
    }
}
