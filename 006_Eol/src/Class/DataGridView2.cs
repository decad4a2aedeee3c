using System.Windows.Forms;

namespace Eol.Class
{
	/// <summary>
	/// The program's data grid; the forms declare their grids with this type.
	/// </summary>
	public class DataGridView2 : DataGridView
	{
	}
}
