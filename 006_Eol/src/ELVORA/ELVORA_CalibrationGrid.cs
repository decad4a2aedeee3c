using System.Data;
using System.Windows.Forms;

namespace Eol.ELVORA
{
    public partial class ELVORA_Calibration
    {
        /// <summary>
        /// Puts a reply into the pending HEX row (continueSend.hexNum): 响应数据 with its 测试结果,
        /// and the columns named, if any.
        /// </summary>
        private void HandleDataNew(string reply, string[] columns)
        {
            DataRow row = dt.Rows[continueSend.hexNum];
            ELVORAInstructionExecutor.WriteResult(row, reply);
            foreach (string column in columns ?? new string[0])
                row[column] = reply;
        }

        /// <summary>
        /// Adds the text column to the table when it lacks it.
        /// </summary>
        private static void modrefesh(ref DataTable table, string column)
        {
            if (!table.Columns.Contains(column))
                table.Columns.Add(column, typeof(string));
        }
    }

    /// <summary>
    /// The area of a calibration form that shows its HEX grid: the grid set as SourceDataGridView
    /// moves into it and fills it.
    /// </summary>
    public class GridContainer : Panel
    {
        private DataGridView source;

        public DataGridView SourceDataGridView
        {
            get { return source; }
            set
            {
                source = value;
                Controls.Add(value);
                value.Dock = DockStyle.Fill;
                BringToFront();
            }
        }
    }
}
