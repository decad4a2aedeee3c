using System;
using System.IO;
using Eol.Class;
using Eol.IxdalinEBS;
using Xunit;

namespace Eol.Tests
{
    /// <summary>Issue 12: Ixdalin_CN6, Ixdalin_E6, Ixdalin, IxdalinEBS, ADCU, CYDEVIA.</summary>
    [Collection("EcuTable")]
    public class IxdalinTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "ixdalin-" + Guid.NewGuid().ToString("N"));

        public IxdalinTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("EOL_ECU_TABLE", null);
            Directory.Delete(dir, true);
        }

        void Ecu(string table)
        {
            string path = Path.Combine(dir, "ecu.txt");
            File.WriteAllText(path, table);
            Environment.SetEnvironmentVariable("EOL_ECU_TABLE", path);
        }

        /// <summary>KNORR angle calibration: routine 31 01 00, its status byte decides the result.</summary>
        [Theory]
        [InlineData("31 01 00 = 71 01 00 31", 0)]
        [InlineData("31 01 00 = 71 01 00 12", 4)]
        [InlineData("31 01 00 = 7F 31 22", 3)]
        [InlineData("", 1)]
        public void KNORRAngleCallibrate_maps_the_routine_reply(string table, int expected)
        {
            Ecu(table + "\n");
            var ebs = new IxdalinEBS_UDS(new DiagnosticClient());
            Assert.Equal(expected, ebs.KNORRAngleCallibrate(1, out byte[] rt));
        }
    }
}
