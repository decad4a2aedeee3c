using System.Drawing;
using Xunit;

namespace Eol.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void ImagesTheFormsReadLoad()
        {
            Assert.NotNull(Eol.Properties.Resources._1312122);
            Assert.NotNull(Eol.Properties.Resources._250110);
            Assert.IsType<Icon>(Eol.Properties.Resources.ResourceManager.GetObject("$this.Icon"));
        }
    }
}
