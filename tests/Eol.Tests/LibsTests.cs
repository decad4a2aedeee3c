/*
 * Checks a set of helper libraries against fixed inputs and expected outputs. The LZRB cases
 * compress a buffer, decompress it back, and require a second LZRB compressor to give the same
 * bytes. The LZ77 case pins the exact output bytes, and the VIN theory checks that the check digit
 * is verified. The Ed25519 case verifies a published test vector, and the XmlHelper cases edit XML
 * files in a private temporary directory and reload them from disk.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Alnoren.LIB.BaseCommon;
using com.ixdalin.flashcompression.lzrb;
using Xunit;

namespace Eol.Tests
{
    public class LibsTests
    {
        public static TheoryData<byte[]> LzrbInputs()
        {
            // Text repeats inside the window, then a run of 3000 equal bytes takes the period
            // shortcut; the output is longer than the decoder's 2048-byte ring, so the ring wraps.
            var text = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("flash block 0x1A04 ", 150)));
            // The text is 19 characters repeated 150 times, so 2850 bytes, and the run brings the
            // total to 5850 bytes.
            var repetitive = text.Concat(Enumerable.Repeat((byte)0xFF, 3000)).ToArray();
            // Since 37 is odd, multiplying by it permutes the values 0 to 255, so each byte value
            // occurs exactly once and no match can be found. For example, i = 7 gives 259, which
            // truncates to 3.
            var noRepeats = Enumerable.Range(0, 256).Select(i => (byte)(i * 37)).ToArray();
            return new TheoryData<byte[]> { repetitive, noRepeats };
        }

        [Theory]
        [MemberData(nameof(LzrbInputs))]
        public void Lzrb_CompressedBufferDecompressesToInput(byte[] input)
        {
            byte[] packed = CompressLZRB.compress(input);

            Assert.Equal(input, DecompressLZRB.decompress(packed));
            // Both compressors must agree byte for byte, so a change to either one's encoding
            // fails here even when round trips still pass.
            Assert.Equal(packed, new LZRB.LZR().compress(input));   // 003 gives 001's bytes
        }

        [Fact]
        public void Lz77_HeaderAndRecords()
        {
            byte[] ct = null;
            // The buffer comes back through ct, and the return value is the count of bytes
            // written.
            int len = new LZ77CompressDLL.LZ77Compress().lz77Compress(Encoding.ASCII.GetBytes("ABABABC"), ref ct);

            // Header: length 7 big-endian, width 5. Then literals A and B, then offset 2 with
            // length 4 ((2 << 5) | 3 = 0x43) followed by the literal C.
            var expected = new byte[] { 0, 0, 0, 7, 5, 0x00, 0x00, 0x41, 0x00, 0x00, 0x42, 0x00, 0x43, 0x43 };
            Assert.Equal(expected.Length, len);
            Assert.Equal(expected, ct);
        }

        [Theory]
        [InlineData("1HGCM82633A004352", 1)]
        [InlineData("1M8GDM9AXKP042788", 1)]   // remainder 10: check digit X
        [InlineData("1HGCM82673A004352", 0)]   // wrong check digit
        [InlineData("1HGCM82633A00435", 0)]    // 16 characters
        [InlineData("IHGCM82633A004352", 0)]   // I in place of 1
        [InlineData("1HGCM826C3A004352", 0)]   // letter C (value 3) in place of check digit 3
        [InlineData(null, 0)]
        public void Vin_CheckDigit(string vin, byte expected)
        {
            Assert.Equal(expected, CheckVIN.Check.ISRightVIN(vin));
        }

        [Fact]
        public void Ed25519_ChecksTheRfc8032Signature()
        {
            // RFC 8032, 7.1, test 1: the empty message
            Func<string, byte[]> hex = s => Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(2 * i, 2), 16)).ToArray();
            byte[] pk = hex("d75a980182b10ab7d54bfed3c964073a0ee172f3daa62325af021a68f707511a");
            byte[] sig = hex("e5564300c360ac729086e2cc806e828a84877f1eb8e5d974d873e065224901555fb8821590a33bacc61e39701cf9b46bd25bf5f0595bbe24655141438e7a100b");

            Assert.True(SELTATEC.CacuKey_Ed25519.CheckValid(sig, new byte[0], pk));
            Assert.False(SELTATEC.CacuKey_Ed25519.CheckValid(sig, new byte[] { 0x72 }, pk));   // another message
            // Byte 40 lies in the second 32-byte half of the 64-byte signature, so the flip alters
            // S and leaves R intact.
            sig[40] ^= 0x01;
            Assert.False(SELTATEC.CacuKey_Ed25519.CheckValid(sig, new byte[0], pk));           // one bit flipped
        }

        [Fact]
        public void XmlHelper_ReadsAndWritesFile()
        {
            // The GUID is formatted as 32 hex digits without hyphens, which keeps the temporary
            // directory unique per run.
            string dir = Path.Combine(Path.GetTempPath(), "eol-libs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "station.xml");
            File.WriteAllText(file, "<Config><Station ID=\"1\" Line=\"A\"/><Station ID=\"2\" Line=\"B\"/><Name>EOL1</Name></Config>");
            try
            {
                XmlDocument doc = XmlHelper.getXmlDoc(file);
                Assert.Equal("EOL1", XmlHelper.GetNodeValueByTag(doc, "Name"));
                Assert.Equal("A", XmlHelper.GetAttributeValue(doc, "Station", "Line"));

                // The ID "2" selects the second Station element, and passing file makes each edit
                // reach the disk.
                XmlHelper.UpdateAttributeValueByID(doc, "Station", "2", new Hashtable { { "Line", "C" } }, file);
                XmlHelper.WriteNodeValueByTag(doc, "Name", "EOL2", file);
                XmlHelper.AddNode(doc, "Ecu", new Hashtable { { "Type", "TCU" } }, "<Did>F190</Did>", file);

                // Reloading from the file, not reusing doc, proves the edits were saved.
                XmlDocument saved = XmlHelper.getXmlDoc(file);
                Assert.Equal("EOL2", XmlHelper.GetNodeValueByTag(saved, "Name"));
                // Index 1 is the second Station element, the one with ID 2 whose Line was changed
                // from B to C.
                Assert.Equal("C", ((Hashtable)XmlHelper.GetAttributeValuesByTag(saved, "Station")[1])["Line"]);
                Assert.Equal("TCU", XmlHelper.GetAttributeValue(saved, "Ecu", "Type"));
                Assert.Equal("F190", XmlHelper.GetNodeValueByTag(saved, "Did"));
            }
            finally
            {
                // The recursive delete removes the XML file along with the directory.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void XmlHelper_SaveXml_WritesIntoDirectoryAndKeepsFileWithoutCover()
        {
            // The directory is not created here, so the first SaveXml call must create it for file
            // to be readable later.
            string dir = Path.Combine(Path.GetTempPath(), "eol-libs-" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(dir, "station.xml");
            var doc = new XmlDocument();
            try
            {
                doc.LoadXml("<Config><Name>EOL1</Name></Config>");
                XmlHelper.SaveXml(dir, "station.xml", doc, true);
                doc.LoadXml("<Config><Name>EOL2</Name></Config>");
                // With false, the existing file must stay as written, so EOL1 is read back rather
                // than EOL2.
                XmlHelper.SaveXml(dir, "station.xml", doc, false);

                Assert.Equal("EOL1", XmlHelper.GetNodeValueByTag(XmlHelper.getXmlDoc(file), "Name"));
            }
            finally
            {
                Directory.Delete(dir, true);
                File.Delete(dir + "station.xml");
            }
        }
    }
}
