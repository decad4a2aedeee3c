using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Eol.SProject
{
    /// <summary>
    /// S-record files kept in the run folder: one set aside as "name.bak" is put back over the file.
    /// </summary>
    public static class Filetransformation
    {
        public static void Restore_S19(string file)
        {
            string backup = file + ".bak";
            if (File.Exists(backup))
            {
                File.Copy(backup, file, true);
                File.Delete(backup);
            }
        }
    }

    public static class Ft
    {
        /// <summary>Asks for a file; its full path, or "" when the dialog is cancelled.</summary>
        public static string OpenFileDialog1()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = Run.打开文件路径;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
            }
        }
    }
}

namespace Eol.Tool
{
    public static class FileCl
    {
        /// <summary>
        /// The path of the first file in dir (by name) with the extension (any case), e.g.
        /// G_GetFilesName(dir, ".mdx") gives dir + "ICU.mdx"; "" when there is none.
        /// </summary>
        public static string G_GetFilesName(string dir, string ext)
        {
            if (!Directory.Exists(dir))
                return "";
            return Directory.GetFiles(dir).Where(f => f.EndsWith(ext, StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault() ?? "";
        }
    }
}
