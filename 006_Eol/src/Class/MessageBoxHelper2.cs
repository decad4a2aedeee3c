/*
 * Shows the given text in a modal message box with an OK button, the error icon and a fixed
 * caption.
 */
using System.Windows.Forms;

namespace Eol.Class
{
	public static class MessageBoxHelper2
	{
		public static void ShowError_Ok(string msg)
		{
			MessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
