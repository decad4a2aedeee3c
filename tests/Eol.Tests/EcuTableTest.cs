using System;
using System.IO;
using Xunit;

namespace Eol.Tests
{
    /// <summary>Tests that name the ECU stand-ins' reply table (EOL_ECU_TABLE) run one at a time.</summary>
    [CollectionDefinition("EcuTable", DisableParallelization = true)]
    public class EcuTableCollection { }

    /// <summary>
    /// A test with its own temp folder and ECU reply table; the table is named again at each test's end.
    /// </summary>
    public abstract class EcuTableTest : IDisposable
    {
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "eol-" + Guid.NewGuid().ToString("N"));

        protected EcuTableTest()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("EOL_ECU_TABLE", null);
            Directory.Delete(dir, true);
        }

        /// <summary>Writes text to a file of the temp folder and returns its path.</summary>
        protected string Write(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Names table as the ECU's replies.</summary>
        protected void Ecu(string table)
        {
            Environment.SetEnvironmentVariable("EOL_ECU_TABLE", Write("ecu.txt", table));
        }
    }
}
