using System.Windows.Forms;

namespace Eol.Class
{
	public static class MessageBoxHelper2
	{
		public static void ShowError_Ok(string msg)
		{
			MessageBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
