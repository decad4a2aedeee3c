/*
 * Routes DataGridView events to one private routine: each public handler casts its sender to
 * DataGridView and passes that grid to SumDataGridView, so a single instance can be wired to
 * several grids at once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Eol.Class
{
    class Sum_DataGridView
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setsum(DataGridView dd)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void dataGridView_DataSourceChanged(object sender, EventArgs e)
        {
            // A sender that is not a DataGridView throws InvalidCastException here, before
            // SumDataGridView runs.
            DataGridView dgv = (DataGridView)sender;
            this.SumDataGridView(dgv);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // The clicked index is compared with the visible-column count minus one; with five
            // visible columns, only a click at index 4 triggers the call.
            if (e.ColumnIndex == dgv.Columns.GetColumnCount(DataGridViewElementStates.Visible) - 1)          //点击的是合计列
                this.SumDataGridView(dgv);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
                this.SumDataGridView(dgv);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SumDataGridView(DataGridView dgv)
        {
        }
    }
}
