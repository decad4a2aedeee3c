/*
 * Checks the PCU P-file list and the RECU online check against files and ECU replies made for each
 * test. The list test creates a PFile folder in the temp folder, makes that folder's parent the
 * working directory, and compares each row's texts and image index after sorting, so the list's
 * own order does not matter. The online test names a one-row reply table and reads the ECU flag
 * that RECUTesterOnline writes back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eol.PCU;
using Eol.RECU;
using Xunit;

namespace Eol.Tests
{
    /// <summary>PCU, PCU_ECAS, RECU, Motor_48V: the P-file list and the RECU online check.</summary>
    [Collection("EcuTable")]
    public class PcuRecuTests : EcuTableTest
    {
        [Fact]
        public void PCUPFileWirte_LoadListsThePFileFolder()
        {
            string pfile = Directory.CreateDirectory(Path.Combine(dir, "PFile")).FullName;
            // 3072 bytes show as "3 kb" and the 100-byte file below as "0 kb", which fits whole
            // kilobytes rounded down.
            File.WriteAllBytes(Path.Combine(pfile, "P1234567_20240301120000.pfl"), new byte[3072]);
            File.WriteAllBytes(Path.Combine(pfile, "ECU_A.excp"), new byte[100]);
            // The write time is fixed so its date column is known; the .pfl file keeps today's
            // write time yet lists 2024-03-01 12:00:00, the stamp in its name.
            File.SetLastWriteTime(Path.Combine(pfile, "ECU_A.excp"), new DateTime(2025, 2, 3, 4, 5, 6));
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;   // the form reads the relative folder "PFile"
            try
            {
                using (var form = new PCUPFileWirte())
                {
                    form.Show();
                    var list = (ListView)form.Controls.Find("listView1", true)[0];
                    // Each row becomes its subitems joined with '|' plus the image index.
                    var rows = list.Items.Cast<ListViewItem>()
                        .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)) + "|" + i.ImageIndex)
                        .OrderBy(r => r).ToArray();
                    Assert.Equal(new[]
                    {
                        "ECU|ECU_A.excp|2025-02-03 04:05:06|0 kb|0",
                        "P1234567|P1234567_20240301120000.pfl|2024-03-01 12:00:00|3 kb|0",
                    }, rows);
                    Assert.Equal(2, list.SmallImageList.Images.Count);
                    Assert.Equal("一代 64块（3Mb）", form.Controls.Find("lb_state", true)[0].Text);
                }
            }
            finally
            {
                // Restored in finally so later tests do not resolve relative paths against the
                // temp folder that Dispose deletes.
                Environment.CurrentDirectory = cwd;
            }
        }

        /// <summary>10 03 goes out on 0x6F1 until the ECU answers 50 03 ...; a wrong answer is tried six times.</summary>
        [Theory]
        [InlineData("raw 10 03 = 50 03 00 00 00 00 00 00", 1u)]
        [InlineData("raw 10 03 = 7F 10 22 00 00 00 00 00", 0u)]
        public void RECUTesterOnline_ChecksTheEcuAnswer(string table, uint expected)
        {
            Ecu(table + "\n");
            // Both start at 3, a value neither answer gives, so the assertion shows that ecu was
            // written; usb is not checked.
            uint usb = 3, ecu = 3;
            RECUMain.recuds.RECUTesterOnline(ref usb, ref ecu);
            Assert.Equal(expected, ecu);
        }
    }
}
