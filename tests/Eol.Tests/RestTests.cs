using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Eol.Tests
{
    /// <summary>Forms on the main window: alone, so no other test's windows are open meanwhile.</summary>
    [CollectionDefinition("Rest forms", DisableParallelization = true)]
    public class RestFormsCollection { }

    [Collection("Rest forms")]
    public class RestTests
    {
        /// <summary>
        /// 工具 > folder > form opens the form as a child of the main window; closing it (SCRActiveTest's
        /// FormClosing with no test running) leaves the main window without children.
        /// </summary>
        [Theory]
        [InlineData("ALVALOR", "ALVALOR_DATAnew", typeof(ALVALOR.ALVALOR_DATAnew))]
        [InlineData("CommRail", "CommRailECU_Config", typeof(CommRail.CommRailECU_Config))]
        [InlineData("DCU70", "SCRActiveTest", typeof(DCU70.SCRActiveTest))]
        [InlineData("ECAS", "ECASParawrite", typeof(ECAS.ECASParawrite))]
        [InlineData("KNORREBS", "KNORREBSPFileWrite", typeof(KNORREBS.KNORREBSPFileWrite))]
        [InlineData("LANNOTIX", "LANNOTIX_TroubleCode", typeof(LANNOTIX.LANNOTIX_TroubleCode))]
        [InlineData("PEPS", "PEPS_Trouble", typeof(PEPS.PEPS_Trouble))]
        public void ToolsMenu_OpensFormAsMdiChild(string folder, string form, System.Type type)
        {
            using (var main = new MdiMain())
            {
                main.Show();
                var tools = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "工具");
                var sub = tools.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == folder);
                sub.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == form).PerformClick();
                Form child = main.MdiChildren.Single();
                Assert.IsType(type, child);
                Assert.True(child.Visible);
                child.Close();
                Application.DoEvents();
                Assert.Empty(main.MdiChildren);
            }
        }
    }
}
