using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Eol.Tests
{
    /// <summary>Forms on the main window: alone, so no other test's windows are open meanwhile.</summary>
    [CollectionDefinition("Main window forms", DisableParallelization = true)]
    public class MainWindowFormsCollection { }

    [Collection("Main window forms")]
    public class MdiMainTests
    {
        /// <summary>
        /// 工具 > DCU70 > SCRActiveTest opens the form as a child of the main window; closing it (its
        /// FormClosing with no test running) leaves the main window without children.
        /// </summary>
        [Fact]
        public void ToolsMenu_OpensFormAsMdiChild()
        {
            using (var main = new MdiMain())
            {
                main.Show();
                var tools = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "工具");
                var sub = tools.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "DCU70");
                sub.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "SCRActiveTest").PerformClick();
                Form child = main.MdiChildren.Single();
                Assert.IsType<DCU70.SCRActiveTest>(child);
                Assert.True(child.Visible);
                child.Close();
                Application.DoEvents();
                Assert.Empty(main.MdiChildren);
            }
        }
    }
}
