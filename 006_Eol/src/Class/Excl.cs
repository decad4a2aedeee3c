/*
 * Declares instance export methods that take a DataGridView, a DataTable or a ListView, one
 * overload also taking a header string. Each is marked NoInlining so it stays a separate call, and
 * each returns without reading or changing its argument.
 */
using Eol.Properties;
using Microsoft.Win32;
using System.Data;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Eol.Class
{
	public class Excl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveAsExcel(DataGridView dv)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveAsExcel(DataGridView dv, string header)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveExcelNew(ListView listV)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveAsExcel(System.Data.DataTable dv)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExportToExcel(ListView pListView)
		{

		}
	}
}
