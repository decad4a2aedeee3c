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
		/// Whether the selection is hidden while the grid has not the focus; the forms set it to
		/// false, the grid's own way.
		/// </summary>
		public bool HideSelection { get; set; }

		public DataGridView2()
		{
			llenguatge.SelectedIndexChanged += (s, e) => ScrollValueChanged?.Invoke(this, llenguatge.Text);
		}
	}
}
