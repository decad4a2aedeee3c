/*
 * Declares an export method for a DataGridView and one for a DataTable with a file name and type
 * number, plus two private name helpers that return null. The SingleDt field is declared but no
 * method reads or sets it.
 */
using Eol.Class;
using Eol.Properties;
using System.Data;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Eol.Class
{
	public class ExclS
	{
		private System.Data.DataTable SingleDt;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveAsExcel(DataGridView dv)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetSingleNames(string lsstr)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetSingleNames2(string lsstr)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveAsExcel(System.Data.DataTable dv, string Filename, int types)
		{
		}
	}
}
