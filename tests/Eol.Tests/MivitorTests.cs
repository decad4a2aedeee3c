using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Eol.MIVITOR;
using Xunit;

namespace Eol.Tests
{
    [Collection("EcuTable")]
    public class MivitorTests : EcuTableTest
    {
        /// <summary>
        /// The chosen P-file is listed with its MD5 and the VIN of its rows; the flash requests the
        /// default session from the ECU, shows its reply, parses the file's rows and stops at security
        /// access (its body is empty in the first commit).
        /// </summary>
        [Fact]
        public void PFileWrite_ListsFileThenSessionAndAuthorization()
        {
            string pfile = Path.Combine(dir, "ehps.pfile");
            File.WriteAllLines(pfile, new[] { "# EHPS", "0;1;文件名;EHPS用户数据库烧录文件", "0;2;四位版本号;0102", "0;3;VIN码;VIN:0102LZGJLN528KX012345" }, Encoding.Default);
            Ecu("10 01 = 50 01 00 32 01 F4\n");

            using (var form = new EHPS_PFileWrite())
            {
                typeof(EHPS_PFileWrite).GetMethod("SetFiles", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { pfile });
                var list = (ListView)typeof(EHPS_PFileWrite).GetField("listView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Matches("^[0-9a-f]{32}$", list.Items[0].SubItems[0].Text);
                Assert.Equal("LZGJLN528KX012345", list.Items[0].SubItems[2].Text);

                int per = 0;
                var code = default(EHPS_PFileWrite.ErrorCode);
                Assert.Equal(EHPS_PFileWrite.ErrorCode.安全认证失败, form.PFileFlash(pfile, ref per, MIVITOR_Form.eps_uds, ref code));
                var state = (Label)typeof(EHPS_PFileWrite).GetField("lb_state", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal("50 01 00 32 01 F4", state.Text);
            }
        }

        /// <summary>
        /// A data-segment row with digits in its value is parsed, and a command on the file's last
        /// row is collected as a segment.
        /// </summary>
        [Fact]
        public void PFileWrite_HexDataTakesTheSegmentRowAndTheLastCommand()
        {
            using (var form = new EHPS_PFileWrite())
            {
                form.GetHexData(new[] { "# EHPS", "0;1;数据段;APP;10 00", "0;2;VX2000指令;8000 @ 01 02 03" }, out var segments, string.Empty);
                Assert.Equal("8000 @ 01 02 03", Assert.Single(segments).ModuleString);
            }
        }
    }
}
