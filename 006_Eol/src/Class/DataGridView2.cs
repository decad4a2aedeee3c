using System.Windows.Forms;

namespace Eol.Class
{
	/// <summary>
	/// The program's data grid; the forms declare their grids with this type.
	/// </summary>
	public class DataGridView2 : DataGridView
	{
		/// <summary>
		/// The grid's level as the form that shows it sets it (CDP_Start: 2, 3 or 4 by the area type).
		/// </summary>
		public int effectedLevel;

		/// <summary>
		/// The language the grid's content is shown in.
		/// </summary>
		public string langul;

		/// <summary>
		/// True while the grid's content is being exported; forms leave the content alone meanwhile.
		/// </summary>
		public bool exports;

		/// <summary>
		/// The grid's language choice; choosing an entry raises ScrollValueChanged with its text.
		/// </summary>
		public ComboBox llenguatge = new ComboBox();

		public event Help.ScrollValueChangedEventHandler ScrollValueChanged;

		/// <summary>
		/// When true the selected cells are drawn like the others while the grid has not the focus.
		/// </summary>
		public bool HideSelection { get; set; }

		public DataGridView2()
		{
			llenguatge.SelectedIndexChanged += (s, e) => ScrollValueChanged?.Invoke(this, llenguatge.Text);
		}

		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			if (HideSelection && !Focused && e.CellStyle != null)
			{
				e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
				e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
			}
			base.OnCellPainting(e);
		}

		protected override void OnEnter(System.EventArgs e)
		{
			base.OnEnter(e);
			if (HideSelection) Invalidate();
		}

		protected override void OnLeave(System.EventArgs e)
		{
			base.OnLeave(e);
			if (HideSelection) Invalidate();
		}
	}
}
