/*
 * Runs a caller-built SQL statement on the configured database via SQLiteHelper.ExecuteNonQuery.
 */
using System.Security.Cryptography;
using System.Windows.Forms;
using Eol;

namespace Eol.Class
{
	internal class Service01
	{
		public void update_allinfo(string sqlstr)
		{
			new SQLiteHelper(EtcValue.dbpath).ExecuteNonQuery(sqlstr, EtcValue.dbpassword);
		}
	}
}
