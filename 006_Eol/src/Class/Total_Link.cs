/*
 * Exposes a static Link entry point accepting any non-generic list.
 */
using System.Collections;

namespace Eol.Class
{
	public class Total_Link
	{
		public static void Link(IList tag)
		{
		}
	}
}
